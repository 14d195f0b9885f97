/*
 * Drives the DDF viewer against the sample image the way a user would. Open picks DDFSAMP and
 * usually the CUSTOMER table, GridRows switches to the 表 tab and reads the rows, and Export
 * answers the save dialog through Ui.WhenShown before calling Save. Each test works on its own
 * SampleImage and temporary output file, because xUnit builds a new instance per test and Dispose
 * removes both. Settings changed after Open still show in the rows that GridRows reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DorreRex;
using FenvinixVol2K;
using Xunit;

namespace Tests
{
    /// <summary>The DDF viewer (tables, items, table data), the table export and the C# source.</summary>
    public class DdfTests : IDisposable
    {
        readonly SampleImage m_s = new SampleImage();
        readonly Form m_parent = Ui.MdiParent();
        /// <summary>
        /// A Guid in the name keeps the output files of separate runs apart.
        /// </summary>
        readonly string m_out = Path.Combine(Path.GetTempPath(), "ddftest-" + Guid.NewGuid().ToString("N") + ".txt");

        /// <summary>
        /// File.Delete does not fail when no export was written, so tests that never export can
        /// share this cleanup.
        /// </summary>
        public void Dispose() { m_parent.Dispose(); m_s.Dispose(); File.Delete(m_out); }

        /// <summary>The viewer with DDFSAMP chosen and, if asked, its table CUSTOMER selected.</summary>
        frmDdfViewer Open(bool bSelectTable = true)
        {
            var f = Ui.Show(new frmDdfViewer(m_s.Disk), m_parent);
            var cmb = Ui.Get<ComboBox>(f, "cmbDdf");
            // Entries are padded with runs of spaces, so the check collapses them before
            // comparing; index 0 is the placeholder and index 1 is the only DDF, on VOL001.
            Assert.Equal(new[] { "※※ 選択してください ※※", "DDFSAMP : VOL001" }, cmb.Items.Cast<object>().Select(o => string.Join(" ", o.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))));
            cmb.SelectedIndex = 1;
            // Selecting the table loads its items and key list;
            // ManyTablesListOnlyNamesUntilOneIsSelected passes false to check the list before that
            // happens.
            if (bSelectTable) Ui.Get<ListView>(f, "lvTables").Items[0].Selected = true;
            return f;
        }

        /// <summary>
        /// Cells are padded to fixed widths, so trailing spaces are trimmed before comparing.
        /// </summary>
        static string[] Texts(ListViewItem item) { return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.TrimEnd()).ToArray(); }

        /// <summary>The 表 tab's grid, one string a row (cells joined by '|').</summary>
        static string[] GridRows(frmDdfViewer f)
        {
            Ui.Get<TabControl>(f, "tbcTable").SelectedIndex = 2;
            var dgv = Ui.Get<DataGridView>(f, "dgvTable1");
            // string.Join writes a null cell value as an empty string, which is why blank cells
            // appear as || in the expected rows.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }

        /// <summary>File > Save on the 表 tab, with the export dialog filled in as a user would.</summary>
        string Export(frmDdfViewer f, string strKugiri, string strQuote, frmSaveTable.EItemName eItemName, params RowArea[] ras)
        {
            // The handler is registered before Save, because Save shows the export dialog itself
            // and returns only after btnOk_Click has run.
            Ui.WhenShown(d => d is frmSaveTable, d =>
            {
                var dlg = (frmSaveTable)d;
                dlg.FileName = m_out;
                dlg.ItemKugiri = strKugiri;
                dlg.StrQuote = strQuote;
                dlg.DispItemName = eItemName;
                if (ras.Length > 0)
                {
                    // The list is cleared before RowAreas is set so that only the given ranges are
                    // exported; with no ranges the dialog is left as it opened.
                    Ui.Get<ListView>(dlg, "lvRowArea").Items.Clear();
                    var rac = new RowAreaCollection();
                    rac.AddRange(ras);
                    dlg.RowAreas = rac;
                }
                Ui.Call(dlg, "btnOk_Click", dlg, EventArgs.Empty);
            });
            f.Save();
            return File.ReadAllText(m_out, Encoding.GetEncoding("shift_jis"));
        }

        [Fact]
        public void TableDefinitionAndRowsReadThroughTheKey()
        {
            var f = Open();
            // The eleven cells form the table's row in the list; the 7 is the column count, which
            // matches the seven items checked below.
            Assert.Equal(new[] { "001", "CUSTOMER", "顧客マスタ", "7", "CUSTMAST", "CUSTREC", "40", "VOL001", "15", "46%", "RMIX" },
                         Texts(Ui.Get<ListView>(f, "lvTables").Items[0]));
            var lvKeys = Ui.Get<ListView>(f, "lvKeyList");
            // The table's one key, CUSTMAST I1, is selected by default, so the grid below follows
            // key order.
            Assert.Equal(new[] { "0", "CUSTMAST         I1", "1", "6", "", "", "", "", "", "", "×" }, Texts(lvKeys.Items[0]));
            Assert.True(lvKeys.Items[0].Selected);
            var cols = Ui.Get<UcColumns>(f, "ucFields1").Columns;
            Assert.Equal("ROW_NO CUSTNO CUSTNAME SALES QTY AREA MEMO", string.Join(" ", cols.Select(c => c.ColumnName.Trim())));
            // Each item gets one type letter, in order: ROW_NO '#', CUSTNO 'C', CUSTNAME 'J',
            // SALES 'S', QTY 'P', AREA 'N', MEMO 'C'.
            Assert.Equal("#CJSPNC", new string(cols.Select(c => c.Type).ToArray()));

            // key order; numbers zero-suppressed as the default settings say
            Assert.Equal(new[] {
                "1|C00001|東京物産|98765.43|3|13|B", "2|C00002|福岡電機|-0.01|7|40|D", "3|C00003|名古屋販売|500.00|125|23|C",
                "4|C00004|広島運輸|42.42|1|34|F", "5|C00005|北海道商事|-1234.50|12|1|A", "6|C00006|仙台食品|1000000.00|99999|4|E",
                "7|C00007|大阪工業|0.00|0|27|" }, GridRows(f));
        }

        [Fact]
        public void WithoutAKeyRowsFollowTheDataFileAcrossItsExtents()
        {
            var f = Open();
            // With no key selected, rows come in data-file order, which here begins C00005,
            // C00001, C00007.
            Ui.Get<ListView>(f, "lvKeyList").Items[0].Selected = false;
            // Turning zero suppression off pads QTY to five digits and AREA to two (12 becomes
            // 00012, 1 becomes 01), and IsDdfZeroNoDisp turns the zero SALES and QTY of C00007
            // into empty cells.
            Ebcdic.ThisSettings.IsDdfZeroSuppress = false;
            Ebcdic.ThisSettings.IsDdfZeroNoDisp = true;
            // rows 6 and 7 stand in the second extent, after the first extent's one block of five
            Assert.Equal(new[] {
                "1|C00005|北海道商事|-1234.50|00012|01|A", "2|C00001|東京物産|98765.43|00003|13|B", "3|C00007|大阪工業|||27|",
                "4|C00003|名古屋販売|500.00|00125|23|C", "5|C00002|福岡電機|-0.01|00007|40|D", "6|C00006|仙台食品|1000000.00|99999|04|E",
                "7|C00004|広島運輸|42.42|00001|34|F" }, GridRows(f));
        }

        [Fact]
        public void ManyTablesListOnlyNamesUntilOneIsSelected()
        {
            // With DdfTableKensu at 0 the table row holds only its number and name, so the setting
            // must be made before Open.
            Ebcdic.ThisSettings.DdfTableKensu = 0;
            var f = Open(false);
            var lv = Ui.Get<ListView>(f, "lvTables");
            Assert.Equal(new[] { "001", "CUSTOMER" }, Texts(lv.Items[0]));
            lv.Items[0].Selected = true;
            // Selecting the row reads the definition, which fills in the column count and the
            // seven items.
            Assert.Equal("7", lv.Items[0].SubItems[3].Text);
            Assert.Equal(7, Ui.Get<UcColumns>(f, "ucFields1").ColumnsCount);
        }

        [Fact]
        public void ItemsSaveWithTheTableSelectionClearedAsksForAFile()
        {
            var f = Open();
            Ui.Get<TabControl>(f, "tbcTable").SelectedIndex = 1;
            // With the table selection cleared, Save on the 項目 tab asks for a file in a dialog
            // whose title quotes the form's caption.
            Ui.Get<ListView>(f, "lvTables").Items[0].Selected = false;   // the items of CUSTOMER stay shown
            string strTitle = null;
            // Disposing the handler at the end of the using keeps it from catching later dialogs;
            // closing the dialog lets Save return.
            using (Ui.WhenShown(d => !(d is frmDdfViewer) && d != m_parent, d => { strTitle = d.Text; d.Close(); }))
                f.Save();
            Assert.Equal("\"" + f.Text.Trim() + "\" の項目情報の保存先ファイルを指定してください", strTitle);
        }

        [Fact]
        public void ExportWritesTheChosenSeparatorQuoteHeaderAndRowRanges()
        {
            var f = Open();
            // GridRows makes the 表 tab current, which is the tab Export expects Save to act on.
            GridRows(f);
            // Ranges come out in the given order, not sorted: row 6, then rows 2 and 3. With ItemK
            // the header names are quoted like text, numeric columns stay unquoted, and QTY gets
            // an explicit + sign while AREA does not.
            string text = Export(f, ",", "'", frmSaveTable.EItemName.ItemK, new RowArea(6, 6), new RowArea(2, 3));
            Assert.Equal("'ROW_NO','CUSTNO','CUSTNAME','SALES','QTY','AREA','MEMO'\r\n" +
                         "6,'C00006','仙台食品',1000000.00,+99999,4,'E'\r\n" +
                         "2,'C00002','福岡電機',-0.01,+7,40,'D'\r\n" +
                         "3,'C00003','名古屋販売',500.00,+125,23,'C'\r\n", text);
            // Exporting stores the output folder in the settings.
            Assert.Equal(Path.GetDirectoryName(m_out), Ebcdic.ThisSettings.SaveTableFolderName);
        }

        [Fact]
        public void PatternFromTheItemsMenuFiltersExportedRowsOnTheUnquotedValue()
        {
            var f = Open();
            Ui.Get<TabControl>(f, "tbcTable").SelectedIndex = 1;
            var uc = Ui.Get<UcColumns>(f, "ucFields1");
            var lvFields = Ui.Get<ListView>(uc, "lvFields");
            lvFields.Items[1].Selected = true;   // CUSTNO
            // The menu opens frmMatchingString; the pattern entered there then shows in sub-item 7
            // of the CUSTNO row.
            Ui.WhenShown(d => d is frmMatchingString, d =>
            {
                ((frmMatchingString)d).MatchingString = "^C0000[1-3]$";
                Ui.Call(d, "btnOk_Click", d, EventArgs.Empty);
            });
            Ui.Call(uc, "msiPatternString_Click", uc, EventArgs.Empty);
            Assert.Equal("^C0000[1-3]$", lvFields.Items[1].SubItems[7].Text);
            uc.Columns = uc.Columns;   // the items read back and set again keep their pattern
            Assert.Equal("^C0000[1-3]$", lvFields.Items[1].SubItems[7].Text);

            // the only unchecked column is left out; the quotes are stripped before the pattern is matched
            lvFields.Items[6].Selected = true;
            lvFields.Items[1].Selected = false;
            // With only MEMO selected, reversing the check leaves it as the one unchecked item.
            Ui.Call(uc, "mnuCheckRev_Click", uc, EventArgs.Empty);
            GridRows(f);
            // EItemName.None writes no header line, and only rows C00001 to C00003 satisfy the
            // anchored pattern.
            string text = Export(f, "\t", "\"", frmSaveTable.EItemName.None);
            Assert.Equal("1\t\"C00001\"\t\"東京物産\"\t98765.43\t+3\t13\r\n" +
                         "2\t\"C00002\"\t\"福岡電機\"\t-0.01\t+7\t40\r\n" +
                         "3\t\"C00003\"\t\"名古屋販売\"\t500.00\t+125\t23\r\n", text);
        }

        [Fact]
        public void IndexBlockErrorShowsTheCodesMessageAndLeavesTheGridEmpty()
        {
            var f = Open();
            var fdi = Ui.Get<RecordDefinition>(f, "m_rd").Keys[0];
            // Position turns the key's first-level index block address into a byte offset in the
            // image, so the single byte at that offset can be overwritten.
            long lPos = fdi.FirstLevelIndexBlockAddress.Position(fdi);
            // FileShare.ReadWrite lets the write go ahead while the viewer may still hold the
            // image open.
            using (var fs = new FileStream(m_s.ImagePath("VOL001"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                fs.Position = lPos;
                fs.WriteByte(0x55);   // neither an upper (0x00) nor a lowest (0x80) index block
            }
            string strCaption = null;
            // The message box appears while the grid is being filled, so the handler must be in
            // place before GridRows.
            Ui.WhenShown(d => !(d is frmDdfViewer) && d != m_parent, d => { strCaption = d.Text; d.Close(); });
            Assert.Empty(GridRows(f));
            Assert.Equal("キーファイルレベルエラー", strCaption);
            // End then Down, and End twice, on the empty grid move nowhere
            var dgv = Ui.Get<DataGridView>(f, "dgvTable1");
            // Each key must be reported as handled, without throwing, when there is no row to move
            // to.
            foreach (Keys k in new[] { Keys.End, Keys.Down, Keys.End, Keys.End })
                Assert.True((bool)Ui.Call(dgv, "ProcessDataGridViewKey", new KeyEventArgs(k)));
        }

        [Fact]
        public void CSharpTextOfTheTables()
        {
            // Namespace and ClassSuffix are static and are set before generating; the class name
            // is the table name plus the suffix, CUSTOMERT.
            DdfToCSharp.Namespace = "Nordevia.Database";   // as frmDdfViewer.Save sets them
            DdfToCSharp.ClassSuffix = "T";
            var vol = new VolumeCollection(m_s.Disk);
            var classes = new System.Collections.Generic.List<string>();
            // The DDF name is passed padded to eight characters. The callback receives each class
            // name together with its text, and the return value holds the text of all classes.
            string strAll = DdfToCSharp.TableDefinitionCSharpText(vol, "DDFSAMP ", (c, s) => classes.Add(c + "\n" + s));
            vol.CloseAll();

            Assert.Single(classes);
            Assert.StartsWith("CUSTOMERT\n// DDF DDFSAMP の基本表 CUSTOMER\r\nnamespace Nordevia.Database\r\n{\r\n    /// <summary>\r\n    /// 顧客マスタ (CUSTOMER)\r\n", classes[0]);
            string[] props = strAll.Split(new[] { "\r\n" }, StringSplitOptions.None).Where(l => l.Contains("{ get; set; }")).Select(l => l.Trim()).ToArray();
            // ROW_NO gets no property. C and J items map to string, the S item with decimals maps
            // to double, and the P and N items map to int.
            Assert.Equal(new[] { "public string CUSTNO { get; set; }", "public string CUSTNAME { get; set; }", "public double SALES { get; set; }",
                                 "public int QTY { get; set; }", "public int AREA { get; set; }", "public string MEMO { get; set; }" }, props);
            // With a single table, the combined text from the namespace on equals that class's
            // text.
            Assert.Equal(classes[0].Substring(classes[0].IndexOf("namespace")), strAll.Substring(strAll.IndexOf("namespace")));
        }
    }
}

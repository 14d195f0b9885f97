/*
 * Covers spool output from reading to saving. It tests the spool viewer's list and text, the PDF
 * writer reached by reflection, the SYS@SPDIR dialog with its saved definitions, and the converter
 * dialog. It also feeds hand-built spool files to FenvinixSpool.ConvertSpool. Each test gets a
 * fresh sample image and MDI parent, and Spl0001 holds the expected viewer lines shared by the
 * viewer, PDF and SYS@SPDIR checks. Spool, E and Column build raw EBCDIC input, so the last two
 * tests pin down the conversion of kanji, half-width rows, column positioning and ruled lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorreRex;
using FenvinixVol2K;
using MsdWriter;
using UglyToad.PdfPig;
using Xunit;

namespace Tests
{
    /// <summary>The spool viewer and its PDF save, the SYS@SPDIR dialog, the spool converter.</summary>
    public class SpoolTests : IDisposable
    {
        readonly SampleImage m_s = new SampleImage();
        readonly Form m_parent = Ui.MdiParent();

        public void Dispose() { m_parent.Dispose(); m_s.Dispose(); }

        /// <summary>SPL0001 as the viewer shows it with the default settings (blank lines collapsed).</summary>
        static readonly string[] Spl0001 = new[] { "    " + SampleDisk.SpoolTitle + "    PAGE 1", "─━─━─━─━─━" }
            .Concat(SampleDisk.Rows.Select(r => ((string)r[0]).PadRight(19) + (string)r[1]))
            .Concat(new[] { "END OF REPORT" }).ToArray();

        static string Text(Control c) { return c.Text.Replace("\r\n", "\n"); }

        frmSpoolViewer OpenViewer() { return Ui.Show(new frmSpoolViewer(m_s.Disk), m_parent); }

        [Fact]
        public void ViewerListsSpoolsAndShowsConvertedText()
        {
            var f = OpenViewer();
            var cmb = Ui.Get<ComboBox>(f, "cmbSpoolFileId");
            // Runs of spaces in each combo item are collapsed to one space before comparing.
            Assert.Equal(new[] { "SPL0001 : VOL001", "SPL0002 : VOL001" }, cmb.Items.Cast<object>().Select(o => string.Join(" ", o.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))));
            var txt = Ui.Get<RichTextBox>(f, "txtSpoolText");
            Assert.Equal(string.Join("\n", Spl0001) + "\n", Text(txt));
            Assert.True(f.CanSave);

            // With the collapsing setting off, the second spool keeps its two blank lines. The
            // setting is changed before selecting, so it is read when the selection changes the
            // text.
            Ebcdic.ThisSettings.IsSpoolMultiCrLfToSingleCrLf = false;
            cmb.SelectedIndex = 1;
            Assert.Equal("SECOND SPOOL\n\n\nEND\n", Text(txt));
        }

        [Fact]
        public void PdfOfTheSpoolReadsBackPageByPage()
        {
            var f = OpenViewer();
            var opt = new frmPdfSave();
            // A page length of 6 and the include string C00003: the line holding that string
            // begins a new page, so page 1 has five lines and page 2 has the rest.
            Ui.Get<NumericUpDown>(opt, "nudPageLineCount").Value = 6;
            Ui.Get<TextBox>(opt, "txtInclude").Text = "C00003";
            // as frmSpoolViewer.Save joins them: the dialog's values, the viewer's lines split into pages
            Type t = typeof(frmPdfSave).Assembly.GetType("FenvinixVol2K.PdfHandWriter");
            object phw = Activator.CreateInstance(t, opt.PaperWidth, opt.PaperHeight, opt.MarginLeft, opt.MarginTop,
                                                  opt.MarginRight, opt.MarginBottom, opt.PageLineCount, opt.FontName);
            t.GetField("StreamDecode").SetValue(phw, opt.StreamDecode);
            var lines = (string[])Ui.Call(f, "GetLines", Ui.Get<RichTextBox>(f, "txtSpoolText").Lines, opt.PageLineCount, opt.IncludeString);
            var pdf = (byte[])Ui.Call(phw, "CreatePdfImage", lines, "SPL0001");

            Assert.Equal(2, t.GetField("PageCount").GetValue(phw));
            // each page stream's /Length is its byte count, kanji (two Shift_JIS bytes each) included
            string raw = System.Text.Encoding.GetEncoding(28591).GetString(pdf);
            var streams = System.Text.RegularExpressions.Regex.Matches(raw, @"/Length (\d+) >>\nstream\n").Cast<System.Text.RegularExpressions.Match>();
            Assert.Equal(2, streams.Count());
            Assert.All(streams, m => Assert.Equal("\nendstream", raw.Substring(m.Index + m.Length + int.Parse(m.Groups[1].Value), 10)));
            using (var doc = PdfDocument.Open(pdf))
            {
                Assert.Equal(2, doc.NumberOfPages);
                // the line holding the include string starts page 2; the title's 表 (0x95 0x5C) survives escaping
                Assert.Equal(new[] { string.Concat(Spl0001.Take(5)), string.Concat(Spl0001.Skip(5)) },
                             doc.GetPages().Select(p => p.Text));
            }
            // the ASCII85 form holds the same compressed bytes as the hex form, a short last group included
            Func<EStreamDecode, string[]> streams85 = sd =>
            {
                t.GetField("StreamDecode").SetValue(phw, sd);
                string s = System.Text.Encoding.ASCII.GetString((byte[])Ui.Call(phw, "CreatePdfImage", lines, "SPL0001"));
                return System.Text.RegularExpressions.Regex.Matches(s, "stream\n(.*?)\nendstream", System.Text.RegularExpressions.RegexOptions.Singleline)
                    .Cast<System.Text.RegularExpressions.Match>().Select(m => m.Groups[1].Value.Replace("\n", "")).ToArray();
            };
            // Decodes ASCII85 five characters at a time, each worth its code minus 33 in base 85.
            // A short last group of k characters is padded with 84 and yields k - 1 bytes from the
            // top of the 32-bit value. For example, a 5-character group gives 4 bytes and a
            // 3-character group gives 2.
            Func<string, byte[]> a85 = s => Enumerable.Range(0, (s.Length + 4) / 5).SelectMany(g =>
            {
                int k = Math.Min(5, s.Length - g * 5);
                long v = Enumerable.Range(0, 5).Aggregate(0L, (a, j) => a * 85 + (j < k ? s[g * 5 + j] - 33 : 84));
                return Enumerable.Range(0, k - 1).Select(j => (byte)(v >> (24 - 8 * j)));
            }).ToArray();
            // Each pair of hex digits becomes one byte; with line breaks removed, the hex form
            // holds the raw compressed stream.
            var hex = streams85(EStreamDecode.AsciiHexDecode).Select(s => Enumerable.Range(0, s.Length / 2).Select(i => Convert.ToByte(s.Substring(i * 2, 2), 16)).ToArray());
            Assert.Equal(hex, streams85(EStreamDecode.Ascii85Decode).Select(a85));
        }

        [Fact]
        public void SysSpdirListsOutputsAndSavesTheMarkedOneConverted()
        {
            var f = new frmSysSpdir(m_s.Disk);
            f.Show();
            Application.DoEvents();
            var grid = Ui.Get<DataGridView>(f, "dgvSpdir");
            // Cell values are compared as typed objects, so the bool, int and DateTime cells must
            // hold those types rather than text.
            Func<int, object[]> row = i => grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value).ToArray();
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new object[] { "", true, false, "JOB001", "JOB001", "SPL0001", "VOL001", SampleDisk.SpoolTitle, 2, new DateTime(2026, 12, 12) }, row(0));
            Assert.Equal(new object[] { "*", false, false, "JOB002", "JOB002", "SPL0002", "VOL001", "二番目", 1, new DateTime(2026, 12, 13) }, row(1));
            Assert.Equal(string.Join("\n", Spl0001) + "\n", Text(Ui.Get<RichTextBox>(f, "txtSpoolText")));

            grid.Rows[0].Cells[2].Value = true;   // 変換
            // The path format takes the save name as {0} and the date as {1}, so JOB001 of
            // 2026-12-12 becomes JOB001_20261212.txt. Only row 0 is written, and Save returns 1.
            int n = Ui.Get<SysSpdir>(f, "m_ss").Save(Path.Combine(m_s.Folder, "{0}_{1:yyyyMMdd}.txt"));
            Assert.Equal(1, n);
            // The saved text uses CRLF line ends and is written in SaveEncoding.
            Assert.Equal(string.Join("\r\n", Spl0001) + "\r\n", File.ReadAllText(Path.Combine(m_s.Folder, "JOB001_20261212.txt"), Ebcdic.SaveEncoding));
            Assert.False(File.Exists(Path.Combine(m_s.Folder, "JOB002_20261213.txt")));
            f.Dispose();

            // a disk without the system volume has no SYS@SPDIR: nothing listed, nothing saved
            var data = new FenvinixName("DATA");
            data.Add(new MsdName(data, m_s.Folder, "u", "pw", "VOL001"));
            var none = new SysSpdir(data);
            Assert.Empty(none.Items);
            Assert.Equal(0, none.Save(Path.Combine(m_s.Folder, "{0}.txt")));
        }

        [Fact]
        public void SpdirDefinitionIsKeptAndAppliedByName()
        {
            var f = new frmSysSpdir(m_s.Disk);
            f.Show();
            Application.DoEvents();
            var grid = Ui.Get<DataGridView>(f, "dgvSpdir");
            // Row 0 is unticked, and row 1 is ticked and renamed SECOND. The definition D then
            // stores the path format and only JOB002's entry with its new name.
            grid.Rows[0].Cells[1].Value = false;
            grid.Rows[1].Cells[1].Value = true;
            grid.Rows[1].Cells[3].Value = "SECOND";
            Ui.Get<TextBox>(f, "txtSavePathFormat").Text = "P\\{0}.txt";
            Ui.Get<ComboBox>(f, "cmbDefine").Text = "D";
            Ui.Call(f, "btnDefineSave_Click", null, EventArgs.Empty);
            Assert.Equal("D\tP\\{0}.txt\t\tJOB002\tSECOND\r\n", Ebcdic.ThisSettings.DefineSysSpdir);
            f.Dispose();

            var g = new frmSysSpdir(m_s.Disk);
            g.Show();
            Application.DoEvents();
            var cmb = Ui.Get<ComboBox>(g, "cmbDefine");
            cmb.SelectedIndex = cmb.Items.IndexOf("D");
            // Selecting the item alone does not apply it; the committed handler does, setting each
            // row's flag and name from the definition by job name.
            Ui.Call(g, "cmbDefine_SelectionChangeCommitted", cmb, EventArgs.Empty);
            var items = Ui.Get<List<SysSpdirItem>>(g, "m_items");
            Assert.Equal(new[] { false, true }, items.Select(i => i.IsSave));
            Assert.Equal(new[] { "JOB001", "SECOND" }, items.Select(i => i.SaveName));
            Assert.Equal("P\\{0}.txt", Ui.Get<TextBox>(g, "txtSavePathFormat").Text);
            g.Dispose();
        }

        [Fact]
        public void SplCnvFillsHistoriesAndIgnoresAnEmptyField()
        {
            // a spool file cut out of the image
            string spl = Path.Combine(m_s.Folder, "SPL0001.spl");
            var vols = new VolumeCollection(m_s.Disk);
            // GetBytes yields the whole spool file, which is written out as the converter's input.
            File.WriteAllBytes(spl, ((FileDirectory)vols["VOL001"].GetFileDirectory(new FullFileName("", "SPL0001", ""))).GetBytes());
            vols.CloseAll();
            // Histories are newline-separated lists; the input combo lists them in order, and the
            // output box starts on the first output.
            Ebcdic.ThisSettings.InputFiles = "a.spl\nb.spl\n";
            Ebcdic.ThisSettings.OutputFiles = "a.txt\n";

            var f = new frmSplCnv();
            f.Show();
            Application.DoEvents();
            var input = Ui.Get<ComboBox>(f, "cboInputFile");
            var output = Ui.Get<ComboBox>(f, "cboOutputFile");
            Assert.Equal(new object[] { "a.spl", "b.spl" }, input.Items.Cast<object>());
            Assert.Equal("a.txt", output.Text);

            input.Text = spl;   // an existing input names the output beside it
            Assert.Equal(m_s.Folder + "\\SPL0001.txt", output.Text);
            // With the output cleared, OK does nothing: no .txt appears, and the new input path is
            // not added to the history.
            output.Text = "";
            Ui.Call(f, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal("a.spl\nb.spl\n", Ebcdic.ThisSettings.InputFiles);
            Assert.Empty(Directory.GetFiles(m_s.Folder, "*.txt"));

            output.Text = m_s.Folder + "\\none\\SPL0001.txt";   // a folder that is not there: the write fails and says so
            string strCaption = null;
            // WhenShown records the caption of any new form other than the converter and the
            // parent, then closes it so the OK call can return; disposing the watcher ends it.
            using (Ui.WhenShown(d => d != f && d != m_parent, d => { strCaption = d.Text; d.Close(); }))
                Ui.Call(f, "btnOk_Click", null, EventArgs.Empty);
            Assert.Equal("変換エラー", strCaption);
            f.Dispose();
        }

        /// <summary>A spool file: "SP", records from 512 (length, two type bytes, data), an end record.</summary>
        static byte[] Spool(params byte[][] lines)
        {
            // The header is 512 zero bytes with E2 D7 at the start. Each line record is a length
            // byte, two zero type bytes and the data, so a line must stay under 256 bytes. The
            // bytes 0, FF, FF end the file.
            var s = new List<byte>(new byte[512]);
            s[0] = 0xE2; s[1] = 0xD7;
            foreach (var l in lines) { s.Add((byte)l.Length); s.Add(0); s.Add(0); s.AddRange(l); }
            s.AddRange(new byte[] { 0, 0xFF, 0xFF });
            return s.ToArray();
        }

        /// <summary>
        /// Returns the first byte of c in the single-byte EBCDIC encoding, so it suits single-byte
        /// characters only.
        /// </summary>
        static byte E(char c) { return Ebcdic.EncEbcdicE.GetBytes(c.ToString())[0]; }

        /// <summary>The column escape: 0x27, the prefix 'P' (JIS 0x50) and the column as '@' + n - 1.</summary>
        static byte[] Column(int n) { return new byte[] { 0x27, 0xD7, E((char)(0x3F + n)) }; }

        [Fact]
        public void KanjiTakeTwoColumnsAndRow29And2B21AreHalfWidth()
        {
            // A fresh DorreRex.Settings resets any spool settings changed earlier in the process.
            Ebcdic.ThisSettings = new DorreRex.Settings();
            byte[] kanji = Ebcdic.EncEbcdicJ.GetBytes("漢字").Concat(Column(7)).Concat(new[] { E('X') }).ToArray();
            // JIS 0x2941 (lead 0x0A) is 'A' in one column, JIS 0x2B21 (lead 0x0C) a space
            byte[] half = new byte[] { 0x0A, E('A'), 0x0C, E('!') }.Concat(Column(5)).Concat(new[] { E('X') }).ToArray();
            // 漢字 fills columns 1 to 4, blanks fill columns 5 and 6, and X lands in column 7. On
            // the next line, A and the space take columns 1 and 2, and blanks fill 3 and 4 before
            // X.
            Assert.Equal("\r\n漢字  X\r\nA   X\r\n", FenvinixSpool.ConvertSpool(Spool(kanji, half)));
            // a kanji lead byte that ends the line, or a file not starting with "SP", gives nothing
            Assert.Equal("", FenvinixSpool.ConvertSpool(Spool(new byte[] { E('A'), 0x17 })));
            Assert.Equal("", FenvinixSpool.ConvertSpool(Ebcdic.EncEbcdicE.GetBytes("XP")));
        }

        [Fact]
        public void RuledLinesFollowTheKeisenSettings()
        {
            // JIS row 0x2C (lead 0x0E), points 0x24, 0x25 and 0x6F: the ruled-line characters 0, 1 and 75
            byte[] rule = { 0x0E, E('$'), 0x0E, E('%'), 0x0E, E('o') };
            // Only the ruled-line characters matter here, so the line breaks are dropped.
            Func<string> conv = () => FenvinixSpool.ConvertSpool(Spool(rule)).Replace("\r\n", "");
            Ebcdic.ThisSettings = new DorreRex.Settings();
            Assert.Equal("─━╋", conv());
            Ebcdic.ThisSettings.SplKeisenMode = ESPLKEISENMODE.HOSOSEN;
            Assert.Equal("──┼", conv());
            Ebcdic.ThisSettings.SplKeisenMode = ESPLKEISENMODE.TEIGI;
            // TEIGI looks up each ruled-line index in SplKeisenTeigi: indexes 0 and 1 are ＝ and
            // index 75 is ＃, with 73 fillers between them making 76 characters.
            Ebcdic.ThisSettings.SplKeisenTeigi = "＝＝" + new string('・', 73) + "＃";
            Assert.Equal("＝＝＃", conv());
            Ebcdic.ThisSettings.SplKeisenTeigi = "＝";   // not 76 characters: blanks
            Assert.Equal("　　　", conv());
        }
    }
}

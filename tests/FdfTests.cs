/*
 * Tests the file-directory list, the dump viewer and the disk-usage map on the sample image,
 * opening each form under an MDI parent and reading its controls through Ui.Get. The constructor
 * opens a VolumeCollection, which Entry uses to fetch directory entries by name, and Dispose
 * closes it before the image goes. Tests that rewrite the image open it with FileShare.ReadWrite.
 * Tests that change Ebcdic.ThisSettings do so before the form that reads the setting is created or
 * refreshed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorreRex;
using FenvinixVol2K;
using Xunit;

namespace Tests
{
    /// <summary>The file directory viewer, the dump viewer and the disk-usage map.</summary>
    public class FdfTests : IDisposable
    {
        readonly SampleImage m_s = new SampleImage();
        readonly Form m_parent = Ui.MdiParent();
        readonly VolumeCollection m_vols;

        public FdfTests() { m_vols = new VolumeCollection(m_s.Disk); }

        /// <summary>
        /// The volumes are closed before the sample image is disposed.
        /// </summary>
        public void Dispose() { m_parent.Dispose(); m_vols.CloseAll(); m_s.Dispose(); }

        FileDirectory Entry(string volume, string name, string suffix = "")
        {
            // The first part of the name is left empty; suffix picks out entries such as CUSTMAST
            // I1 that share a base name.
            return (FileDirectory)m_vols[volume].GetFileDirectory(new FullFileName("", name, suffix));
        }

        string Out(string name) { return Path.Combine(m_s.Folder, name); }

        static UcFdfViewer Viewer(Control c) { return c.Controls.OfType<UcFdfViewer>().First(); }
        static ListView List(UcFdfViewer uc) { return Ui.Get<ListView>(uc, "lvFdfView"); }
        static string[] Column(ListView lv, int c) { return lv.Items.Cast<ListViewItem>().Select(i => i.SubItems[c].Text).ToArray(); }
        static UcHexDump Dump(frmDumpViewer f) { return Ui.Get<UcHexDump>(f, "ucHexDump1"); }
        static ListView Rows(frmDumpViewer f) { return Ui.Get<ListView>(Dump(f), "lvDump"); }

        [Fact]
        public void CombinedListHoldsEveryEntryCopiesSortsAndRefreshRereadsTheSetting()
        {
            var f = Ui.Show(new frmFdfViewer(m_s.Disk, false), m_parent);
            var uc = Viewer(f);
            var lv = List(uc);
            // The seventeen entries span both volumes and include the deleted OLDFILE, because
            // IsDispDeletedFile is still on.
            Assert.Equal(17, lv.Items.Count);
            var ids = Column(lv, 2);
            Assert.Contains("  CUSTMAST         I1", ids);
            // IDs are padded to 21 characters with two leading spaces; column 1 holds '*' for the
            // deleted entry.
            Assert.Equal("*", lv.Items[Array.IndexOf(ids, "  OLDFILE".PadRight(21))].SubItems[1].Text);
            var cust = lv.Items[Array.IndexOf(ids, "  CUSTMAST".PadRight(21))];
            Assert.Equal(new[] { "R:相対編成", "VOL001", "3", "40", "200", "7" }, new[] { 4, 6, 7, 8, 9, 10 }.Select(c => cust.SubItems[c].Text));
            Assert.True(f.CanSave && f.Copy());   // ツール > コピー: the text 保存 writes
            var lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Equal(19, lines.Length);   // header, 17 rows, nothing after the last CRLF
            Assert.StartsWith("\"NO.\",\"*\",\"ﾌｧｲﾙID\",", lines[0]);
            // Every cell is quoted, numbers included, and thousand separators are kept, as in
            // "1,024".
            Assert.EndsWith(",\"fenvinix000\",\"16\",\"256\",\"1,024\",\"5\",\"26/12/01\",\"99/12/31\",\"26/12/01\",\"26/12/10\",", lines[3]);

            // a header click sorts by the column, numbers as numbers ("1,024" after "256"); a second click reverses
            Func<long[]> blocks = () => Column(lv, 9).Where(s => s.Length > 0).Select(s => long.Parse(s.Replace(",", ""))).ToArray();
            Ui.Call(uc, "lvFdfView_ColumnClick", lv, new ColumnClickEventArgs(9));
            Assert.Equal(blocks().OrderBy(n => n), blocks());
            // Having 1024 last proves a numeric sort, since as text "1,024" would sort before
            // "256".
            Assert.Equal(1024, blocks().Last());
            Ui.Call(uc, "lvFdfView_ColumnClick", lv, new ColumnClickEventArgs(9));
            Assert.Equal(blocks().OrderByDescending(n => n), blocks());

            Ebcdic.ThisSettings.IsDispDeletedFile = false;
            f.RefreshView();   // ツール > 再表示: the entries read at open, the setting of now
            Assert.Equal(16, lv.Items.Count);
            Assert.DoesNotContain("  OLDFILE".PadRight(21), Column(lv, 2));
            // Rows are renumbered with four digits after filtering, so the last of 16 rows is
            // 0016.
            Assert.Equal("0016", lv.Items[15].Text);   // numbered as shown
        }

        [Fact]
        public void SortByAColumnThatSomeRowsLackKeepsTheColumnAndItsOrder()
        {
            // as the DDF viewer lists many tables: a row holds only its number and name until it is selected
            var cmp = new ListViewItemComparer();
            // The comparer sorts on Column using the mode given for that column; columns 0 and 2
            // use Integer mode.
            var lv = new ListView { ListViewItemSorter = cmp };
            m_parent.Controls.Add(lv);
            lv.Items.AddRange(new[] { new ListViewItem(new[] { "1", "B", "20" }), new ListViewItem(new[] { "2", "C" }), new ListViewItem(new[] { "3", "A", "3" }) });
            cmp.ColumnModes = new[] { ListViewItemComparer.ComparerMode.Integer, ListViewItemComparer.ComparerMode.String, ListViewItemComparer.ComparerMode.Integer };
            cmp.Column = 2;
            lv.Sort();
            // Row 2 has no column 2 and sorts first as blank; 3 then comes before 20 numerically,
            // where as text "20" would come before "3".
            Assert.Equal(new[] { "2", "3", "1" }, Column(lv, 0));   // the missing cell sorts as a blank one
            cmp.Column = 2;   // the same column again: descending
            lv.Sort();
            Assert.Equal(new[] { "1", "3", "2" }, Column(lv, 0));
        }

        [Fact]
        public void SplitViewHasATabPerVolumeWithItsCount()
        {
            // IsTabFdfCountDisp adds the entry count to each tab title; the fenvinix000 tab still
            // counts nine while its list shows eight.
            Ebcdic.ThisSettings.IsTabFdfCountDisp = true;
            Ebcdic.ThisSettings.IsDispDeletedFile = false;
            var f = Ui.Show(new frmFdfViewer(m_s.Disk, true), m_parent);
            var tbc = Ui.Get<TabControl>(f, "tbcFdfViewer");
            Assert.Equal(new[] { "fenvinix000 (9件)", "VOL001 (8件)" }, tbc.TabPages.Cast<TabPage>().Select(t => t.Text));
            tbc.SelectedIndex = 1;
            // DoEvents lets the tab change be handled before the second page's list is read.
            Application.DoEvents();
            var lv = List(Viewer(tbc.TabPages[1]));
            Assert.Equal(8, lv.Items.Count);
            Assert.All(Column(lv, 6), v => Assert.Equal("VOL001", v));
            Assert.Equal(8, List(Viewer(tbc.TabPages[0])).Items.Count);   // OLDFILE counted in the tab, not listed
        }

        [Fact]
        public void DetailsPaneShowsTheOneSelectedEntryWithItsVolume()
        {
            Ebcdic.ThisSettings.IsDispFdfDetails = true;
            Ebcdic.ThisSettings.IsDispFdfVolumeDetails = true;
            var uc = Viewer(Ui.Show(new frmFdfViewer(m_s.Disk, false), m_parent));
            var lv = List(uc);
            var pg = Ui.Get<PropertyGrid>(uc, "pgFile");
            // With details on, the list sits in the first panel of scFiles and the PropertyGrid
            // shows the selected entry.
            Assert.Same(Ui.Get<SplitContainer>(uc, "scFiles").Panel1, lv.Parent);
            lv.Items[2].Selected = true;
            Application.DoEvents();
            // The pane holds one PropertyTable indexed by column name: file ID, record length and,
            // because IsDispFdfVolumeDetails is on, volume name.
            var t = Assert.IsType<PropertyTable>(Assert.Single(pg.SelectedObjects));
            Assert.Equal("  JOBLOG".PadRight(21), t["ファイルID"]);
            Assert.Equal(256L, t["レコード長"]);
            Assert.Equal("fenvinix000", t["ボリューム名"]);

            lv.Items[3].Selected = true;   // two rows: the pane empties
            Application.DoEvents();
            Assert.Empty(pg.SelectedObjects ?? new object[0]);
        }

        [Fact]
        public void DoubleClickOpensTheDumpThatFitsTheOrganisation()
        {
            // The settings are kept across the frmMain constructor and put back right after it, so
            // the test's instance stays in effect.
            var settings = Ebcdic.ThisSettings;
            var main = new frmMain();   // the viewer opens dumps only under the main window
            Ebcdic.ThisSettings = settings;
            try
            {
                main.Show();
                var f = new frmFdfViewer(m_s.Disk, false) { MdiParent = main };
                f.Show();
                Application.DoEvents();
                var uc = Viewer(f);
                var lv = List(uc);
                // open selects exactly the row whose trimmed ID matches, double-clicks it, and
                // returns the one new dump window, or null if none opened.
                Func<string, frmDumpViewer> open = name =>
                {
                    lv.SelectedItems.Clear();
                    lv.Items.Cast<ListViewItem>().First(r => r.SubItems[2].Text.Trim() == name).Selected = true;
                    var before = main.MdiChildren;
                    Ui.Call(uc, "lvFdfView_DoubleClick", lv, EventArgs.Empty);
                    Application.DoEvents();
                    return main.MdiChildren.Except(before).OfType<frmDumpViewer>().SingleOrDefault();
                };
                var p = open("PARTLIB");
                // A partitioned file opens a member dump on its first member, with the title
                // giving member, file and volume.
                Assert.Equal("MEMBER1 | PARTLIB | fenvinix000 | SAMPLE - メンバー・ダンプ", p.Text);
                var i = open("DDFSAMP");
                Assert.Equal("DDFSAMP | VOL001 | SAMPLE - ファイル・ダンプ", i.Text);
                // For the indexed DDFSAMP the row-width panel is hidden.
                Assert.False(Ui.Get<Panel>(Dump(i), "pnlDansu").Visible);
                Assert.Equal("256", Ui.Get<ComboBox>(Dump(open("JOBLOG")), "cboDansu").Text);   // record length 256
                Assert.Equal("32", Ui.Get<ComboBox>(Dump(open("CUSTMAST")), "cboDansu").Text);  // the data part, 40
                Assert.Equal("SEQDATA | VOL001 | SAMPLE - ファイル・ダンプ", open("SEQDATA").Text);
                // The deleted OLDFILE opens nothing.
                Assert.Null(open("OLDFILE"));
                lv.Items[0].Selected = lv.Items[1].Selected = true;   // no single row: nothing opens
                int count = main.MdiChildren.Length;
                Ui.Call(uc, "lvFdfView_DoubleClick", lv, EventArgs.Empty);
                Assert.Equal(count, main.MdiChildren.Length);
            }
            finally
            {
                main.Dispose();
                FenvinixVolSystem.ThisSystem.Closing();   // lets go of the main window's status line
            }
        }

        [Fact]
        public void MemberDumpShowsTheMemberInTheChosenCodeAndWidthAndSavesIt()
        {
            var fdp = (FileDirectoryP)Entry("fenvinix000", "PARTLIB");
            var f = Ui.Show(new frmDumpViewer(fdp), m_parent);
            var uc = Dump(f);
            var cmb = Ui.Get<ComboBox>(uc, "cmbMember");
            // Member names are padded to eight characters.
            Assert.Equal(new[] { "MEMBER1 ", "MEMBER2 " }, cmb.Items.Cast<string>());
            Assert.Equal(512, uc.Length);   // up to the next member
            cmb.SelectedIndex = 1;
            Ui.Get<ComboBox>(uc, "cboDansu").SelectedIndex = 0;   // 16 bytes a row
            Ui.Get<RadioButton>(uc, "rbuAscii").Checked = true;
            Assert.Equal("MEMBER2 | PARTLIB | fenvinix000 | SAMPLE - メンバー・ダンプ", f.Text);
            var lv = Rows(f);
            // At 16 bytes a row, 100 bytes make six full rows plus one row of four.
            Assert.Equal(7, lv.VirtualListSize);   // 100 bytes: the last row partly
            // Row 2 covers member offset 0x20; its address column is the image position of file
            // byte 768 + 32, so MEMBER2 starts at file byte 768.
            string addr = string.Format("{0:X8}", fdp.GetPosition(768 + 32));
            // The member holds bytes 0 to 99 in order, so row 2 shows 0x20 to 0x2F and, in ASCII
            // mode, their characters.
            Assert.Equal(new[] { addr, "00000020", "20 21 22 23 24 25 26 27 - 28 29 2A 2B 2C 2D 2E 2F", " !\"#$%&'()*+,-./" },
                         lv.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            // The same call writes the raw member bytes for .bin and a text dump for .txt, so the
            // file extension decides the format.
            Assert.True(uc.Save(Out("m2.bin"), "\t"));
            Assert.Equal(Enumerable.Range(0, 100).Select(n => (byte)n), File.ReadAllBytes(Out("m2.bin")));
            uc.Save(Out("m2.txt"), "\t");
            var lines = File.ReadAllLines(Out("m2.txt"), Ebcdic.SaveEncoding);
            Assert.Equal(8, lines.Length);
            Assert.EndsWith("\t0123456789ABCDEF", lines[0]);
            Assert.StartsWith(addr + "\t00000020\t20 21", lines[3]);
        }

        [Fact]
        public void KeyDumpShowsThreeRowsAKeyAndSavesTheRecordsItReaches()
        {
            var ddf = (FileDirectoryI)Entry("VOL001", "DDFSAMP");
            var f = Ui.Show(new frmDumpViewer(ddf), m_parent);
            var kes = ddf.GetKeyEntries();
            var lv = Rows(f);
            // Each key takes three rows: the key as text, then its high nibbles, then its low
            // nibbles.
            Assert.Equal(kes.Count * 3, lv.VirtualListSize);
            Assert.Equal(Ebcdic.EncEbcdicJ.GetString(kes[0].Key), lv.Items[0].SubItems[1].Text);
            Assert.Equal("C" + new string('4', 22), lv.Items[1].SubItems[1].Text);   // "A" and blanks: high nibbles
            Assert.Equal("1" + new string('0', 22), lv.Items[2].SubItems[1].Text);   // low nibbles
            Assert.True(Dump(f).Save(Out("ddf.bin"), "\t"));
            // The binary save writes each record the keys reach, in key order.
            Assert.Equal(kes.SelectMany(k => k.ReadRecord(ddf)), File.ReadAllBytes(Out("ddf.bin")));

            // CUSTMAST I1 points into the data file: C00004 and C00006 lie in a second extent the key file lacks
            f = Ui.Show(new frmDumpViewer((FileDirectoryI)Entry("VOL001", "CUSTMAST", "I1")), m_parent);
            lv = Rows(f);
            // Seven keys make 21 rows; row 9 starts the fourth key, C00004, whose record column is
            // empty.
            Assert.Equal(21, lv.VirtualListSize);
            Assert.Equal(new[] { "C00004", "" }, new[] { 1, 2 }.Select(c => lv.Items[9].SubItems[c].Text));
            Assert.NotEqual("", lv.Items[0].SubItems[2].Text);
            Assert.True(Dump(f).Save(Out("i1.bin"), "\t"));
            // Only the five reachable records are saved, ten bytes each.
            Assert.Equal(5 * 10, new FileInfo(Out("i1.bin")).Length);
        }

        [Fact]
        public void VolumeDumpHasNoOffsetAndEightyByteRowsRepeatEvery256()
        {
            var f = Ui.Show(new frmDumpViewer(m_vols["VOL001"], 0), m_parent);
            Assert.Equal("VOL001 | SAMPLE - ボリューム・ダンプ", f.Text);
            var lv = Rows(f);
            // At the default 32 bytes a row, the 655,360-byte image has 20,480 rows.
            Assert.Equal(655360 / 32, lv.VirtualListSize);
            Assert.StartsWith("VOL1VOL001", lv.Items[0].SubItems[3].Text);   // address, two hex groups, text
            // 80x3+16 splits every 256 bytes into rows of 80, 80, 80 and 16, so 655,360 / 256 × 4
            // = 10,240 rows, the same as dividing by 64.
            Ui.Get<ComboBox>(Dump(f), "cboDansu").SelectedIndex = 3;   // 80x3+16
            Assert.Equal(655360 / 64, lv.VirtualListSize);
            // Addresses run 0x00, 0x50 (80), 0xA0 (160), 0xF0 (240), and the pattern restarts at
            // 0x100 (256).
            Assert.Equal(new[] { "00000000", "00000050", "000000A0", "000000F0", "00000100" }, Enumerable.Range(0, 5).Select(n => lv.Items[n].Text));
            // The short fourth row fills its missing 64 bytes with '=' in both the hex and text
            // columns.
            Assert.Equal("== == == == == == == == - == == == == == == == ==", lv.Items[3].SubItems[2].Text);
            Assert.Equal(new string('=', 64), lv.Items[3].SubItems[6].Text.Substring(16));

            // a 100 GB image (sparse here) in 16-byte rows shows its first 100,000,000 rows
            using (var fs = new FileStream(m_s.ImagePath("VOL001"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite)) fs.SetLength(100L << 30);
            var big = Ui.Show(new frmDumpViewer(m_vols["VOL001"], 0), m_parent);
            Ui.Get<ComboBox>(Dump(big), "cboDansu").SelectedIndex = 0;
            // 100L << 30 is 107,374,182,400 bytes; at 16 a row that would be 6,710,886,400 rows,
            // which the list caps at 100,000,000.
            Assert.Equal(100000000, Rows(big).VirtualListSize);
        }

        [Fact]
        public void MapPaintsEachVolumesFilesAndHoverFindsTheFileUnderThePointer()
        {
            var f = Ui.Show(new frmMsdViewer(m_s.Disk), m_parent);
            var tbc = Ui.Get<TabControl>(f, "tbcMsdViewer");
            // map returns the one map control on tab n.
            Func<int, UcMsdViewer> map = n => tbc.TabPages[n].Controls.OfType<UcMsdViewer>().Single();
            var uc = map(0);
            Assert.Equal(new[] { "SYS@FSDF", "SYS@SPDIR", "JOBLOG", "SRCLIB", "CPYLIB", "PRMLIB", "JOBLIB", "PARTLIB" },
                Ui.Get<MsdFileView>(uc, "m_fv").Select(i => i.m_fi.ID.FileName));   // not the deleted OLDFILE
            Assert.Equal(new Size(64, 40), Ui.Get<PictureBox>(uc, "picMsdView").Size);   // 2 x 16 x 512 bytes a row, 40 cylinders
            // at 100% a pixel is a 256-byte unit (x) of a cylinder (y)
            Func<FileDirectory, int, Point> at = (fd, i) => new Point((int)(fd.ExtentStart(i) / 256 % 64), (int)(fd.ExtentStart(i) / 256 / 64));
            Func<Point, MouseButtons, string> mouse = (pt, b) =>
            {
                var pic = Ui.Get<PictureBox>(uc, "picMsdView");
                Ui.Call(uc, "picMsdView_MouseMove", pic, new MouseEventArgs(MouseButtons.None, 0, pt.X, pt.Y, 0));
                if (b != MouseButtons.None) Ui.Call(uc, "picMsdView_MouseUp", pic, new MouseEventArgs(b, 1, pt.X, pt.Y, 0));
                return Ui.Get<Label>(uc, "lblFileID").Text.Trim();
            };
            var log = Entry("fenvinix000", "JOBLOG");
            Point pLog = at(log, 0), pLib = at(Entry("fenvinix000", "JOBLIB"), 0);
            Assert.Equal("JOBLOG", mouse(pLog, MouseButtons.None));
            // The sector label shows the unit in hex followed by 00, the row counted from 1, and x
            // % 16 * 2 + 1; a unit at x = 20 gives 9 for that last field.
            Assert.Equal(string.Format("{0:X08}00 {1} {2}", log.ExtentStart(0) / 256, pLog.Y + 1, pLog.X % 16 * 2 + 1), Ui.Get<Label>(uc, "lblSectorNo").Text);
            mouse(pLog, MouseButtons.Left);   // locks JOBLOG
            Assert.Equal("JOBLOG", mouse(pLib, MouseButtons.Right));   // held while locked; the right click unlocks
            Assert.Equal("JOBLIB", mouse(pLib, MouseButtons.None));
            var part = Entry("fenvinix000", "PARTLIB");   // ExtentEnd is the next byte after the extent
            Func<long, Point> unit = u => new Point((int)(u % 64), (int)(u / 64));
            // ExtentEnd / 256 - 1 is the last unit of PARTLIB, and ExtentEnd / 256 is the first
            // unit after it, which shows no file.
            Assert.Equal("PARTLIB", mouse(unit(part.ExtentEnd(0) / 256 - 1), MouseButtons.None));
            Assert.Equal("", mouse(unit(part.ExtentEnd(0) / 256), MouseButtons.None));
            Assert.Equal("", mouse(unit(part.ExtentEnd(0) / 256), MouseButtons.Left));   // a click where no file is locks none
            // Because that click locked nothing, hovering still updates the label.
            Assert.Equal("JOBLOG", mouse(pLog, MouseButtons.None));

            tbc.SelectedIndex = 1;   // the second volume's map is made when its tab is shown
            Application.DoEvents();
            uc = map(1);
            var cust = Ui.Get<MsdFileView>(uc, "m_fv").Single(i => i.m_fi is FileDirectoryR).m_fi;
            // CUSTMAST has two extents, of 256 and 512 bytes, and hovering over the second still
            // finds the file.
            Assert.Equal(new[] { 256L, 512L }, new[] { 0, 1 }.Select(i => cust.ExtentEnd(i) - cust.ExtentStart(i)));
            Assert.Equal("CUSTMAST", mouse(at(cust, 1), MouseButtons.None));

            TrackBar h = Ui.Get<TrackBar>(uc, "tbHScale"), v = Ui.Get<TrackBar>(uc, "tbVScale");
            v.Value = 0;           // the vertical slider runs backwards: 0 is 800%
            h.Value = h.Maximum;   // both at 800% is refused: the other one steps back
            Assert.Equal(1, v.Value);
            // The width is 64 units at 800%, which is 512. The height is 40 rows times
            // 5.656854249, the scale one step below 800%, truncated to 226.
            Assert.Equal(new Size(512, (int)(40 * 5.656854249)), Ui.Get<PictureBox>(uc, "picMsdView").Size);

            // The paint handlers are called directly with a null sender and must return without
            // failing while no view data exists.
            uc.IsViewDataCreated = false;   // the map, its grid and its scales then paint nothing
            Ui.Get<CheckBox>(uc, "chkDispGridLine").Checked = true;
            using (var bmp = new Bitmap(64, 64))
            using (var g = Graphics.FromImage(bmp))
                foreach (string pic in new[] { "picMsdView", "picHScale", "picVScale" })
                    Ui.Call(uc, pic + "_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 64, 64)));
        }

        [Fact]
        public void GridAtTheHighestZoomOfAVolumeWithShortTracksIsDrawn()
        {
            // The volumes are closed first, so the sector length can be rewritten in the image and
            // read afresh by the new viewer.
            m_vols.CloseAll();
            using (var fs = new FileStream(m_s.ImagePath("fenvinix000"), FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
            {
                fs.Position = 22;   // sector length 256: a track of 16 units, fewer than the 32 parts of the 800% grid
                fs.Write(new byte[] { 1, 0 }, 0, 2);
            }
            var f = Ui.Show(new frmMsdViewer(m_s.Disk), m_parent);
            var uc = Ui.Get<TabControl>(f, "tbcMsdViewer").TabPages[0].Controls.OfType<UcMsdViewer>().Single();
            Ui.Get<CheckBox>(uc, "chkDispGridLine").Checked = true;
            TrackBar h = Ui.Get<TrackBar>(uc, "tbHScale");
            // The horizontal scale is at its maximum, 800%, with grid lines on.
            h.Value = h.Maximum;
            using (var bmp = new Bitmap(64, 64))
            using (var g = Graphics.FromImage(bmp))
            {
                // Painting runs on a background thread, so Join can give up after ten seconds and
                // fail the test instead of blocking the run.
                var paint = new System.Threading.Thread(() => Ui.Call(uc, "picMsdView_Paint", null, new PaintEventArgs(g, new Rectangle(0, 0, 64, 64)))) { IsBackground = true };
                paint.Start();
                Assert.True(paint.Join(10000));
            }
        }
    }
}

/*
 * Drives the library viewer and the job-log viewer as a user would, with each form shown under an
 * MDI parent from the Ui helper. Private controls and handlers are reached through Ui.Get and
 * Ui.Call. Each test gets its own sample image, and Dispose disposes the parent before deleting
 * the folder. The library tests open frmSuViewer for a file type, select list rows through Shown
 * and read the text box. The log tests open frmLogViewer, read its virtual list and force a
 * refresh by calling its timer handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DorreRex;
using FenvinixVol2K;
using MsdWriter;
using Xunit;

namespace Tests
{
    /// <summary>The library viewer (SUL / PML / JSL) and the job-log viewer on the sample image.</summary>
    public class LibraryLogTests : IDisposable
    {
        readonly SampleImage m_s = new SampleImage();
        readonly Form m_parent = Ui.MdiParent();

        public void Dispose()
        {
            m_parent.Dispose();
            m_s.Dispose();
        }

        /// <summary>
        /// FileType is set in the object initializer, before Ui.Show runs, so the viewer opens on
        /// libraries of that type.
        /// </summary>
        frmSuViewer OpenLibrary(FileDirectoryBase.EFileType type)
        {
            // as frmMain.itemSul/Pml/Jsl_Click opens it
            return Ui.Show(new frmSuViewer(m_s.Disk) { FileType = type }, m_parent);
        }

        /// <summary>
        /// Clears every other selection so the handler sees just one row, invokes
        /// lvSu_SelectedIndexChanged directly, and returns the text box contents with CRLF folded
        /// to LF to match Line.
        /// </summary>
        static string Shown(frmSuViewer f, int row)
        {
            ListView lv = Ui.Get<ListView>(f, "lvSu");
            foreach (ListViewItem lvi in lv.Items) lvi.Selected = false;
            lv.Items[row].Selected = true;
            Ui.Call(f, "lvSu_SelectedIndexChanged", lv, EventArgs.Empty);
            return Ui.Get<RichTextBox>(f, "txtSu").Text.Replace("\r\n", "\n");
        }

        static string Line(string s) { return s + "\n"; }

        [Fact]
        public void MemberTextWithAndWithoutCopyExpansion()
        {
            var f = OpenLibrary(FileDirectoryBase.EFileType.SU);
            var copy = Ui.Get<CheckBox>(f, "chkListCopySuID");
            // Expansion starts off, so the first read shows the member exactly as stored.
            copy.Checked = false;
            Assert.Equal(new[] { "SRCLIB : fenvinix000", "CPYLIB : fenvinix000" }, Ui.Get<ComboBox>(f, "cmbSu").Items.Cast<string>());
            var lv = Ui.Get<ListView>(f, "lvSu");
            // The first row carries the member's number, name, address, title, type, Rev., dates,
            // steps and sectors, with the type and Rev. padded as shown.
            Assert.Equal(new[] { "001", "PROG01", "00000100", "売上集計プログラム", "CBL ", " 001", "26/12/01", "26/12/10", "8", "2" },
                lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            string plain = Shown(f, 0);
            Assert.StartsWith(Line("000100 IDENTIFICATION DIVISION."), plain);
            Assert.Contains(Line("000500 COPY CPYMEM.") + Line("000600 PROCEDURE DIVISION."), plain);
            Assert.Equal("PROG01", Ui.Get<Label>(f, "lblMemberName").Text);

            // ticked, but no COPY file chosen yet: nothing to expand from
            copy.Checked = true;
            Assert.Equal(plain, Shown(f, 0));

            var cmbCopy = Ui.Get<ComboBox>(f, "cmbListCopySu");
            cmbCopy.SelectedIndex = cmbCopy.Items.IndexOf("CPYLIB : fenvinix000");
            string expanded = Shown(f, 0);
            string start = " CPYLIB:CPYMEM Start ", end = " CPYLIB:CPYMEM End ";
            // The start banner is padded with '=' to column 72 and then 8 more: start is 21
            // characters, so 51 + 21 + 8 = 80. The end banner uses the same 51 and then 10: 51 +
            // 19 + 10 = 80. A blank line follows the copied lines.
            Assert.Contains(Line("000500 COPY CPYMEM.") +
                            Line(new string('=', 72 - start.Length) + start + new string('=', 8)) +
                            Line("000100 01  WK-AREA.") +
                            Line("000200     05  WK-NAME      PIC X(10).") +
                            Line(new string('=', 72 - start.Length) + end + new string('=', 10)) +
                            Line("") +
                            Line("000600 PROCEDURE DIVISION."), expanded);

            // a member that is not CBL is never expanded
            Assert.Equal(Line("ソースユニットの説明") + Line("SECOND LINE"), Shown(f, 1));
        }

        [Fact]
        public void SavedMemberTakesTheMemberDatesWidenedByConvertYear()
        {
            // Every two-digit year gets the base 2000 except 26, which gets 1900, so the member's
            // update date 26/12/10 becomes 1926-12-10.
            var years = Enumerable.Repeat(2000, 100).ToArray();
            years[26] = 1900;
            // ThisSettings was replaced by this test's SampleImage constructor, so the change does
            // not reach tests that build their own SampleImage.
            Ebcdic.ThisSettings.ConvertYearInteger = years;
            var f = OpenLibrary(FileDirectoryBase.EFileType.SU);
            string file = Path.Combine(m_s.Folder, "PROG01.cbl");
            File.WriteAllText(file, "x");

            // what Save does after writing each member (the folder and file dialogs come first)
            Ui.Call(f, "SetFileDate", file, Ui.Get<ListView>(f, "lvSu").Items[0]);
            // GetLastWriteTime returns local time, which matches a DateTime built without a kind.
            Assert.Equal(new DateTime(1926, 12, 10), File.GetLastWriteTime(file));
        }

        [Fact]
        public void CopyPutsTheMemberListOnTheClipboard()
        {
            var f = OpenLibrary(FileDirectoryBase.EFileType.JS);
            // Copy returns true when it puts the member list on the clipboard: a header line and
            // one tab-separated line per member, each ending in CRLF.
            Assert.True(f.Copy());
            Assert.Equal("NO.\t名前\tアドレス\tタイトル\t種別\tRev.\t作成日\t更新日\tステップ数\tセクタ数\r\n" +
                         "001\tJOB001\t00000100\t日次処理\tJS  \t 001\t26/12/01\t26/12/10\t3\t2\r\n", Clipboard.GetText());

            // with a member checked, Copy leaves the clipboard alone
            Ui.Get<ListView>(f, "lvSu").Items[0].Checked = true;
            Assert.False(f.Copy());
        }

        [Fact]
        public void ParameterTextFormatsUnprintableCharactersAndOffersNoCopy()
        {
            // a source-unit viewer closed with COPY ticked: the next viewers open ticked
            var su = OpenLibrary(FileDirectoryBase.EFileType.SU);
            Ui.Get<CheckBox>(su, "chkListCopySuID").Checked = true;
            su.Close();

            // UnprintCharFormat is a composite format applied to the byte value, so the tab byte
            // 0x09 shows as <09>.
            Ebcdic.ThisSettings.UnprintCharFormat = "<{0:X2}>";
            var f = OpenLibrary(FileDirectoryBase.EFileType.PM);
            // The COPY setting carries over ticked from the closed viewer, yet the parameter
            // viewer hides both COPY controls, and the text shows unexpanded.
            Assert.False(Ui.Get<CheckBox>(f, "chkListCopySuID").Visible);
            Assert.False(Ui.Get<ComboBox>(f, "cmbListCopySu").Visible);
            Assert.Equal(Line("PARAM=1<09>END") + Line("漢字のパラメータ"), Shown(f, 0));
        }

        ListView OpenLog(out frmLogViewer f)
        {
            // The log viewer opens on the registered disk under the shared parent, and the list is
            // its private lvLog.
            f = Ui.Show(new frmLogViewer(m_s.Disk), m_parent);
            return Ui.Get<ListView>(f, "lvLog");
        }

        [Fact]
        public void LogRowsNewestFirstAndAnUpdateAfterRecordsAreAdded()
        {
            frmLogViewer f;
            var lv = OpenLog(out f);
            Assert.Equal("JOBLOG : fenvinix000", Ui.Get<ComboBox>(f, "cmbLog").Text);
            // the list has a row for every record the file can hold; unwritten ones are blank
            Assert.Equal(16, lv.VirtualListSize);
            // Row 0 holds record 00005, the newest. Row 4 holds record 00001, and row 5 is the
            // first blank row.
            Assert.Equal(new[] { "00001", "00005", "00", "01", "26/12/13 10:05:35" }, lv.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(5).Select(s => s.Text));
            Assert.Equal("PGM005", lv.Items[0].SubItems[11].Text);
            Assert.Equal("5,120", lv.Items[0].SubItems[14].Text);
            Assert.Equal("00001", lv.Items[4].SubItems[1].Text);
            Assert.Equal("", lv.Items[5].Text);

            // Three records are appended straight into the system volume image. The timer handler
            // rereads the file, so the first four rows become 00008 down to 00005, row 8 turns
            // blank, and the list size stays 16.
            SampleDisk.AppendJobLog(m_s.ImagePath(SampleDisk.SystemVolume), 3);
            Ui.Call(f, "timer1_Tick", null, EventArgs.Empty);   // 自動更新 (the same as 更新)
            Assert.Equal(16, lv.VirtualListSize);
            Assert.Equal(new[] { "00008", "00007", "00006", "00005" }, Enumerable.Range(0, 4).Select(i => lv.Items[i].SubItems[1].Text));
            Assert.Equal("PGM008", lv.Items[0].SubItems[11].Text);
            Assert.Equal("", lv.Items[8].Text);
        }

        [Fact]
        public void LogSavesTabSeparatedTextOnly()
        {
            frmLogViewer f;
            var lv = OpenLog(out f);
            string txt = Path.Combine(m_s.Folder, "JOBLOG.txt"), csv = Path.Combine(m_s.Folder, "JOBLOG.csv");
            // Save writes one header line and then one line per list row, blank rows included,
            // giving 1 + 16 lines. Every line has 29 tab-separated fields.
            Assert.True(f.Save(txt, "\t"));
            string[] lines = File.ReadAllLines(txt, Ebcdic.SaveEncoding);
            Assert.Equal(1 + lv.VirtualListSize, lines.Length);
            Assert.StartsWith("NO.\tﾚｺｰﾄﾞ\tRev.\t区1\t日付\t", lines[0]);
            Assert.Equal(29, lines[0].Split('\t').Length);
            Assert.StartsWith("00001\t00005\t00\t01\t26/12/13 10:05:35\t02\tSTN001\tOPR\tPG\t", lines[1]);
            Assert.Equal(29, lines[1].Split('\t').Length);

            // A .csv path makes Save return false and write nothing, even when a tab separator is
            // given.
            Assert.False(f.Save(csv, "\t"));
            Assert.False(File.Exists(csv));
        }
    }
}

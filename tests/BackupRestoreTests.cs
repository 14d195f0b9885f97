/*
 * Drives the backup and restore dialog and frmMain's automatic backup against a sample disk image
 * in the temp folder, then checks the resulting files, dialog lists and log text. The constructor
 * replaces the shared static settings with a fresh object that points backups and the log into a
 * per-instance temp folder. Tests open the dialog through Open and then call its private handlers
 * by name. Dispose removes the temp folder and the sample image.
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
    /// <summary>File > Open > disk > BKUP, and the automatic backup at start (frmMain.DoAutoBackup).</summary>
    public class BackupRestoreTests : IDisposable
    {
        readonly SampleImage m_s = new SampleImage();
        /// <summary>
        /// A unique folder for each test instance, so no two tests share backup or log files.
        /// </summary>
        readonly string m_bk = Path.Combine(Path.GetTempPath(), "bktest-" + Guid.NewGuid().ToString("N"));

        public BackupRestoreTests() { Register(""); }

        public void Dispose()
        {
            // The folder may not exist if a test wrote nothing, so a failed delete is ignored and
            // m_s.Dispose still runs.
            try { Directory.Delete(m_bk, true); } catch { }
            m_s.Dispose();
        }

        /// <summary>A plain settings object with the sample disk (and more lines), backups and log in the temp folder.</summary>
        void Register(string more)
        {
            // A new static Settings object for each test, so gzip and history values set by one
            // test do not carry over to the next.
            Ebcdic.ThisSettings = new DorreRex.Settings();
            // more adds disk lines after the sample disk's own; the auto-backup theory passes a
            // second disk here.
            Ebcdic.ThisSettings.FenvinixNames = SampleDisk.FenvinixNames(m_s.Folder) + more;
            Ebcdic.ThisSettings.BackupRestorePath = Path.Combine(m_bk, "{3}", "{2}");
            Ebcdic.ThisSettings.BackupRestoreLogPath = Path.Combine(m_bk, "log");
        }

        string Log()
        {
            string dir = Path.Combine(m_bk, "log");
            // Joins every log file, read as Shift-JIS, and gives "" before any log exists, so
            // Contains checks fail instead of throwing.
            return Directory.Exists(dir) ? string.Concat(Directory.GetFiles(dir).Select(f => File.ReadAllText(f, Ebcdic.EncShiftJis))) : "";
        }

        static string BackupFile(string an, string vol)
        {
            // The expected path comes from the same format method and extension the code under
            // test uses, so the tests do not hard-code the folder layout.
            return Path.Combine(DorreRex.Settings.GetBackupRestoreFormat(an), vol + DorreRex.Settings.BackupRestoreExtension);
        }

        static string[] Rows(ListView lv)
        {
            // One string per row with sub-items joined by "|", e.g. "SAMPLE|○".
            return lv.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        static frmBackupRestore Open(FenvinixName an)
        {
            var f = new frmBackupRestore(an);
            f.Show();
            // Handles the messages queued by Show before the test reads the form's lists.
            Application.DoEvents();
            return f;
        }

        [Fact]
        public void DialogMarksTheDiskAndListsItsVolumesAndBlocks()
        {
            using (var f = Open(m_s.Disk))
            {
                var an = Ui.Get<ListView>(f, "lvAnItems");
                Assert.Equal(new[] { "SAMPLE|○" }, Rows(an));
                Assert.True(an.Items[0].Checked);
                Assert.Equal(new[] { "fenvinix000|" + m_s.Folder + "|655,360|71|2,560", "VOL001|" + m_s.Folder + "|655,360|54|2,560" },
                    Rows(Ui.Get<ListView>(f, "lvItems")));
                // SYS@FSDF of fenvinix000: the deleted OLDFILE's 2 sectors at 71 and the rest from 73 are free
                Assert.Equal(new[] { "1|00 データ|0|71", "2|FF 空き|71|2", "3|FF 空き|73|2,487" }, Rows(Ui.Get<ListView>(f, "lvBlockItems")));
            }
        }

        [Fact]
        public void BackupThenRestoreGivesBackTheImage()
        {
            string image = m_s.ImagePath(SampleDisk.DataVolume);
            byte[] before = File.ReadAllBytes(image);
            using (var f = Open(m_s.Disk))
            {
                Ui.Call(f, "btnBackup_Click", null, EventArgs.Empty);
                string bk = BackupFile("SAMPLE", SampleDisk.DataVolume);
                Assert.True(File.Exists(bk));
                Assert.True(File.Exists(BackupFile("SAMPLE", SampleDisk.SystemVolume)));
                Assert.Contains("BACKUP START : SAMPLE", Log());
                Assert.Contains("BACKUP END : SAMPLE", Log());

                // the image is damaged and has grown since
                using (var fs = new FileStream(image, FileMode.Open, FileAccess.Write, FileShare.ReadWrite))
                {
                    // Zeroes 1024 bytes and appends 4096, so the final equality holds only if the
                    // restore rewrites the content and also cuts the file back to its backed-up
                    // length.
                    fs.Position = 256;
                    fs.Write(new byte[1024], 0, 1024);
                    fs.SetLength(fs.Length + 4096);
                }
                // The data volume's item under the first listed disk, restored from the backup
                // just written.
                var bri = Ui.Get<BackupRestoreAnItems>(f, "m_brais")[0].Bris.Single(b => b.Name == SampleDisk.DataVolume);
                f.Restore(bri, bk);
            }
            Assert.Equal(before, File.ReadAllBytes(image));
        }

        [Fact]
        public void SecondBackupKeepsTheOlderOneAndAutoSkipsWithinTheInterval()
        {
            Ebcdic.ThisSettings.IsBackupGzip = false;   // .az: the image as it is
            // With a history of one, the second click is expected to keep the first backup as
            // VOL001.1.az.
            Ebcdic.ThisSettings.BackupRestoreHistoryCount = 1;
            string bk = BackupFile("SAMPLE", SampleDisk.DataVolume);
            using (var f = Open(m_s.Disk))
            {
                Ui.Call(f, "btnBackup_Click", null, EventArgs.Empty);
                Ui.Call(f, "btnBackup_Click", null, EventArgs.Empty);
                Assert.EndsWith("VOL001.az", bk);
                Assert.Equal(File.ReadAllBytes(m_s.ImagePath(SampleDisk.DataVolume)), File.ReadAllBytes(bk));
                Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(bk), "VOL001.1.az")));
                DateTime written = File.GetLastWriteTime(bk);

                // The automatic path (true) right after a manual backup falls inside the interval:
                // it logs a skip, leaves the write time unchanged and makes no further history
                // copy.
                Ui.Call(f, "DoBackup", true);
                Assert.Contains("BACKUP SKIP : VOL001", Log());
                Assert.Equal(written, File.GetLastWriteTime(bk));
                Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(bk), "VOL001.2.az")));
            }
        }

        [Fact]
        public void ProgressPicksTheBlockBeingCopied()
        {
            var vols = new VolumeCollection(m_s.Disk);
            try
            {
                var brbis = new BackupRestoreBlockItems(vols[SampleDisk.SystemVolume]);
                // The system volume has 2560 sectors, of which the first 71 form the data block
                // listed in the dialog test.
                Assert.Equal(2560, brbis.SectorSize);
                Assert.Equal(71, brbis.UsedSectorSize);
                Assert.Equal(1, brbis.GetBrbi(0, true).Number);
                Assert.Equal(3, brbis.GetBrbi(50, true).Number);
                Assert.Equal(1, brbis.GetBrbi(100, false).Number);
                // With no volume there are no blocks, and the lookup gives null instead of
                // throwing.
                Assert.Null(new BackupRestoreBlockItems(null).GetBrbi(50, true));
            }
            finally { vols.CloseAll(); }
        }

        /// <summary>
        /// The first line of the autobackup file, as frmMain reads it at start: {0}/{1} = now -/+ 10 minutes,
        /// {2}/{3} = now + 60/70 minutes, {4}/{5} = now - 1/2 hours (start after end: a window across midnight).
        /// </summary>
        [Theory]
        [InlineData("{0}\t{1}", true)]
        [InlineData("{4}\t{5}", true)]
        [InlineData("{2}\t{3}", false)]
        [InlineData("{0} {1}", false)]
        [InlineData("{0}\t{1}\t{3}", false)]
        [InlineData("{0}\tnoon", false)]
        public void AutoBackupRunsOnlyInsideTheWindowOfTheFile(string line, bool run)
        {
            // frmMain's constructor loads the persisted settings; the test then works on a plain
            // settings object (nothing of the test runner's user.config is changed).
            using (var main = new frmMain())
            {
                Register("FenvinixName.00002\tOTHER\t" + m_s.Folder + "\tu\tpw\tVOL001\r\n");
                DateTime now = DateTime.Now;
                string file = DorreRex.Settings.GetBackupRestoreFormat("autobackup");
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // Each time is written as HH:mm. With now at 12:00, {0}\t{1} gives "11:50\t12:10",
                // which contains now, and {4}\t{5} gives "11:00\t10:00", a window across midnight
                // that also contains now. {2}\t{3} gives "13:00\t13:10", which lies ahead. A space
                // separator, a third field or a non-time such as "noon" must not start a backup.
                File.WriteAllText(file, string.Format(line, new object[] { now.AddMinutes(-10), now.AddMinutes(10), now.AddMinutes(60),
                    now.AddMinutes(70), now.AddHours(-1), now.AddHours(-2) }.Select(t => ((DateTime)t).ToString("HH:mm")).ToArray()) + "\r\n",
                    Ebcdic.EncShiftJis);

                Ui.Call(main, "DoAutoBackup");

                // The flag, both backup files and the start and end log markers all follow the
                // same expected outcome.
                Assert.Equal(run, Ebcdic.ThisSettings.IsAutoBackup);
                Assert.Equal(run, File.Exists(BackupFile("SAMPLE", SampleDisk.SystemVolume)));
                Assert.Equal(run, File.Exists(BackupFile("SAMPLE", SampleDisk.DataVolume)));
                Assert.False(Directory.Exists(DorreRex.Settings.GetBackupRestoreFormat("OTHER")));   // only the first disk
                Assert.Equal(run, Log().Contains("=== AUTO BACKUP START ==="));
                Assert.Equal(run, Log().Contains("=== AUTO BACKUP END ==="));
            }
        }
    }
}

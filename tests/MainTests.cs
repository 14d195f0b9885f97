/*
 * Checks the main window and the options dialog against settings that persist between runs of the
 * test runner. Ebcdic.ThisSettings and FenvinixVolSystem.ThisSystem are process-wide, so each test
 * saves the values it changes and restores them in finally. Every time FenvinixNames is set,
 * FenvinixMsd is set to null. Several tests construct and dispose a frmMain before reading
 * FenvinixVolSystem.ThisSystem or opening frmOption. Tests that write persisted values call
 * Settings.Default.Save in finally, so the stored file keeps the restored values.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DorreRex;
using FenvinixVol2K;
using MsdWriter;
using Xunit;

namespace Tests
{
    /// <summary>The main window and the settings kept across starts (user.config of the test runner).</summary>
    public class MainTests
    {
        [Fact]
        public void OpenMenuListsTheRegisteredDisks()
        {
            using (var s = new SampleImage())
            using (var main = new frmMain())
            {
                string saved = Ebcdic.ThisSettings.FenvinixNames;
                try
                {
                    // The sample's registrations describe one disk, SAMPLE, with the two images
                    // fenvinix000 and VOL001.
                    Ebcdic.ThisSettings.FenvinixNames = SampleDisk.FenvinixNames(s.Folder);
                    Ebcdic.ThisSettings.FenvinixMsd = null;
                    // The drop-down is filled when it opens, so the handler is called directly
                    // before its items are read.
                    Ui.Call(main, "mnuFileOpen_DropDownOpening", main, EventArgs.Empty);
                    var disk = (ToolStripMenuItem)Assert.Single(Ui.Get<ToolStripMenuItem>(main, "mnuFileOpen").DropDownItems.Cast<ToolStripItem>());
                    Assert.Equal("SAMPLE", disk.Text);
                    // A leaf is a menu item that opens something: an entry with a submenu
                    // contributes its children, and any other entry contributes itself. All 11
                    // carry as Tag the whole SAMPLE registration with both images.
                    var leaves = disk.DropDownItems.OfType<ToolStripMenuItem>().SelectMany(i => i.HasDropDownItems ? i.DropDownItems.OfType<ToolStripMenuItem>() : new[] { i });
                    Assert.Equal(11, leaves.Count());
                    Assert.All(leaves, i => Assert.Equal(new[] { "fenvinix000", "VOL001" }, ((FenvinixName)i.Tag).Select(m => m.ImageName)));
                }
                finally
                {
                    Ebcdic.ThisSettings.FenvinixNames = saved;
                    Ebcdic.ThisSettings.FenvinixMsd = null;
                }
            }
        }

        [Fact]
        public void OptionsOkIsThereAfterARestart()
        {
            using (new frmMain()) { }
            string savedNames = Ebcdic.ThisSettings.FenvinixNames;
            bool savedDeleted = Ebcdic.ThisSettings.IsDispDeletedFile;
            try
            {
                using (var opt = new frmOption())
                {
                    opt.Show();
                    var an = new FenvinixName("RESTART");
                    an.Add(new MsdName(an, "/tmp/restart", "u", "pw", "IMG"));
                    // The registration is added to the shared list while the dialog is open, and
                    // the deleted-file option is flipped; OK must persist both.
                    FenvinixVolSystem.ThisSystem.FenvinixMsd.Add(an);
                    Ui.Get<CheckBox>(opt, "chkIsDispDeletedFile").Checked = !savedDeleted;
                    Ui.Get<Button>(opt, "btnOk").PerformClick();
                    Assert.Equal(DialogResult.OK, opt.DialogResult);
                }
                // a restart: the settings are read again from the saved file
                FenvinixVol2K.Properties.Settings.Default.Reload();
                Ebcdic.ThisSettings = new FenvinixVol2K.Settings();
                Assert.Equal(!savedDeleted, Ebcdic.ThisSettings.IsDispDeletedFile);
                Assert.Contains(Ebcdic.ThisSettings.GetFenvinixNames(), a => a.Name == "RESTART" && a[0].ImageName == "IMG");
            }
            finally
            {
                Ebcdic.ThisSettings.IsDispDeletedFile = savedDeleted;
                Ebcdic.ThisSettings.FenvinixNames = savedNames;
                Ebcdic.ThisSettings.FenvinixMsd = null;
                FenvinixVol2K.Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void DeleteKeyRemovesTheSelectedRowOnce()
        {
            using (new frmMain()) { }
            string savedNames = Ebcdic.ThisSettings.FenvinixNames;
            try
            {
                // Four registrations: MYDISK with images IMG0, IMG1 and IMG2, and TEMP with IMG3.
                // Fields are separated by tabs, and each line ends with CRLF.
                Ebcdic.ThisSettings.FenvinixNames = "FenvinixName.00000\tMYDISK\t/tmp\tu\tp\tIMG0\r\n" +
                    "FenvinixName.00001\tMYDISK\t/tmp\tu\tp\tIMG1\r\nFenvinixName.00002\tMYDISK\t/tmp\tu\tp\tIMG2\r\n" +
                    "FenvinixName.00003\tTEMP\t/tmp\tu\tp\tIMG3\r\n";
                Ebcdic.ThisSettings.FenvinixMsd = null;
                using (var opt = new frmOption())
                {
                    opt.Show();
                    // Pending window messages are processed before the grids are touched.
                    Application.DoEvents();
                    var path = Ui.Get<UcMsdPath>(opt, "ucMsdPath1");
                    // the grids' own Delete handling: an image row of MYDISK, then the registration TEMP
                    foreach (var grid in new[] { Ui.Get<DataGridView>(path, "dgvMsdName"), Ui.Get<DataGridView>(path, "dgvFenvinixName") })
                    {
                        grid.ClearSelection();
                        grid.Rows[1].Selected = true;
                        // ProcessDeleteKey is the grid's own non-public Delete handler and returns
                        // true when it handled the key; with one row selected, one row goes in
                        // each grid.
                        Assert.True((bool)Ui.Call(grid, "ProcessDeleteKey", Keys.Delete));
                    }
                    Ui.Get<Button>(opt, "btnOk").PerformClick();
                }
                // IMG1 and TEMP are gone, and the remaining lines are renumbered from 00000, so
                // IMG2 now carries 00001.
                Assert.Equal("FenvinixName.00000\tMYDISK\t/tmp\tu\tp\tIMG0\r\nFenvinixName.00001\tMYDISK\t/tmp\tu\tp\tIMG2\r\n",
                             Ebcdic.ThisSettings.FenvinixNames);
            }
            finally
            {
                Ebcdic.ThisSettings.FenvinixNames = savedNames;
                Ebcdic.ThisSettings.FenvinixMsd = null;
                FenvinixVol2K.Properties.Settings.Default.Save();
            }
        }

        [Fact]
        public void WindowLayoutIsRestoredAtStart()
        {
            var p = FenvinixVol2K.Properties.Settings.Default;
            // The three layout values are kept as objects and restored in finally; this test never
            // calls Save, so only the in-memory values change.
            var saved = new object[] { p.MainWindowLocation, p.MainWindowSize, p.MainWindowState };
            try
            {
                p.MainWindowLocation = new System.Drawing.Point(40, 30);
                p.MainWindowSize = new System.Drawing.Size(800, 600);
                p.MainWindowState = FormWindowState.Normal;
                using (var main = new frmMain())
                {
                    // The window is never shown, so the constructor alone must apply the stored
                    // layout: Bounds is 40, 30, 800 by 600.
                    Assert.Equal(new System.Drawing.Rectangle(40, 30, 800, 600), main.Bounds);
                }
            }
            finally
            {
                p.MainWindowLocation = (System.Drawing.Point)saved[0];
                p.MainWindowSize = (System.Drawing.Size)saved[1];
                p.MainWindowState = (FormWindowState)saved[2];
            }
        }

        [Fact]
        public void CancelDropsTheChangedRegistrations()
        {
            using (new frmMain()) { }
            int count = FenvinixVolSystem.ThisSystem.FenvinixMsd.Count;
            using (var opt = new frmOption())
            {
                opt.Show();
                FenvinixVolSystem.ThisSystem.FenvinixMsd.Add(new FenvinixName("DROPPED"));
                // Closing without OK is a cancel, so the registration added meanwhile must be
                // dropped from the shared list and the count must come back unchanged.
                opt.Close();
            }
            Assert.Equal(count, FenvinixVolSystem.ThisSystem.FenvinixMsd.Count);
        }
    }
}

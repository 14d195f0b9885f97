/*
 * Shows a fixed About dialog and fills its texts at load time from this assembly and from the
 * library assembly that defines DorreRex.Ebcdic.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;

namespace FenvinixVol2K
{
    /// <summary>
    /// バージョン情報
    /// </summary>
    public partial class frmAbout : Form
    {
        public frmAbout()
        {
            InitializeComponent();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            Assembly asm = typeof(frmAbout).Assembly;
            Assembly asmLib = typeof(DorreRex.Ebcdic).Assembly;

            this.Text = CMisc.Title + " のバージョン情報";
            lblTitle.Text = CMisc.Title;
            lblVersion.Text = "バージョン : " + CMisc.GetVersion(asm);
            // In .NET custom formats "/" is the current culture's date separator, so the separator
            // shown follows the culture, and HH gives a 24-hour clock.
            lblBuildDateTime.Text = "ビルド日時 : " + CMisc.GetBuildDateTime(asm).ToString("yyyy/MM/dd HH:mm:ss");
            lblLibrary.Text = "ライブラリ : " + CMisc.GetVersion(asmLib);
            lnkHomePage.Text = CMisc.HomePageLinkUrl;
        }

        private void lnkHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // If starting the process throws, LinkVisited stays unchanged and a warning box
                // shows the error message instead.
                Process.Start(CMisc.HomePageLinkUrl);
                lnkHomePage.LinkVisited = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "ホームページを開けませんでした。\r\n\r\n  " + ex.Message, "バージョン情報", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}

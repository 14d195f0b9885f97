/*
 * Shows each volume of a FenvinixName on its own tab, each holding a UcMsdViewer whose display is
 * built only when its tab is first shown. UpdateMsdView, run from the constructor, creates the
 * empty viewers. It parks each volume's entry array in the viewer's Tag and the Volume in the
 * tab's Tag. CreateViewData later reads both back for the selected tab when the form is shown or
 * the tab changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// ＭＳＤビューワフォームクラス
    /// </summary>
    public partial class frmMsdViewer : Form
    {
        /// <summary>
        /// Stays null with the parameterless constructor, which loads nothing.
        /// </summary>
        private FenvinixName m_an = null;

        public frmMsdViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="an"></param>
        public frmMsdViewer(DorreRex.FenvinixName an)
        {
            InitializeComponent();

            m_an = an;

            UpdateMsdView();
        }

        /// <summary>
        /// ビューワのＵＩを更新する
        /// </summary>
        private void UpdateMsdView()
        {
            FenvinixVolSystem.ThisSystem.SetMessageText("ファイルディレクトリファイルを読み込んでいます...", -1, -1);

            DorreRex.VolumeCollection vc = new DorreRex.VolumeCollection(m_an);
            int count = 0;                      // ファイル数

            // Removes the designer's placeholder tabs before one tab per volume is added.
            this.tbcMsdViewer.TabPages.Clear();

            int nVolumeIndex = 0;
            int nOldPer = -1;
            foreach (DorreRex.Volume vl in vc.Values)
            {
                DorreRex.FileDirectoryBase[] fdbs = vl.GetFileDirectories();

                this.tbcMsdViewer.TabPages.Add(vl.VolumeName, vl.VolumeName);
                TabPage tp = this.tbcMsdViewer.TabPages[vl.VolumeName];

                UcMsdViewer ucMsdViewer = new UcMsdViewer();
                tp.Controls.Add(ucMsdViewer);
                tp.Tag = vl;

                ucMsdViewer.Dock = DockStyle.Fill;
                tp.Padding = new Padding(2, 2, 2, 2);
                // CreateViewData finds the viewer again by this exact name, "ucMsdViewer" plus the
                // volume name, so the two must stay in step.
                ucMsdViewer.Name = "ucMsdViewer" + vl.VolumeName;
                ucMsdViewer.TabIndex = 0;

                ucMsdViewer.OnCurrentViewItemSelected += new UcMsdViewer.CurrentViewItemSelected(DoCurrentViewItemSelected);

                count += fdbs.Length;

                ucMsdViewer.Tag = fdbs;

                // Progress is reported from 0 to under 50 percent, and only when the integer value
                // changes; for 3 volumes that is 0, 16 and 33.
                int per = (nVolumeIndex * 50 / vc.Count);
                if (per != nOldPer)
                {
                    FenvinixVolSystem.ThisSystem.SetMessageText(string.Format("ファイルディレクトリファイルを読み込んでいます ({0}%)...", (object)per), per, -1);
                    nOldPer = per;
                }

                nVolumeIndex++;
            }

            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("{0:#,##0}件のファイルディレクトリを読込みました", count), 1500);
        }

        private void DoCurrentViewItemSelected(object sender, MsdFileViewItem itm)
        {
        }

        private void tbcMsdViewer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CreateViewData();
        }

        private void frmMsdViewer_Load(object sender, EventArgs e)
        {
        }

        private void frmMsdViewer_Shown(object sender, EventArgs e)
        {
            CreateViewData();
        }

        private void CreateViewData()
        {
            if(
                (tbcMsdViewer != null) 
                && 
                (tbcMsdViewer.SelectedTab != null)
                &&
                (tbcMsdViewer.SelectedTab.Controls.Count > 0)
            )
            {
                Volume vl = tbcMsdViewer.SelectedTab.Tag as DorreRex.Volume;
                if(vl != null)
                {
                    UcMsdViewer ucMsdViewer = tbcMsdViewer.SelectedTab.Controls["ucMsdViewer" + vl.VolumeName] as UcMsdViewer;
                    if(ucMsdViewer != null)
                    {
                        // IsViewDataCreated limits the build to once per viewer, so returning to a
                        // tab does not rebuild it.
                        if (!ucMsdViewer.IsViewDataCreated)
                        {
                            ucMsdViewer.CreateViewData(vl, ucMsdViewer.Tag as FileDirectoryBase[]);
                        }                        
                    }
                }
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // While CMisc.IsDoEvents is set, closing is cancelled and base.OnClosing is skipped.
            if (CMisc.IsDoEvents)
            {
                //閉じるのをやめる
                e.Cancel = true;
                return;
            }
            //通常通り閉じる
            base.OnClosing(e);
        }

    }
}

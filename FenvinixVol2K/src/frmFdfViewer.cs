/*
 * Shows the file directory entries of every volume in a FenvinixName in one of two ways. With
 * bTabPageView, each volume gets its own tab holding a UcFdfViewer. Without it, a single
 * UcFdfViewer over all volumes replaces the tab control. The constructor does all the loading and
 * reports progress through FenvinixVolSystem.ThisSystem. Afterwards CurrentFdfViewer finds the
 * viewer now in front, and the public selection, save, copy, refresh and view-setup members
 * forward to it, returning null or false or doing nothing when no viewer is found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// ファイルディレクトリビューワフォームクラス
    /// </summary>
    public partial class frmFdfViewer : Form
    {
        /// <summary>
        /// Builds only the designer layout; no volume is loaded, so the form shows the two
        /// placeholder tabs.
        /// </summary>
        public frmFdfViewer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="an"></param>
        /// <param name="bTabPageView"></param>
        public frmFdfViewer(DorreRex.FenvinixName an, bool bTabPageView) : this()
        {
            // count totals the entries across all volumes for the final message; nOldPer starts at
            // -1 so the first computed percentage, 0, differs from it and is reported.
            int count = 0;
            int nVolumeIndex = 0;
            int nOldPer = -1;

            FenvinixVolSystem.ThisSystem.SetMessageText("ファイルディレクトリファイルを読み込んでいます...", -1, -1);

            DorreRex.VolumeCollection vc =  new DorreRex.VolumeCollection(an);

            // The tab branch first clears the designer's placeholder pages tabPage1 and tabPage2,
            // so only volume tabs remain.
            if (bTabPageView)
            {
                // TabPage表示 (複数ボリューム用)
                tbcFdfViewer.TabPages.Clear();

                foreach (DorreRex.Volume vl in vc.Values)
                {
                    DorreRex.FileDirectoryBase[] fdbs = vl.GetFileDirectories();

                    // The volume name serves as both key and caption, and the next line looks the
                    // new page up by that key.
                    tbcFdfViewer.TabPages.Add(vl.VolumeName, vl.VolumeName);
                    TabPage tp = tbcFdfViewer.TabPages[vl.VolumeName];

                    UcFdfViewer ucFdfViewer = new UcFdfViewer(fdbs);
                    tp.Controls.Add(ucFdfViewer);
                    // The page's Tag keeps the Volume for CreateViewData to read back when the tab
                    // is selected.
                    tp.Tag = vl;

                    ucFdfViewer.Dock = DockStyle.Fill;
                    tp.Padding = new Padding(2, 2, 2, 2);
                    ucFdfViewer.Name = "ucFdfViewer" + vl.VolumeName;
                    ucFdfViewer.TabIndex = 0;

                    count += fdbs.Length;

                    // The viewer's Tag holds the same array it was built from; in the merged
                    // branch it holds the List instead.
                    ucFdfViewer.Tag = fdbs;

                    // TabPage の Text に件数表示をする
                    if (DorreRex.Ebcdic.ThisSettings.IsTabFdfCountDisp)
                    {
                        // With the setting on, a volume SYS1 with 12345 entries is captioned "SYS1
                        // (12,345件)".
                        tp.Text = string.Format("{0} ({1:#,##0}件)", vl.VolumeName, fdbs.Length);
                    }

                    // Progress covers only 0 to under 50 percent: with 4 volumes the values are 0,
                    // 12, 25 and 37 (integer division of 0, 50, 100 and 150 by 4). The message is
                    // resent only when the value changes.
                    int per = (nVolumeIndex * 50 / vc.Count);
                    if (per != nOldPer)
                    {
                        FenvinixVolSystem.ThisSystem.SetMessageText(string.Format("ファイルディレクトリファイルを読み込んでいます ({0}%)...", (object)per), per, -1);
                        nOldPer = per;
                    }

                    nVolumeIndex++;
                }
            }
            else
            {
                // The designer adds the tab control to this form's Controls, so its parent is the
                // form, and clearing it removes the tab control and leaves the form empty for the
                // single merged viewer.
                Control ctr = tbcFdfViewer.Parent;
                ctr.Controls.Clear();

                List<FileDirectoryBase> lstAll = new List<FileDirectoryBase>();

                foreach (DorreRex.Volume vl in vc.Values)
                {
                    lstAll.AddRange(vl.GetFileDirectories());

                    int per = (nVolumeIndex * 50 / vc.Count);
                    if (per != nOldPer)
                    {
                        FenvinixVolSystem.ThisSystem.SetMessageText(string.Format("ファイルディレクトリファイルを読み込んでいます ({0}%)...", (object)per), per, -1);
                        nOldPer = per;
                    }

                    nVolumeIndex++;
                }

                // The viewer goes straight onto the form; CurrentFdfViewer then finds it through
                // this.Controls[0], since the detached tab control's pages hold no controls.
                UcFdfViewer ucFdfViewer = new UcFdfViewer(lstAll.ToArray());

                ctr.Controls.Add(ucFdfViewer);

                ucFdfViewer.Dock = DockStyle.Fill;
                ctr.Padding = new Padding(2, 2, 2, 2);
                ucFdfViewer.Name = "ucFdfViewer1";
                ucFdfViewer.TabIndex = 0;

                count += lstAll.Count;

                ucFdfViewer.Tag = lstAll;
            }


            FenvinixVolSystem.ThisSystem.SetMessageTextAutoClear(string.Format("{0:#,##0}件のファイルディレクトリを読込みました", count), 1500);
        }

        /// <summary>
        /// 現在選択されているファイルディレクトリオブジェクトを検索する
        /// </summary>
        public FileDirectoryBase SelectedFileDirectoryBaseItem
        {
            get
            {
                UcFdfViewer ucFV = CurrentFdfViewer;

                if (ucFV != null)
                {
                    return ucFV.SelectedFileDirectoryBaseItem;
                }
                 
                return null;
            }
        }

        /// <summary>
        /// リストで選択されているアイテムが存在するか
        /// </summary>
        public bool IsItemSelected
        {
            get
            {
                UcFdfViewer ucFV = CurrentFdfViewer;
                return (ucFV != null) && ucFV.IsItemSelected;
            }
        }

        /// <summary>
        /// 表示モード変更後（MsdPanel表示⇔リスト表示）の設定
        /// </summary>
        public void SetupView()
        {
            UcFdfViewer ucFV = CurrentFdfViewer;
            if (ucFV != null)
            {
                ucFV.SetupView();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // While CMisc.IsDoEvents is set, closing is refused by cancelling, and base.OnClosing
            // is skipped so the Closing event is not raised.
            if (CMisc.IsDoEvents)
            {
                //閉じるのをやめる
                e.Cancel = true;
                return;
            }
            //通常通り閉じる
            base.OnClosing(e);
        }

        private void DoCurrentViewItemSelected(object sender, MsdFileViewItem itm)
        {
        }

        private void tbcFdfViewer_SelectedIndexChanged(object sender, EventArgs e)
        {
            CreateViewData();
        }

        private void frmFdfViewer_Load(object sender, EventArgs e)
        {
        }

        private void frmFdfViewer_Shown(object sender, EventArgs e)
        {
            CreateViewData();
        }

        /// <summary>
        /// 現在表示されている UcFdfViewer オブジェクトを返す
        /// </summary>
        private UcFdfViewer CurrentFdfViewer
        {
            get
            {
                UcFdfViewer rtnUcFV = null;

                // A selected tab page that holds a control wins. Otherwise the form's first
                // control is tried, which covers the merged view. In the tab view that first
                // control is the tab control, so the as-cast yields null.
                TabPage tp = tbcFdfViewer.SelectedTab;

                if ((tp != null) && (tp.Controls.Count > 0))
                {
                    rtnUcFV = tp.Controls[0] as UcFdfViewer;
                }
                else if (this.Controls.Count > 0)
                {
                    rtnUcFV = this.Controls[0] as UcFdfViewer;
                }

                return rtnUcFV;
            }
        }

        /// <summary>
        /// 保存可能か
        /// </summary>
        public bool CanSave
        {
            get
            {
                UcFdfViewer ucFV = CurrentFdfViewer;
                return (ucFV == null) ? false : ucFV.CanSave;
            }
        }

        /// <summary>
        /// 保存する
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            UcFdfViewer ucFV = CurrentFdfViewer;
            return (ucFV == null) ? false : ucFV.Save();
        }

        /// <summary>
        /// コピーする
        /// </summary>
        /// <returns></returns>
        public bool Copy()
        {
            UcFdfViewer ucFV = CurrentFdfViewer;
            return (ucFV == null) ? false : ucFV.Copy();
        }

        /// <summary>
        /// 画面データを更新する
        /// </summary>
        public void RefreshView()
        {
            UcFdfViewer ucFV = CurrentFdfViewer;
            if (ucFV == null)
            {
                return;
            }

            // Location, size and window state are captured before hiding so they can be put back
            // afterwards.
            Point pt = this.Location;
            Size size = this.Size;
            FormWindowState wfs = this.WindowState;

            // The finally block shows the form again and restores the captured bounds and window
            // state even when UpdateFdfView throws, then calls SetupView on the same viewer.
            this.Visible = false;
            try
            {
                ucFV.UpdateFdfView();
            }
            finally
            {
                this.Visible = true;
                this.Location = pt;
                this.Size = size;
                this.WindowState = wfs;
                ucFV.SetupView();
            }
        }

        private void CreateViewData()
        {
            if (
                (tbcFdfViewer != null)
                &&
                (tbcFdfViewer.SelectedTab != null)
                &&
                (tbcFdfViewer.SelectedTab.Controls.Count > 0)
            )
            {
                Volume vl = tbcFdfViewer.SelectedTab.Tag as DorreRex.Volume;
            }
        }

    }
}

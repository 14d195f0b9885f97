/*
 * Hosts one hex-dump control and mirrors its title, save ability and save action. Each constructor
 * builds the controls, optionally passes a volume or one of three directory kinds to the control's
 * Init, and then wires onUpdateView so the caption follows the control's Title. Save asks for a
 * file name and hands it, with a tab separator, to the control. Closing is refused while
 * CMisc.IsDoEvents is true.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// QP ビューワーフォーム
    /// </summary>
    public partial class frmDumpViewer : Form
    {
        public frmDumpViewer()
        {
            InitializeComponent();

            // Without arguments the control gets no Init call; only the caption callback is wired.
            this.ucHexDump1.OnUpdateView = new System.EventHandler(onUpdateView);
        }

        /// <summary>
        /// ボリューム全体をビューワーで開く
        /// </summary>
        public frmDumpViewer(Volume vol, int nRowByteCount)
        {
            InitializeComponent();

            // Init has to come after InitializeComponent, which creates ucHexDump1. The callback
            // is wired after Init, and the Load handler sets the first caption.
            this.ucHexDump1.Init(vol, nRowByteCount);

            this.ucHexDump1.OnUpdateView = new System.EventHandler(onUpdateView);
        }

        /// <summary>
        /// ファイルディレクトリをビューワーで開く
        /// </summary>
        public frmDumpViewer(FileDirectory fd, int nRowByteCount)
        {
            InitializeComponent();

            this.ucHexDump1.Init(fd, nRowByteCount);

            this.ucHexDump1.OnUpdateView = new System.EventHandler(onUpdateView);
        }

        public frmDumpViewer(FileDirectoryP fd)
        {
            InitializeComponent();
            this.ucHexDump1.Init(fd);
            this.ucHexDump1.OnUpdateView = new System.EventHandler(onUpdateView);
        }

        public frmDumpViewer(FileDirectoryI fd)
        {
            InitializeComponent();
            this.ucHexDump1.Init(fd);
            this.ucHexDump1.OnUpdateView = new System.EventHandler(onUpdateView);
        }



        /// <summary>
        /// The control calls this when its view changes, so the caption keeps showing the current
        /// Title.
        /// </summary>
        private void onUpdateView(object sender, EventArgs e)
        {
            this.Text = ucHexDump1.Title;
        }

        private void frmQpViewer_Load(object sender, EventArgs e)
        {
            this.Text = ucHexDump1.Title;
        }

        public bool CanSave
        {
            get
            {
                return ucHexDump1.CanSave;
            }
        }

        /// <summary>
        /// 保存を実行
        /// </summary>
        public void Save()
        {
            // Clearing the name means the dialog never suggests the previous file.
            saveFileDialog1.FileName = "";
            saveFileDialog1.Filter = "Text files (*.txt)|*.txt|Binary files (*.bin)|*.bin|All files (*.*)|*.*";
            //保存の実行
            if (this.saveFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                string fn = this.saveFileDialog1.FileName;
                //拡張子が未指定なら自動で付ける
                if (System.IO.Path.GetExtension(fn).Trim().Length == 0)
                {
                    // FilterIndex is 1-based, so "dump" becomes "dump.bin" under filter 2. Under
                    // "All files" (3) no extension is added.
                    switch (this.saveFileDialog1.FilterIndex)
                    {
                        case 1: //Text
                            fn += ".txt";
                            break;
                        case 2: //Binary
                            fn += ".bin";
                            break;
                    }
                }

                //保存を実行！
                ucHexDump1.Save(fn, "\t");
            }
        }

        /// <summary>
        /// While CMisc.IsDoEvents is true the close is cancelled and base.OnClosing is skipped.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if 
                (CMisc.IsDoEvents) e.Cancel = true;
            else
                base.OnClosing(e);
        }
    }
}

namespace FenvinixVol2K
{
    partial class frmDumpViewer
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDumpViewer));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.ucHexDump1 = new FenvinixVol2K.UcHexDump();
            this.SuspendLayout();
            // 
            // ucHexDump1
            // 
            this.ucHexDump1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // Mono は WindowsDefaultBounds の大きさを Anchor の基準にしてしまうので、Padding の内側いっぱいに置く
            this.ucHexDump1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucHexDump1.DumpViewerCode = 'E';
            this.ucHexDump1.Location = new System.Drawing.Point(2, 2);
            this.ucHexDump1.Name = "ucHexDump1";
            this.ucHexDump1.Size = new System.Drawing.Size(788, 562);
            this.ucHexDump1.TabIndex = 11;
            // 
            // frmDumpViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.ucHexDump1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDumpViewer";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "frmQpViewer";
            this.Load += new System.EventHandler(this.frmQpViewer_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private FenvinixVol2K.UcHexDump ucHexDump1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

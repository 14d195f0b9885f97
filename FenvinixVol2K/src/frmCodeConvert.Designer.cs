namespace FenvinixVol2K
{
    partial class frmCodeConvert
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvCode = new System.Windows.Forms.DataGridView();
            this.lblInfo = new System.Windows.Forms.Label();
            this.lblLegend = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.lblEbcdic = new System.Windows.Forms.Label();
            this.txtEbcdic = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCode)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCode
            // 
            this.dgvCode.AllowUserToAddRows = false;
            this.dgvCode.AllowUserToDeleteRows = false;
            this.dgvCode.AllowUserToResizeColumns = false;
            this.dgvCode.AllowUserToResizeRows = false;
            this.dgvCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCode.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCode.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCode.Location = new System.Drawing.Point(8, 8);
            this.dgvCode.MultiSelect = false;
            this.dgvCode.Name = "dgvCode";
            this.dgvCode.ReadOnly = true;
            this.dgvCode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCode.RowTemplate.Height = 24;
            this.dgvCode.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgvCode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCode.ShowCellToolTips = false;
            this.dgvCode.Size = new System.Drawing.Size(632, 412);
            this.dgvCode.TabIndex = 0;
            this.dgvCode.CurrentCellChanged += new System.EventHandler(this.dgvCode_CurrentCellChanged);
            this.dgvCode.Resize += new System.EventHandler(this.dgvCode_Resize);
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInfo.Location = new System.Drawing.Point(8, 448);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(632, 20);
            this.lblInfo.TabIndex = 2;
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLegend
            // 
            this.lblLegend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLegend.Location = new System.Drawing.Point(8, 426);
            this.lblLegend.Name = "lblLegend";
            this.lblLegend.Size = new System.Drawing.Size(632, 18);
            this.lblLegend.TabIndex = 1;
            this.lblLegend.Text = "行:上位4ビット、列:下位4ビット。色付きのコードは漢字の1バイト目、(xx) は制御コード (JIS)、空欄は対応なし。";
            this.lblLegend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblText
            // 
            this.lblText.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(8, 481);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(29, 12);
            this.lblText.TabIndex = 3;
            this.lblText.Text = "文字";
            // 
            // txtText
            // 
            this.txtText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtText.Location = new System.Drawing.Point(112, 478);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(528, 19);
            this.txtText.TabIndex = 4;
            this.txtText.TextChanged += new System.EventHandler(this.txtText_TextChanged);
            // 
            // lblEbcdic
            // 
            this.lblEbcdic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEbcdic.AutoSize = true;
            this.lblEbcdic.Location = new System.Drawing.Point(8, 506);
            this.lblEbcdic.Name = "lblEbcdic";
            this.lblEbcdic.Size = new System.Drawing.Size(95, 12);
            this.lblEbcdic.TabIndex = 5;
            this.lblEbcdic.Text = "EBCDIC (16進)";
            // 
            // txtEbcdic
            // 
            this.txtEbcdic.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEbcdic.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEbcdic.Location = new System.Drawing.Point(112, 503);
            this.txtEbcdic.Name = "txtEbcdic";
            this.txtEbcdic.Size = new System.Drawing.Size(528, 19);
            this.txtEbcdic.TabIndex = 6;
            this.txtEbcdic.TextChanged += new System.EventHandler(this.txtEbcdic_TextChanged);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(565, 532);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmCodeConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(648, 563);
            this.Controls.Add(this.dgvCode);
            this.Controls.Add(this.lblLegend);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.lblEbcdic);
            this.Controls.Add(this.txtEbcdic);
            this.Controls.Add(this.btnClose);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(480, 400);
            this.Name = "frmCodeConvert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "コード変換表 (EBCDIC)";
            this.Load += new System.EventHandler(this.frmCodeConvert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvCode;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Label lblLegend;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Label lblEbcdic;
        private System.Windows.Forms.TextBox txtEbcdic;
        private System.Windows.Forms.Button btnClose;
    }
}

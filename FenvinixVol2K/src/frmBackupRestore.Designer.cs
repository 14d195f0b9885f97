namespace FenvinixVol2K
{
    partial class frmBackupRestore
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblAnItems = new System.Windows.Forms.Label();
            this.lvAnItems = new System.Windows.Forms.ListView();
            this.chAnName = new System.Windows.Forms.ColumnHeader();
            this.chAnPing = new System.Windows.Forms.ColumnHeader();
            this.lblItems = new System.Windows.Forms.Label();
            this.lvItems = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.chPath = new System.Windows.Forms.ColumnHeader();
            this.chSize = new System.Windows.Forms.ColumnHeader();
            this.chUsedSectorCount = new System.Windows.Forms.ColumnHeader();
            this.chSectorCount = new System.Windows.Forms.ColumnHeader();
            this.lblBlockItems = new System.Windows.Forms.Label();
            this.lvBlockItems = new System.Windows.Forms.ListView();
            this.chNumber = new System.Windows.Forms.ColumnHeader();
            this.chFlag = new System.Windows.Forms.ColumnHeader();
            this.chAddress = new System.Windows.Forms.ColumnHeader();
            this.chBlockSize = new System.Windows.Forms.ColumnHeader();
            this.lblPath = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnBackup = new System.Windows.Forms.Button();
            this.btnRestore = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // lblAnItems
            // 
            this.lblAnItems.AutoSize = true;
            this.lblAnItems.Location = new System.Drawing.Point(12, 9);
            this.lblAnItems.Name = "lblAnItems";
            this.lblAnItems.Size = new System.Drawing.Size(41, 12);
            this.lblAnItems.TabIndex = 0;
            this.lblAnItems.Text = "登録名";
            // 
            // lvAnItems
            // 
            this.lvAnItems.CheckBoxes = true;
            this.lvAnItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chAnName,
            this.chAnPing});
            this.lvAnItems.FullRowSelect = true;
            this.lvAnItems.HideSelection = false;
            this.lvAnItems.Location = new System.Drawing.Point(12, 24);
            this.lvAnItems.MultiSelect = false;
            this.lvAnItems.Name = "lvAnItems";
            this.lvAnItems.Size = new System.Drawing.Size(200, 200);
            this.lvAnItems.TabIndex = 1;
            this.lvAnItems.UseCompatibleStateImageBehavior = false;
            this.lvAnItems.View = System.Windows.Forms.View.Details;
            this.lvAnItems.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvAnItems_ItemChecked);
            this.lvAnItems.SelectedIndexChanged += new System.EventHandler(this.lvAnItems_SelectedIndexChanged);
            // 
            // chAnName
            // 
            this.chAnName.Text = "登録名";
            this.chAnName.Width = 120;
            // 
            // chAnPing
            // 
            this.chAnPing.Text = "接続";
            this.chAnPing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.chAnPing.Width = 50;
            // 
            // lblItems
            // 
            this.lblItems.AutoSize = true;
            this.lblItems.Location = new System.Drawing.Point(218, 9);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(53, 12);
            this.lblItems.TabIndex = 2;
            this.lblItems.Text = "ボリューム";
            // 
            // lvItems
            // 
            this.lvItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvItems.CheckBoxes = true;
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName,
            this.chPath,
            this.chSize,
            this.chUsedSectorCount,
            this.chSectorCount});
            this.lvItems.FullRowSelect = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(218, 24);
            this.lvItems.MultiSelect = false;
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(530, 200);
            this.lvItems.TabIndex = 3;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            this.lvItems.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvItems_ItemChecked);
            this.lvItems.SelectedIndexChanged += new System.EventHandler(this.lvItems_SelectedIndexChanged);
            // 
            // chName
            // 
            this.chName.Text = "ボリューム名";
            this.chName.Width = 100;
            // 
            // chPath
            // 
            this.chPath.Text = "フォルダ";
            this.chPath.Width = 160;
            // 
            // chSize
            // 
            this.chSize.Text = "サイズ";
            this.chSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSize.Width = 100;
            // 
            // chUsedSectorCount
            // 
            this.chUsedSectorCount.Text = "使用セクタ数";
            this.chUsedSectorCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chUsedSectorCount.Width = 80;
            // 
            // chSectorCount
            // 
            this.chSectorCount.Text = "全セクタ数";
            this.chSectorCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chSectorCount.Width = 80;
            // 
            // lblBlockItems
            // 
            this.lblBlockItems.AutoSize = true;
            this.lblBlockItems.Location = new System.Drawing.Point(12, 232);
            this.lblBlockItems.Name = "lblBlockItems";
            this.lblBlockItems.Size = new System.Drawing.Size(41, 12);
            this.lblBlockItems.TabIndex = 4;
            this.lblBlockItems.Text = "ブロック";
            // 
            // lvBlockItems
            // 
            this.lvBlockItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lvBlockItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chNumber,
            this.chFlag,
            this.chAddress,
            this.chBlockSize});
            this.lvBlockItems.FullRowSelect = true;
            this.lvBlockItems.HideSelection = false;
            this.lvBlockItems.Location = new System.Drawing.Point(12, 247);
            this.lvBlockItems.MultiSelect = false;
            this.lvBlockItems.Name = "lvBlockItems";
            this.lvBlockItems.Size = new System.Drawing.Size(736, 180);
            this.lvBlockItems.TabIndex = 5;
            this.lvBlockItems.UseCompatibleStateImageBehavior = false;
            this.lvBlockItems.View = System.Windows.Forms.View.Details;
            // 
            // chNumber
            // 
            this.chNumber.Text = "NO.";
            this.chNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chNumber.Width = 50;
            // 
            // chFlag
            // 
            this.chFlag.Text = "フラグ";
            this.chFlag.Width = 80;
            // 
            // chAddress
            // 
            this.chAddress.Text = "アドレス";
            this.chAddress.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chAddress.Width = 100;
            // 
            // chBlockSize
            // 
            this.chBlockSize.Text = "サイズ";
            this.chBlockSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.chBlockSize.Width = 100;
            // 
            // lblPath
            // 
            this.lblPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPath.AutoEllipsis = true;
            this.lblPath.Location = new System.Drawing.Point(12, 434);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(736, 14);
            this.lblPath.TabIndex = 6;
            this.lblPath.Text = "保存先：";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(12, 452);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(736, 16);
            this.progressBar1.TabIndex = 7;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMessage.AutoEllipsis = true;
            this.lblMessage.Location = new System.Drawing.Point(12, 480);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(490, 30);
            this.lblMessage.TabIndex = 8;
            // 
            // btnBackup
            // 
            this.btnBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBackup.Location = new System.Drawing.Point(511, 485);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new System.Drawing.Size(75, 23);
            this.btnBackup.TabIndex = 9;
            this.btnBackup.Text = "バックアップ";
            this.btnBackup.UseVisualStyleBackColor = true;
            this.btnBackup.Click += new System.EventHandler(this.btnBackup_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRestore.Location = new System.Drawing.Point(592, 485);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(75, 23);
            this.btnRestore.TabIndex = 10;
            this.btnRestore.Text = "リストア...";
            this.btnRestore.UseVisualStyleBackColor = true;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(673, 485);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // frmBackupRestore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.lvBlockItems);
            this.Controls.Add(this.lblBlockItems);
            this.Controls.Add(this.lvItems);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.lvAnItems);
            this.Controls.Add(this.lblAnItems);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 400);
            this.Name = "frmBackupRestore";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バックアップ／リストア";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBackupRestore_FormClosed);
            this.Load += new System.EventHandler(this.frmBackupRestore_Load);
            this.Shown += new System.EventHandler(this.frmBackupRestore_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAnItems;
        private System.Windows.Forms.ListView lvAnItems;
        private System.Windows.Forms.ColumnHeader chAnName;
        private System.Windows.Forms.ColumnHeader chAnPing;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.ColumnHeader chPath;
        private System.Windows.Forms.ColumnHeader chSize;
        private System.Windows.Forms.ColumnHeader chUsedSectorCount;
        private System.Windows.Forms.ColumnHeader chSectorCount;
        private System.Windows.Forms.Label lblBlockItems;
        private System.Windows.Forms.ListView lvBlockItems;
        private System.Windows.Forms.ColumnHeader chNumber;
        private System.Windows.Forms.ColumnHeader chFlag;
        private System.Windows.Forms.ColumnHeader chAddress;
        private System.Windows.Forms.ColumnHeader chBlockSize;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnBackup;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}

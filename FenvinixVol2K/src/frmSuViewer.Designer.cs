namespace FenvinixVol2K
{
    partial class frmSuViewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSuViewer));
            this.tbcSu = new System.Windows.Forms.TabControl();
            this.tbpSuList = new System.Windows.Forms.TabPage();
            this.lvSu = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbListCopySu = new FenvinixVol2K.UcFileIdSelectComboBox();
            this.cmbSu = new FenvinixVol2K.UcFileIdSelectComboBox();
            this.chkListCopySuID = new System.Windows.Forms.CheckBox();
            this.chkSuSaveSelect = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbpSuText = new System.Windows.Forms.TabPage();
            this.txtSu = new System.Windows.Forms.RichTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSuName = new System.Windows.Forms.Label();
            this.lblStepCount = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMemberTitle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblMemberName = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSectorCount = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tbcSu.SuspendLayout();
            this.tbpSuList.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbpSuText.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbcSu
            // 
            this.tbcSu.Controls.Add(this.tbpSuList);
            this.tbcSu.Controls.Add(this.tbpSuText);
            this.tbcSu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcSu.Location = new System.Drawing.Point(2, 2);
            this.tbcSu.Name = "tbcSu";
            this.tbcSu.SelectedIndex = 0;
            this.tbcSu.Size = new System.Drawing.Size(1069, 562);
            this.tbcSu.TabIndex = 0;
            this.tbcSu.SelectedIndexChanged += new System.EventHandler(this.tbcSu_SelectedIndexChanged);
            // 
            // tbpSuList
            // 
            this.tbpSuList.Controls.Add(this.lvSu);
            this.tbpSuList.Controls.Add(this.panel1);
            this.tbpSuList.Location = new System.Drawing.Point(4, 22);
            this.tbpSuList.Name = "tbpSuList";
            this.tbpSuList.Padding = new System.Windows.Forms.Padding(2);
            this.tbpSuList.Size = new System.Drawing.Size(1061, 536);
            this.tbpSuList.TabIndex = 0;
            this.tbpSuList.Text = "メンバーリスト";
            this.tbpSuList.UseVisualStyleBackColor = true;
            // 
            // lvSu
            // 
            this.lvSu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSu.Location = new System.Drawing.Point(2, 25);
            this.lvSu.Name = "lvSu";
            this.lvSu.Size = new System.Drawing.Size(1057, 509);
            this.lvSu.TabIndex = 1;
            this.lvSu.UseCompatibleStateImageBehavior = false;
            this.lvSu.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSu_ColumnClick);
            this.lvSu.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvSu_ItemChecked);
            this.lvSu.SelectedIndexChanged += new System.EventHandler(this.lvSu_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbListCopySu);
            this.panel1.Controls.Add(this.cmbSu);
            this.panel1.Controls.Add(this.chkListCopySuID);
            this.panel1.Controls.Add(this.chkSuSaveSelect);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1057, 23);
            this.panel1.TabIndex = 0;
            // 
            // cmbListCopySu
            // 
            this.cmbListCopySu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbListCopySu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbListCopySu.FormattingEnabled = true;
            this.cmbListCopySu.Location = new System.Drawing.Point(449, 0);
            this.cmbListCopySu.MaxDropDownItems = 40;
            this.cmbListCopySu.Name = "cmbListCopySu";
            this.cmbListCopySu.Size = new System.Drawing.Size(25, 20);
            this.cmbListCopySu.TabIndex = 5;
            this.cmbListCopySu.Visible = false;
            // 
            // cmbSu
            // 
            this.cmbSu.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSu.FormattingEnabled = true;
            this.cmbSu.Location = new System.Drawing.Point(118, 0);
            this.cmbSu.MaxDropDownItems = 40;
            this.cmbSu.Name = "cmbSu";
            this.cmbSu.Size = new System.Drawing.Size(25, 20);
            this.cmbSu.TabIndex = 5;
            this.cmbSu.SelectedIndexChanged += new System.EventHandler(this.cmbSu_SelectedIndexChanged);
            // 
            // chkListCopySuID
            // 
            this.chkListCopySuID.AutoSize = true;
            this.chkListCopySuID.Location = new System.Drawing.Point(344, 2);
            this.chkListCopySuID.Name = "chkListCopySuID";
            this.chkListCopySuID.Size = new System.Drawing.Size(99, 16);
            this.chkListCopySuID.TabIndex = 3;
            this.chkListCopySuID.Text = "COPYファイルID";
            this.chkListCopySuID.UseVisualStyleBackColor = true;
            this.chkListCopySuID.CheckedChanged += new System.EventHandler(this.chkListCopySuID_CheckedChanged);
            // 
            // chkSuSaveSelect
            // 
            this.chkSuSaveSelect.AutoSize = true;
            this.chkSuSaveSelect.Location = new System.Drawing.Point(8, 2);
            this.chkSuSaveSelect.Name = "chkSuSaveSelect";
            this.chkSuSaveSelect.Size = new System.Drawing.Size(48, 16);
            this.chkSuSaveSelect.TabIndex = 0;
            this.chkSuSaveSelect.Text = "選択";
            this.chkSuSaveSelect.UseVisualStyleBackColor = true;
            this.chkSuSaveSelect.CheckedChanged += new System.EventHandler(this.chkSuSaveSelect_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(62, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "ファイルID";
            // 
            // tbpSuText
            // 
            this.tbpSuText.Controls.Add(this.txtSu);
            this.tbpSuText.Controls.Add(this.panel2);
            this.tbpSuText.Location = new System.Drawing.Point(4, 22);
            this.tbpSuText.Name = "tbpSuText";
            this.tbpSuText.Padding = new System.Windows.Forms.Padding(2);
            this.tbpSuText.Size = new System.Drawing.Size(1061, 536);
            this.tbpSuText.TabIndex = 1;
            this.tbpSuText.Text = "テキスト";
            this.tbpSuText.UseVisualStyleBackColor = true;
            // 
            // txtSu
            // 
            this.txtSu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSu.Font = new System.Drawing.Font("ＭＳ 明朝", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtSu.Location = new System.Drawing.Point(2, 24);
            this.txtSu.Name = "txtSu";
            this.txtSu.Size = new System.Drawing.Size(1057, 510);
            this.txtSu.TabIndex = 10;
            this.txtSu.Text = "";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblSuName);
            this.panel2.Controls.Add(this.lblStepCount);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblMemberTitle);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblMemberName);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblSectorCount);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1057, 22);
            this.panel2.TabIndex = 11;
            // 
            // lblSuName
            // 
            this.lblSuName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSuName.Location = new System.Drawing.Point(3, 0);
            this.lblSuName.Name = "lblSuName";
            this.lblSuName.Size = new System.Drawing.Size(168, 18);
            this.lblSuName.TabIndex = 0;
            this.lblSuName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStepCount
            // 
            this.lblStepCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblStepCount.Location = new System.Drawing.Point(577, 0);
            this.lblStepCount.Name = "lblStepCount";
            this.lblStepCount.Size = new System.Drawing.Size(74, 18);
            this.lblStepCount.TabIndex = 6;
            this.lblStepCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(657, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 12);
            this.label2.TabIndex = 7;
            this.label2.Text = "セクタ数";
            // 
            // lblMemberTitle
            // 
            this.lblMemberTitle.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMemberTitle.Location = new System.Drawing.Point(328, 0);
            this.lblMemberTitle.Name = "lblMemberTitle";
            this.lblMemberTitle.Size = new System.Drawing.Size(186, 18);
            this.lblMemberTitle.TabIndex = 4;
            this.lblMemberTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "名前";
            // 
            // lblMemberName
            // 
            this.lblMemberName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMemberName.Location = new System.Drawing.Point(212, 0);
            this.lblMemberName.Name = "lblMemberName";
            this.lblMemberName.Size = new System.Drawing.Size(64, 18);
            this.lblMemberName.TabIndex = 2;
            this.lblMemberName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(282, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 12);
            this.label6.TabIndex = 3;
            this.label6.Text = "タイトル";
            // 
            // lblSectorCount
            // 
            this.lblSectorCount.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSectorCount.Location = new System.Drawing.Point(706, 0);
            this.lblSectorCount.Name = "lblSectorCount";
            this.lblSectorCount.Size = new System.Drawing.Size(74, 18);
            this.lblSectorCount.TabIndex = 8;
            this.lblSectorCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(520, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(51, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "ステップ数";
            // 
            // frmSuViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 566);
            this.Controls.Add(this.tbcSu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSuViewer";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "SourceUnitViewer";
            this.Load += new System.EventHandler(this.frmSuViewer_Load);
            this.tbcSu.ResumeLayout(false);
            this.tbpSuList.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbpSuText.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tbcSu;
        private System.Windows.Forms.TabPage tbpSuList;
        private System.Windows.Forms.TabPage tbpSuText;
        private System.Windows.Forms.ListView lvSu;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RichTextBox txtSu;
        private System.Windows.Forms.Label lblStepCount;
        private System.Windows.Forms.Label lblMemberName;
        private System.Windows.Forms.Label lblSectorCount;
        private System.Windows.Forms.Label lblSuName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMemberTitle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkSuSaveSelect;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox chkListCopySuID;
        private UcFileIdSelectComboBox cmbSu;
        private UcFileIdSelectComboBox cmbListCopySu;
    }
}

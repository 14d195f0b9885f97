namespace FenvinixVol2K
{
  partial class frmSplCnv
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSplCnv));
      this.lblOutputFile = new System.Windows.Forms.Label();
      this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
      this.lblInputFile = new System.Windows.Forms.Label();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.cboOutputFile = new System.Windows.Forms.ComboBox();
      this.cboInputFile = new System.Windows.Forms.ComboBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOutputFile = new System.Windows.Forms.Button();
      this.btnInputFile = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lblOutputFile
      // 
      this.lblOutputFile.AutoSize = true;
      this.lblOutputFile.Location = new System.Drawing.Point(12, 46);
      this.lblOutputFile.Name = "lblOutputFile";
      this.lblOutputFile.Size = new System.Drawing.Size(63, 12);
      this.lblOutputFile.TabIndex = 3;
      this.lblOutputFile.Text = "出力ファイル";
      this.lblOutputFile.Click += new System.EventHandler(this.lblOutputFile_Click);
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.FileName = "openFileDialog1";
      // 
      // lblInputFile
      // 
      this.lblInputFile.AutoSize = true;
      this.lblInputFile.Location = new System.Drawing.Point(12, 17);
      this.lblInputFile.Name = "lblInputFile";
      this.lblInputFile.Size = new System.Drawing.Size(63, 12);
      this.lblInputFile.TabIndex = 0;
      this.lblInputFile.Text = "入力ファイル";
      this.lblInputFile.Click += new System.EventHandler(this.lblInputFile_Click);
      // 
      // cboOutputFile
      // 
      this.cboOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboOutputFile.FormattingEnabled = true;
      this.cboOutputFile.Location = new System.Drawing.Point(81, 43);
      this.cboOutputFile.MaxDropDownItems = 20;
      this.cboOutputFile.Name = "cboOutputFile";
      this.cboOutputFile.Size = new System.Drawing.Size(510, 20);
      this.cboOutputFile.TabIndex = 4;
      // 
      // cboInputFile
      // 
      this.cboInputFile.AllowDrop = true;
      this.cboInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cboInputFile.FormattingEnabled = true;
      this.cboInputFile.Location = new System.Drawing.Point(81, 14);
      this.cboInputFile.MaxDropDownItems = 20;
      this.cboInputFile.Name = "cboInputFile";
      this.cboInputFile.Size = new System.Drawing.Size(510, 20);
      this.cboInputFile.TabIndex = 1;
      this.cboInputFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.cboInputFile_DragDrop);
      this.cboInputFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.cboInputFile_DragEnter);
      this.cboInputFile.TextChanged += new System.EventHandler(this.cboInputFile_TextChanged);
      // 
      // btnOk
      // 
      this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOk.Location = new System.Drawing.Point(464, 71);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 6;
      this.btnOk.Text = "変換開始";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(545, 71);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 7;
      this.btnCancel.Text = "閉じる";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOutputFile
      // 
      this.btnOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOutputFile.Location = new System.Drawing.Point(597, 41);
      this.btnOutputFile.Name = "btnOutputFile";
      this.btnOutputFile.Size = new System.Drawing.Size(23, 23);
      this.btnOutputFile.TabIndex = 5;
      this.btnOutputFile.Text = "...";
      this.btnOutputFile.UseVisualStyleBackColor = true;
      this.btnOutputFile.Click += new System.EventHandler(this.btnOutputFile_Click);
      // 
      // btnInputFile
      // 
      this.btnInputFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnInputFile.Location = new System.Drawing.Point(597, 12);
      this.btnInputFile.Name = "btnInputFile";
      this.btnInputFile.Size = new System.Drawing.Size(23, 23);
      this.btnInputFile.TabIndex = 2;
      this.btnInputFile.Text = "...";
      this.btnInputFile.UseVisualStyleBackColor = true;
      this.btnInputFile.Click += new System.EventHandler(this.btnInputFile_Click);
      // 
      // frmSplCnv
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(632, 106);
      this.Controls.Add(this.lblOutputFile);
      this.Controls.Add(this.lblInputFile);
      this.Controls.Add(this.cboOutputFile);
      this.Controls.Add(this.cboInputFile);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOutputFile);
      this.Controls.Add(this.btnInputFile);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Location = new System.Drawing.Point(100, 100);
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(1024, 140);
      this.MinimumSize = new System.Drawing.Size(480, 140);
      this.Name = "frmSplCnv";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "A-VX スプール変換";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.frmSplCnv_Load);
      this.Shown += new System.EventHandler(this.frmSplCnv_Shown);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSplCnv_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.Label lblOutputFile;
    private System.Windows.Forms.OpenFileDialog openFileDialog1;
    private System.Windows.Forms.Label lblInputFile;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.ComboBox cboOutputFile;
    private System.Windows.Forms.ComboBox cboInputFile;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOutputFile;
    private System.Windows.Forms.Button btnInputFile;
  }
}

namespace FenvinixVol2K
{
  partial class frmSpoolViewer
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSpoolViewer));
      this.txtSpoolText = new System.Windows.Forms.RichTextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
      this.panel1 = new System.Windows.Forms.Panel();
      this.cmbSpoolFileId = new UcFileIdSelectComboBox();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // txtSpoolText
      // 
      this.txtSpoolText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtSpoolText.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txtSpoolText.Location = new System.Drawing.Point(2, 24);
      this.txtSpoolText.Name = "txtSpoolText";
      this.txtSpoolText.Size = new System.Drawing.Size(788, 540);
      this.txtSpoolText.TabIndex = 2;
      this.txtSpoolText.Text = "";
      this.txtSpoolText.WordWrap = false;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(3, 3);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(50, 12);
      this.label3.TabIndex = 0;
      this.label3.Text = "ファイルID";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.cmbSpoolFileId);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel1.Location = new System.Drawing.Point(2, 2);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(788, 22);
      this.panel1.TabIndex = 0;
      // 
      // cmbSpoolFileId
      // 
      this.cmbSpoolFileId.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cmbSpoolFileId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbSpoolFileId.FormattingEnabled = true;
      this.cmbSpoolFileId.Location = new System.Drawing.Point(59, 0);
      this.cmbSpoolFileId.MaxDropDownItems = 48;
      this.cmbSpoolFileId.Name = "cmbSpoolFileId";
      this.cmbSpoolFileId.Size = new System.Drawing.Size(180, 20);
      this.cmbSpoolFileId.TabIndex = 1;
      this.cmbSpoolFileId.SelectedIndexChanged += new System.EventHandler(this.cmbSpoolFileId_SelectedIndexChanged);
      // 
      // frmSpoolViewer
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(792, 566);
      this.Controls.Add(this.txtSpoolText);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmSpoolViewer";
      this.Padding = new System.Windows.Forms.Padding(2);
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
      this.Text = "frmSpoolViewer";
      this.Load += new System.EventHandler(this.frmSpoolViewer_Load);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.RichTextBox txtSpoolText;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    private System.Windows.Forms.Panel panel1;
    private UcFileIdSelectComboBox cmbSpoolFileId;
  }
}

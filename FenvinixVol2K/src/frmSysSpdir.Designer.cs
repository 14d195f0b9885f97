namespace FenvinixVol2K
{
  partial class frmSysSpdir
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.panelTop = new System.Windows.Forms.Panel();
      this.lblDefine = new System.Windows.Forms.Label();
      this.cmbDefine = new System.Windows.Forms.ComboBox();
      this.btnDefineSave = new System.Windows.Forms.Button();
      this.btnDefineDelete = new System.Windows.Forms.Button();
      this.lblSavePath = new System.Windows.Forms.Label();
      this.txtSavePathFormat = new System.Windows.Forms.TextBox();
      this.btnSavePath = new System.Windows.Forms.Button();
      this.lblSavePathHint = new System.Windows.Forms.Label();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.dgvSpdir = new System.Windows.Forms.DataGridView();
      this.colRemoved = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colIsSave = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.colIsConvert = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.colSaveName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colSpoolName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colVolumeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colPageCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.colHiduke = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.txtSpoolText = new System.Windows.Forms.RichTextBox();
      this.panelBottom = new System.Windows.Forms.Panel();
      this.btnSave = new System.Windows.Forms.Button();
      this.btnClose = new System.Windows.Forms.Button();
      this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
      this.panelTop.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvSpdir)).BeginInit();
      this.panelBottom.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelTop
      // 
      this.panelTop.Controls.Add(this.lblDefine);
      this.panelTop.Controls.Add(this.cmbDefine);
      this.panelTop.Controls.Add(this.btnDefineSave);
      this.panelTop.Controls.Add(this.btnDefineDelete);
      this.panelTop.Controls.Add(this.lblSavePath);
      this.panelTop.Controls.Add(this.txtSavePathFormat);
      this.panelTop.Controls.Add(this.btnSavePath);
      this.panelTop.Controls.Add(this.lblSavePathHint);
      this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelTop.Location = new System.Drawing.Point(2, 2);
      this.panelTop.Name = "panelTop";
      this.panelTop.Size = new System.Drawing.Size(896, 78);
      this.panelTop.TabIndex = 0;
      // 
      // lblDefine
      // 
      this.lblDefine.AutoSize = true;
      this.lblDefine.Location = new System.Drawing.Point(6, 9);
      this.lblDefine.Name = "lblDefine";
      this.lblDefine.Size = new System.Drawing.Size(62, 12);
      this.lblDefine.TabIndex = 0;
      this.lblDefine.Text = "定義名(&D)";
      // 
      // cmbDefine
      // 
      this.cmbDefine.FormattingEnabled = true;
      this.cmbDefine.Location = new System.Drawing.Point(80, 6);
      this.cmbDefine.MaxDropDownItems = 20;
      this.cmbDefine.Name = "cmbDefine";
      this.cmbDefine.Size = new System.Drawing.Size(240, 20);
      this.cmbDefine.TabIndex = 1;
      this.cmbDefine.SelectionChangeCommitted += new System.EventHandler(this.cmbDefine_SelectionChangeCommitted);
      // 
      // btnDefineSave
      // 
      this.btnDefineSave.Location = new System.Drawing.Point(326, 4);
      this.btnDefineSave.Name = "btnDefineSave";
      this.btnDefineSave.Size = new System.Drawing.Size(90, 23);
      this.btnDefineSave.TabIndex = 2;
      this.btnDefineSave.Text = "定義保存(&S)";
      this.btnDefineSave.UseVisualStyleBackColor = true;
      this.btnDefineSave.Click += new System.EventHandler(this.btnDefineSave_Click);
      // 
      // btnDefineDelete
      // 
      this.btnDefineDelete.Location = new System.Drawing.Point(422, 4);
      this.btnDefineDelete.Name = "btnDefineDelete";
      this.btnDefineDelete.Size = new System.Drawing.Size(90, 23);
      this.btnDefineDelete.TabIndex = 3;
      this.btnDefineDelete.Text = "定義削除(&X)";
      this.btnDefineDelete.UseVisualStyleBackColor = true;
      this.btnDefineDelete.Click += new System.EventHandler(this.btnDefineDelete_Click);
      // 
      // lblSavePath
      // 
      this.lblSavePath.AutoSize = true;
      this.lblSavePath.Location = new System.Drawing.Point(6, 37);
      this.lblSavePath.Name = "lblSavePath";
      this.lblSavePath.Size = new System.Drawing.Size(61, 12);
      this.lblSavePath.TabIndex = 4;
      this.lblSavePath.Text = "保存先(&P)";
      // 
      // txtSavePathFormat
      // 
      this.txtSavePathFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtSavePathFormat.Location = new System.Drawing.Point(80, 34);
      this.txtSavePathFormat.Name = "txtSavePathFormat";
      this.txtSavePathFormat.Size = new System.Drawing.Size(783, 19);
      this.txtSavePathFormat.TabIndex = 5;
      // 
      // btnSavePath
      // 
      this.btnSavePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSavePath.Location = new System.Drawing.Point(869, 32);
      this.btnSavePath.Name = "btnSavePath";
      this.btnSavePath.Size = new System.Drawing.Size(23, 23);
      this.btnSavePath.TabIndex = 6;
      this.btnSavePath.Text = "...";
      this.btnSavePath.UseVisualStyleBackColor = true;
      this.btnSavePath.Click += new System.EventHandler(this.btnSavePath_Click);
      // 
      // lblSavePathHint
      // 
      this.lblSavePathHint.AutoSize = true;
      this.lblSavePathHint.Location = new System.Drawing.Point(80, 59);
      this.lblSavePathHint.Name = "lblSavePathHint";
      this.lblSavePathHint.Size = new System.Drawing.Size(420, 12);
      this.lblSavePathHint.TabIndex = 7;
      this.lblSavePathHint.Text = "{0}:保存名　{1}:日付 (例 {1:yyyyMMdd})　{2}:現在の日時 (例 {2:yyyyMMddHHmmss})";
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.Location = new System.Drawing.Point(2, 80);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // 
      // splitContainer1.Panel1
      // 
      this.splitContainer1.Panel1.Controls.Add(this.dgvSpdir);
      // 
      // splitContainer1.Panel2
      // 
      this.splitContainer1.Panel2.Controls.Add(this.txtSpoolText);
      this.splitContainer1.Size = new System.Drawing.Size(896, 502);
      this.splitContainer1.SplitterDistance = 240;
      this.splitContainer1.TabIndex = 1;
      // 
      // dgvSpdir
      // 
      this.dgvSpdir.AllowUserToAddRows = false;
      this.dgvSpdir.AllowUserToDeleteRows = false;
      this.dgvSpdir.AllowUserToResizeRows = false;
      this.dgvSpdir.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvSpdir.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRemoved,
            this.colIsSave,
            this.colIsConvert,
            this.colSaveName,
            this.colName,
            this.colSpoolName,
            this.colVolumeName,
            this.colTitle,
            this.colPageCount,
            this.colHiduke});
      this.dgvSpdir.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgvSpdir.Location = new System.Drawing.Point(0, 0);
      this.dgvSpdir.MultiSelect = false;
      this.dgvSpdir.Name = "dgvSpdir";
      this.dgvSpdir.RowHeadersVisible = false;
      this.dgvSpdir.RowTemplate.Height = 21;
      this.dgvSpdir.Size = new System.Drawing.Size(896, 240);
      this.dgvSpdir.TabIndex = 0;
      this.dgvSpdir.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSpdir_CellValueChanged);
      this.dgvSpdir.CurrentCellChanged += new System.EventHandler(this.dgvSpdir_CurrentCellChanged);
      this.dgvSpdir.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvSpdir_CurrentCellDirtyStateChanged);
      // 
      // colRemoved
      // 
      this.colRemoved.HeaderText = "*";
      this.colRemoved.Name = "colRemoved";
      this.colRemoved.ReadOnly = true;
      this.colRemoved.ToolTipText = "削除済み";
      // 
      // colIsSave
      // 
      this.colIsSave.HeaderText = "保存";
      this.colIsSave.Name = "colIsSave";
      // 
      // colIsConvert
      // 
      this.colIsConvert.HeaderText = "変換";
      this.colIsConvert.Name = "colIsConvert";
      this.colIsConvert.ToolTipText = "テキストに変換して保存";
      // 
      // colSaveName
      // 
      this.colSaveName.HeaderText = "保存名";
      this.colSaveName.Name = "colSaveName";
      // 
      // colName
      // 
      this.colName.HeaderText = "名前";
      this.colName.Name = "colName";
      this.colName.ReadOnly = true;
      // 
      // colSpoolName
      // 
      this.colSpoolName.HeaderText = "スプールファイル";
      this.colSpoolName.Name = "colSpoolName";
      this.colSpoolName.ReadOnly = true;
      // 
      // colVolumeName
      // 
      this.colVolumeName.HeaderText = "ボリューム";
      this.colVolumeName.Name = "colVolumeName";
      this.colVolumeName.ReadOnly = true;
      // 
      // colTitle
      // 
      this.colTitle.HeaderText = "表題";
      this.colTitle.Name = "colTitle";
      this.colTitle.ReadOnly = true;
      // 
      // colPageCount
      // 
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle1.Format = "#,##0";
      this.colPageCount.DefaultCellStyle = dataGridViewCellStyle1;
      this.colPageCount.HeaderText = "ページ数";
      this.colPageCount.Name = "colPageCount";
      this.colPageCount.ReadOnly = true;
      // 
      // colHiduke
      // 
      dataGridViewCellStyle2.Format = "yyyy/MM/dd";
      this.colHiduke.DefaultCellStyle = dataGridViewCellStyle2;
      this.colHiduke.HeaderText = "日付";
      this.colHiduke.Name = "colHiduke";
      this.colHiduke.ReadOnly = true;
      // 
      // txtSpoolText
      // 
      this.txtSpoolText.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txtSpoolText.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txtSpoolText.Location = new System.Drawing.Point(0, 0);
      this.txtSpoolText.Name = "txtSpoolText";
      this.txtSpoolText.ReadOnly = true;
      this.txtSpoolText.Size = new System.Drawing.Size(896, 258);
      this.txtSpoolText.TabIndex = 0;
      this.txtSpoolText.Text = "";
      this.txtSpoolText.WordWrap = false;
      // 
      // panelBottom
      // 
      this.panelBottom.Controls.Add(this.btnSave);
      this.panelBottom.Controls.Add(this.btnClose);
      this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelBottom.Location = new System.Drawing.Point(2, 582);
      this.panelBottom.Name = "panelBottom";
      this.panelBottom.Size = new System.Drawing.Size(896, 36);
      this.panelBottom.TabIndex = 2;
      // 
      // btnSave
      // 
      this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnSave.Location = new System.Drawing.Point(736, 7);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 1;
      this.btnSave.Text = "保存(&V)";
      this.btnSave.UseVisualStyleBackColor = true;
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnClose
      // 
      this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnClose.Location = new System.Drawing.Point(817, 7);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new System.Drawing.Size(75, 23);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = "閉じる";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // frmSysSpdir
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnClose;
      this.ClientSize = new System.Drawing.Size(900, 620);
      this.Controls.Add(this.splitContainer1);
      this.Controls.Add(this.panelBottom);
      this.Controls.Add(this.panelTop);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(640, 400);
      this.Name = "frmSysSpdir";
      this.Padding = new System.Windows.Forms.Padding(2);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "SYS@SPDIR";
      this.Load += new System.EventHandler(this.frmSysSpdir_Load);
      this.panelTop.ResumeLayout(false);
      this.panelTop.PerformLayout();
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgvSpdir)).EndInit();
      this.panelBottom.ResumeLayout(false);
      this.panelBottom.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Panel panelTop;
    private System.Windows.Forms.Label lblDefine;
    private System.Windows.Forms.ComboBox cmbDefine;
    private System.Windows.Forms.Button btnDefineSave;
    private System.Windows.Forms.Button btnDefineDelete;
    private System.Windows.Forms.Label lblSavePath;
    private System.Windows.Forms.TextBox txtSavePathFormat;
    private System.Windows.Forms.Button btnSavePath;
    private System.Windows.Forms.Label lblSavePathHint;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.DataGridView dgvSpdir;
    private System.Windows.Forms.DataGridViewTextBoxColumn colRemoved;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colIsSave;
    private System.Windows.Forms.DataGridViewCheckBoxColumn colIsConvert;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSaveName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colSpoolName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colVolumeName;
    private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
    private System.Windows.Forms.DataGridViewTextBoxColumn colPageCount;
    private System.Windows.Forms.DataGridViewTextBoxColumn colHiduke;
    private System.Windows.Forms.RichTextBox txtSpoolText;
    private System.Windows.Forms.Panel panelBottom;
    private System.Windows.Forms.Button btnSave;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
  }
}

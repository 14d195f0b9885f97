namespace FenvinixVol2K
{
  partial class frmPdfSave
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
      this.grpPaper = new System.Windows.Forms.GroupBox();
      this.lblPaper = new System.Windows.Forms.Label();
      this.cmbPaper = new System.Windows.Forms.ComboBox();
      this.lblPaperWidth = new System.Windows.Forms.Label();
      this.nudPaperWidth = new System.Windows.Forms.NumericUpDown();
      this.lblPaperWidthUnit = new System.Windows.Forms.Label();
      this.lblPaperHeight = new System.Windows.Forms.Label();
      this.nudPaperHeight = new System.Windows.Forms.NumericUpDown();
      this.lblPaperHeightUnit = new System.Windows.Forms.Label();
      this.grpMargin = new System.Windows.Forms.GroupBox();
      this.lblMarginLeft = new System.Windows.Forms.Label();
      this.nudMarginLeft = new System.Windows.Forms.NumericUpDown();
      this.lblMarginRight = new System.Windows.Forms.Label();
      this.nudMarginRight = new System.Windows.Forms.NumericUpDown();
      this.lblMarginTop = new System.Windows.Forms.Label();
      this.nudMarginTop = new System.Windows.Forms.NumericUpDown();
      this.lblMarginBottom = new System.Windows.Forms.Label();
      this.nudMarginBottom = new System.Windows.Forms.NumericUpDown();
      this.grpText = new System.Windows.Forms.GroupBox();
      this.lblPageLineCount = new System.Windows.Forms.Label();
      this.nudPageLineCount = new System.Windows.Forms.NumericUpDown();
      this.lblFontName = new System.Windows.Forms.Label();
      this.cmbFontName = new System.Windows.Forms.ComboBox();
      this.lblStreamDecode = new System.Windows.Forms.Label();
      this.cmbStreamDecode = new System.Windows.Forms.ComboBox();
      this.lblInfo = new System.Windows.Forms.Label();
      this.grpInclude = new System.Windows.Forms.GroupBox();
      this.lblInclude = new System.Windows.Forms.Label();
      this.txtInclude = new System.Windows.Forms.TextBox();
      this.chkOpenPdf = new System.Windows.Forms.CheckBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.grpPaper.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPaperWidth)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPaperHeight)).BeginInit();
      this.grpMargin.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginLeft)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginRight)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginTop)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginBottom)).BeginInit();
      this.grpText.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPageLineCount)).BeginInit();
      this.grpInclude.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpPaper
      // 
      this.grpPaper.Controls.Add(this.lblPaper);
      this.grpPaper.Controls.Add(this.cmbPaper);
      this.grpPaper.Controls.Add(this.lblPaperWidth);
      this.grpPaper.Controls.Add(this.nudPaperWidth);
      this.grpPaper.Controls.Add(this.lblPaperWidthUnit);
      this.grpPaper.Controls.Add(this.lblPaperHeight);
      this.grpPaper.Controls.Add(this.nudPaperHeight);
      this.grpPaper.Controls.Add(this.lblPaperHeightUnit);
      this.grpPaper.Location = new System.Drawing.Point(12, 12);
      this.grpPaper.Name = "grpPaper";
      this.grpPaper.Size = new System.Drawing.Size(400, 78);
      this.grpPaper.TabIndex = 0;
      this.grpPaper.TabStop = false;
      this.grpPaper.Text = "用紙";
      // 
      // lblPaper
      // 
      this.lblPaper.AutoSize = true;
      this.lblPaper.Location = new System.Drawing.Point(12, 22);
      this.lblPaper.Name = "lblPaper";
      this.lblPaper.Size = new System.Drawing.Size(61, 12);
      this.lblPaper.TabIndex = 0;
      this.lblPaper.Text = "用紙(&P)";
      // 
      // cmbPaper
      // 
      this.cmbPaper.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbPaper.FormattingEnabled = true;
      this.cmbPaper.Location = new System.Drawing.Point(84, 19);
      this.cmbPaper.MaxDropDownItems = 20;
      this.cmbPaper.Name = "cmbPaper";
      this.cmbPaper.Size = new System.Drawing.Size(140, 20);
      this.cmbPaper.TabIndex = 1;
      this.cmbPaper.SelectedIndexChanged += new System.EventHandler(this.cmbPaper_SelectedIndexChanged);
      // 
      // lblPaperWidth
      // 
      this.lblPaperWidth.AutoSize = true;
      this.lblPaperWidth.Location = new System.Drawing.Point(12, 50);
      this.lblPaperWidth.Name = "lblPaperWidth";
      this.lblPaperWidth.Size = new System.Drawing.Size(39, 12);
      this.lblPaperWidth.TabIndex = 2;
      this.lblPaperWidth.Text = "幅(&W)";
      // 
      // nudPaperWidth
      // 
      this.nudPaperWidth.DecimalPlaces = 1;
      this.nudPaperWidth.Location = new System.Drawing.Point(84, 48);
      this.nudPaperWidth.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
      this.nudPaperWidth.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nudPaperWidth.Name = "nudPaperWidth";
      this.nudPaperWidth.Size = new System.Drawing.Size(70, 19);
      this.nudPaperWidth.TabIndex = 3;
      this.nudPaperWidth.Value = new decimal(new int[] { 297, 0, 0, 0 });
      this.nudPaperWidth.ValueChanged += new System.EventHandler(this.nudPaperSize_ValueChanged);
      // 
      // lblPaperWidthUnit
      // 
      this.lblPaperWidthUnit.AutoSize = true;
      this.lblPaperWidthUnit.Location = new System.Drawing.Point(158, 50);
      this.lblPaperWidthUnit.Name = "lblPaperWidthUnit";
      this.lblPaperWidthUnit.Size = new System.Drawing.Size(23, 12);
      this.lblPaperWidthUnit.TabIndex = 4;
      this.lblPaperWidthUnit.Text = "mm";
      // 
      // lblPaperHeight
      // 
      this.lblPaperHeight.AutoSize = true;
      this.lblPaperHeight.Location = new System.Drawing.Point(206, 50);
      this.lblPaperHeight.Name = "lblPaperHeight";
      this.lblPaperHeight.Size = new System.Drawing.Size(49, 12);
      this.lblPaperHeight.TabIndex = 5;
      this.lblPaperHeight.Text = "高さ(&H)";
      // 
      // nudPaperHeight
      // 
      this.nudPaperHeight.DecimalPlaces = 1;
      this.nudPaperHeight.Location = new System.Drawing.Point(266, 48);
      this.nudPaperHeight.Maximum = new decimal(new int[] { 2000, 0, 0, 0 });
      this.nudPaperHeight.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
      this.nudPaperHeight.Name = "nudPaperHeight";
      this.nudPaperHeight.Size = new System.Drawing.Size(70, 19);
      this.nudPaperHeight.TabIndex = 6;
      this.nudPaperHeight.Value = new decimal(new int[] { 210, 0, 0, 0 });
      this.nudPaperHeight.ValueChanged += new System.EventHandler(this.nudPaperSize_ValueChanged);
      // 
      // lblPaperHeightUnit
      // 
      this.lblPaperHeightUnit.AutoSize = true;
      this.lblPaperHeightUnit.Location = new System.Drawing.Point(340, 50);
      this.lblPaperHeightUnit.Name = "lblPaperHeightUnit";
      this.lblPaperHeightUnit.Size = new System.Drawing.Size(23, 12);
      this.lblPaperHeightUnit.TabIndex = 7;
      this.lblPaperHeightUnit.Text = "mm";
      // 
      // grpMargin
      // 
      this.grpMargin.Controls.Add(this.lblMarginLeft);
      this.grpMargin.Controls.Add(this.nudMarginLeft);
      this.grpMargin.Controls.Add(this.lblMarginRight);
      this.grpMargin.Controls.Add(this.nudMarginRight);
      this.grpMargin.Controls.Add(this.lblMarginTop);
      this.grpMargin.Controls.Add(this.nudMarginTop);
      this.grpMargin.Controls.Add(this.lblMarginBottom);
      this.grpMargin.Controls.Add(this.nudMarginBottom);
      this.grpMargin.Location = new System.Drawing.Point(12, 96);
      this.grpMargin.Name = "grpMargin";
      this.grpMargin.Size = new System.Drawing.Size(400, 78);
      this.grpMargin.TabIndex = 1;
      this.grpMargin.TabStop = false;
      this.grpMargin.Text = "余白 (mm)";
      // 
      // lblMarginLeft
      // 
      this.lblMarginLeft.AutoSize = true;
      this.lblMarginLeft.Location = new System.Drawing.Point(12, 22);
      this.lblMarginLeft.Name = "lblMarginLeft";
      this.lblMarginLeft.Size = new System.Drawing.Size(37, 12);
      this.lblMarginLeft.TabIndex = 0;
      this.lblMarginLeft.Text = "左(&L)";
      // 
      // nudMarginLeft
      // 
      this.nudMarginLeft.DecimalPlaces = 1;
      this.nudMarginLeft.Location = new System.Drawing.Point(84, 20);
      this.nudMarginLeft.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
      this.nudMarginLeft.Name = "nudMarginLeft";
      this.nudMarginLeft.Size = new System.Drawing.Size(70, 19);
      this.nudMarginLeft.TabIndex = 1;
      this.nudMarginLeft.ValueChanged += new System.EventHandler(this.nudLayout_ValueChanged);
      // 
      // lblMarginRight
      // 
      this.lblMarginRight.AutoSize = true;
      this.lblMarginRight.Location = new System.Drawing.Point(206, 22);
      this.lblMarginRight.Name = "lblMarginRight";
      this.lblMarginRight.Size = new System.Drawing.Size(38, 12);
      this.lblMarginRight.TabIndex = 2;
      this.lblMarginRight.Text = "右(&R)";
      // 
      // nudMarginRight
      // 
      this.nudMarginRight.DecimalPlaces = 1;
      this.nudMarginRight.Location = new System.Drawing.Point(266, 20);
      this.nudMarginRight.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
      this.nudMarginRight.Name = "nudMarginRight";
      this.nudMarginRight.Size = new System.Drawing.Size(70, 19);
      this.nudMarginRight.TabIndex = 3;
      this.nudMarginRight.ValueChanged += new System.EventHandler(this.nudLayout_ValueChanged);
      // 
      // lblMarginTop
      // 
      this.lblMarginTop.AutoSize = true;
      this.lblMarginTop.Location = new System.Drawing.Point(12, 50);
      this.lblMarginTop.Name = "lblMarginTop";
      this.lblMarginTop.Size = new System.Drawing.Size(37, 12);
      this.lblMarginTop.TabIndex = 4;
      this.lblMarginTop.Text = "上(&T)";
      // 
      // nudMarginTop
      // 
      this.nudMarginTop.DecimalPlaces = 1;
      this.nudMarginTop.Location = new System.Drawing.Point(84, 48);
      this.nudMarginTop.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
      this.nudMarginTop.Name = "nudMarginTop";
      this.nudMarginTop.Size = new System.Drawing.Size(70, 19);
      this.nudMarginTop.TabIndex = 5;
      this.nudMarginTop.ValueChanged += new System.EventHandler(this.nudLayout_ValueChanged);
      // 
      // lblMarginBottom
      // 
      this.lblMarginBottom.AutoSize = true;
      this.lblMarginBottom.Location = new System.Drawing.Point(206, 50);
      this.lblMarginBottom.Name = "lblMarginBottom";
      this.lblMarginBottom.Size = new System.Drawing.Size(38, 12);
      this.lblMarginBottom.TabIndex = 6;
      this.lblMarginBottom.Text = "下(&B)";
      // 
      // nudMarginBottom
      // 
      this.nudMarginBottom.DecimalPlaces = 1;
      this.nudMarginBottom.Location = new System.Drawing.Point(266, 48);
      this.nudMarginBottom.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
      this.nudMarginBottom.Name = "nudMarginBottom";
      this.nudMarginBottom.Size = new System.Drawing.Size(70, 19);
      this.nudMarginBottom.TabIndex = 7;
      this.nudMarginBottom.ValueChanged += new System.EventHandler(this.nudLayout_ValueChanged);
      // 
      // grpText
      // 
      this.grpText.Controls.Add(this.lblPageLineCount);
      this.grpText.Controls.Add(this.nudPageLineCount);
      this.grpText.Controls.Add(this.lblFontName);
      this.grpText.Controls.Add(this.cmbFontName);
      this.grpText.Controls.Add(this.lblStreamDecode);
      this.grpText.Controls.Add(this.cmbStreamDecode);
      this.grpText.Controls.Add(this.lblInfo);
      this.grpText.Location = new System.Drawing.Point(12, 180);
      this.grpText.Name = "grpText";
      this.grpText.Size = new System.Drawing.Size(400, 128);
      this.grpText.TabIndex = 2;
      this.grpText.TabStop = false;
      this.grpText.Text = "文字";
      // 
      // lblPageLineCount
      // 
      this.lblPageLineCount.AutoSize = true;
      this.lblPageLineCount.Location = new System.Drawing.Point(12, 22);
      this.lblPageLineCount.Name = "lblPageLineCount";
      this.lblPageLineCount.Size = new System.Drawing.Size(95, 12);
      this.lblPageLineCount.TabIndex = 0;
      this.lblPageLineCount.Text = "1ページの行数(&N)";
      // 
      // nudPageLineCount
      // 
      this.nudPageLineCount.Location = new System.Drawing.Point(126, 20);
      this.nudPageLineCount.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
      this.nudPageLineCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.nudPageLineCount.Name = "nudPageLineCount";
      this.nudPageLineCount.Size = new System.Drawing.Size(70, 19);
      this.nudPageLineCount.TabIndex = 1;
      this.nudPageLineCount.Value = new decimal(new int[] { 66, 0, 0, 0 });
      this.nudPageLineCount.ValueChanged += new System.EventHandler(this.nudLayout_ValueChanged);
      // 
      // lblFontName
      // 
      this.lblFontName.AutoSize = true;
      this.lblFontName.Location = new System.Drawing.Point(12, 49);
      this.lblFontName.Name = "lblFontName";
      this.lblFontName.Size = new System.Drawing.Size(62, 12);
      this.lblFontName.TabIndex = 2;
      this.lblFontName.Text = "フォント(&F)";
      // 
      // cmbFontName
      // 
      this.cmbFontName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbFontName.FormattingEnabled = true;
      this.cmbFontName.Location = new System.Drawing.Point(126, 46);
      this.cmbFontName.Name = "cmbFontName";
      this.cmbFontName.Size = new System.Drawing.Size(140, 20);
      this.cmbFontName.TabIndex = 3;
      // 
      // lblStreamDecode
      // 
      this.lblStreamDecode.AutoSize = true;
      this.lblStreamDecode.Location = new System.Drawing.Point(12, 76);
      this.lblStreamDecode.Name = "lblStreamDecode";
      this.lblStreamDecode.Size = new System.Drawing.Size(93, 12);
      this.lblStreamDecode.TabIndex = 4;
      this.lblStreamDecode.Text = "ストリーム形式(&S)";
      // 
      // cmbStreamDecode
      // 
      this.cmbStreamDecode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStreamDecode.FormattingEnabled = true;
      this.cmbStreamDecode.Location = new System.Drawing.Point(126, 73);
      this.cmbStreamDecode.Name = "cmbStreamDecode";
      this.cmbStreamDecode.Size = new System.Drawing.Size(260, 20);
      this.cmbStreamDecode.TabIndex = 5;
      // 
      // lblInfo
      // 
      this.lblInfo.AutoSize = true;
      this.lblInfo.Location = new System.Drawing.Point(12, 103);
      this.lblInfo.Name = "lblInfo";
      this.lblInfo.Size = new System.Drawing.Size(0, 12);
      this.lblInfo.TabIndex = 6;
      // 
      // grpInclude
      // 
      this.grpInclude.Controls.Add(this.lblInclude);
      this.grpInclude.Controls.Add(this.txtInclude);
      this.grpInclude.Location = new System.Drawing.Point(12, 314);
      this.grpInclude.Name = "grpInclude";
      this.grpInclude.Size = new System.Drawing.Size(400, 120);
      this.grpInclude.TabIndex = 3;
      this.grpInclude.TabStop = false;
      this.grpInclude.Text = "改ページ";
      // 
      // lblInclude
      // 
      this.lblInclude.Location = new System.Drawing.Point(12, 16);
      this.lblInclude.Name = "lblInclude";
      this.lblInclude.Size = new System.Drawing.Size(376, 40);
      this.lblInclude.TabIndex = 0;
      this.lblInclude.Text = "改ページ文字列(&I)  (1行に1つ入力します)" + "\r\n" + "入力した文字列をすべて含む行から新しいページを始めます。" + "\r\n" + "空欄のときは行数だけで改ページします。";
      // 
      // txtInclude
      // 
      this.txtInclude.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
      this.txtInclude.Location = new System.Drawing.Point(12, 58);
      this.txtInclude.Multiline = true;
      this.txtInclude.Name = "txtInclude";
      this.txtInclude.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtInclude.Size = new System.Drawing.Size(376, 52);
      this.txtInclude.TabIndex = 1;
      this.txtInclude.WordWrap = false;
      // 
      // chkOpenPdf
      // 
      this.chkOpenPdf.AutoSize = true;
      this.chkOpenPdf.Location = new System.Drawing.Point(12, 444);
      this.chkOpenPdf.Name = "chkOpenPdf";
      this.chkOpenPdf.Size = new System.Drawing.Size(143, 16);
      this.chkOpenPdf.TabIndex = 4;
      this.chkOpenPdf.Text = "保存後にPDFを開く(&O)";
      this.chkOpenPdf.UseVisualStyleBackColor = true;
      // 
      // btnOk
      // 
      this.btnOk.Location = new System.Drawing.Point(256, 470);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(75, 23);
      this.btnOk.TabIndex = 5;
      this.btnOk.Text = "OK";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(337, 470);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 6;
      this.btnCancel.Text = "キャンセル";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // frmPdfSave
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(424, 505);
      this.Controls.Add(this.grpPaper);
      this.Controls.Add(this.grpMargin);
      this.Controls.Add(this.grpText);
      this.Controls.Add(this.grpInclude);
      this.Controls.Add(this.chkOpenPdf);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnCancel);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmPdfSave";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PDF保存";
      this.grpPaper.ResumeLayout(false);
      this.grpPaper.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPaperWidth)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPaperHeight)).EndInit();
      this.grpMargin.ResumeLayout(false);
      this.grpMargin.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginLeft)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginRight)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginTop)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudMarginBottom)).EndInit();
      this.grpText.ResumeLayout(false);
      this.grpText.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudPageLineCount)).EndInit();
      this.grpInclude.ResumeLayout(false);
      this.grpInclude.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.GroupBox grpPaper;
    private System.Windows.Forms.Label lblPaper;
    private System.Windows.Forms.ComboBox cmbPaper;
    private System.Windows.Forms.Label lblPaperWidth;
    private System.Windows.Forms.NumericUpDown nudPaperWidth;
    private System.Windows.Forms.Label lblPaperWidthUnit;
    private System.Windows.Forms.Label lblPaperHeight;
    private System.Windows.Forms.NumericUpDown nudPaperHeight;
    private System.Windows.Forms.Label lblPaperHeightUnit;
    private System.Windows.Forms.GroupBox grpMargin;
    private System.Windows.Forms.Label lblMarginLeft;
    private System.Windows.Forms.NumericUpDown nudMarginLeft;
    private System.Windows.Forms.Label lblMarginRight;
    private System.Windows.Forms.NumericUpDown nudMarginRight;
    private System.Windows.Forms.Label lblMarginTop;
    private System.Windows.Forms.NumericUpDown nudMarginTop;
    private System.Windows.Forms.Label lblMarginBottom;
    private System.Windows.Forms.NumericUpDown nudMarginBottom;
    private System.Windows.Forms.GroupBox grpText;
    private System.Windows.Forms.Label lblPageLineCount;
    private System.Windows.Forms.NumericUpDown nudPageLineCount;
    private System.Windows.Forms.Label lblFontName;
    private System.Windows.Forms.ComboBox cmbFontName;
    private System.Windows.Forms.Label lblStreamDecode;
    private System.Windows.Forms.ComboBox cmbStreamDecode;
    private System.Windows.Forms.Label lblInfo;
    private System.Windows.Forms.GroupBox grpInclude;
    private System.Windows.Forms.Label lblInclude;
    private System.Windows.Forms.TextBox txtInclude;
    private System.Windows.Forms.CheckBox chkOpenPdf;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Button btnCancel;
  }
}

namespace FenvinixVol2K
{
    partial class frmOption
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
            this.tbcOption = new System.Windows.Forms.TabControl();
            this.tpgMsd = new System.Windows.Forms.TabPage();
            this.tpgYear = new System.Windows.Forms.TabPage();
            this.tpgSpool = new System.Windows.Forms.TabPage();
            this.tpgSu = new System.Windows.Forms.TabPage();
            this.tpgDdf = new System.Windows.Forms.TabPage();
            this.tpgFdf = new System.Windows.Forms.TabPage();
            this.tpgOther = new System.Windows.Forms.TabPage();
            this.tpgBackup = new System.Windows.Forms.TabPage();
            this.ucMsdPath1 = new FenvinixVol2K.UcMsdPath();
            this.lblYear = new System.Windows.Forms.Label();
            this.ucYear1 = new FenvinixVol2K.UcYear();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkIsSpoolMultiCrLfToSingleCrLf = new System.Windows.Forms.CheckBox();
            this.chkIsSplNullToSpace = new System.Windows.Forms.CheckBox();
            this.lblSplKeisenModeCaption = new System.Windows.Forms.Label();
            this.cboSplKeisenMode = new System.Windows.Forms.ComboBox();
            this.lblSplKeisenTeigiCaption = new System.Windows.Forms.Label();
            this.txtSplKeisenTeigi = new System.Windows.Forms.TextBox();
            this.lblSplKeisenTeigiCount = new System.Windows.Forms.Label();
            this.chkIsSpdirAutoClose = new System.Windows.Forms.CheckBox();
            this.lblCobolFileFormatCaption = new System.Windows.Forms.Label();
            this.txtCobolFileFormat = new System.Windows.Forms.TextBox();
            this.lblCobolStartFormatCaption = new System.Windows.Forms.Label();
            this.txtCobolStartFormat = new System.Windows.Forms.TextBox();
            this.lblCobolEndFormatCaption = new System.Windows.Forms.Label();
            this.txtCobolEndFormat = new System.Windows.Forms.TextBox();
            this.lblCobolFormat = new System.Windows.Forms.Label();
            this.lblCobolLineCharCaption = new System.Windows.Forms.Label();
            this.txtCobolLineChar = new System.Windows.Forms.TextBox();
            this.lblSulCobolExtCaption = new System.Windows.Forms.Label();
            this.txtSulCobolExt = new System.Windows.Forms.TextBox();
            this.chkIsSaveFileExtTxt = new System.Windows.Forms.CheckBox();
            this.chkIsDdfZeroSuppress = new System.Windows.Forms.CheckBox();
            this.chkIsDdfZeroNoDisp = new System.Windows.Forms.CheckBox();
            this.chkIsDdfIndexEntryHosei = new System.Windows.Forms.CheckBox();
            this.lblDdfTableKensuCaption = new System.Windows.Forms.Label();
            this.nudDdfTableKensu = new System.Windows.Forms.NumericUpDown();
            this.lblDdfTableKensu = new System.Windows.Forms.Label();
            this.chkIsSetDdfMatchColor = new System.Windows.Forms.CheckBox();
            this.lblDdfMatchBackColorCaption = new System.Windows.Forms.Label();
            this.btnDdfMatchBackColor = new System.Windows.Forms.Button();
            this.lblDdfUnmatchBackColorCaption = new System.Windows.Forms.Label();
            this.btnDdfUnmatchBackColor = new System.Windows.Forms.Button();
            this.chkIsDispDeletedFile = new System.Windows.Forms.CheckBox();
            this.chkIsDispFdfDetails = new System.Windows.Forms.CheckBox();
            this.chkIsDispFdfVolumeDetails = new System.Windows.Forms.CheckBox();
            this.chkIsTabFdfCountDisp = new System.Windows.Forms.CheckBox();
            this.chkIsDataGridVerticalScrollBarCapture = new System.Windows.Forms.CheckBox();
            this.lblValidFileNameCharCaption = new System.Windows.Forms.Label();
            this.txtValidFileNameChar = new System.Windows.Forms.TextBox();
            this.lblUnprintCharFormatCaption = new System.Windows.Forms.Label();
            this.txtUnprintCharFormat = new System.Windows.Forms.TextBox();
            this.lblUnprintCharFormat = new System.Windows.Forms.Label();
            this.lblSaveCharCodeSetCaption = new System.Windows.Forms.Label();
            this.cboSaveCharCodeSet = new System.Windows.Forms.ComboBox();
            this.lblSaveCharCodeSet = new System.Windows.Forms.Label();
            this.lblSaveTableFolderNameCaption = new System.Windows.Forms.Label();
            this.txtSaveTableFolderName = new System.Windows.Forms.TextBox();
            this.btnSaveTableFolderName = new System.Windows.Forms.Button();
            this.lblBackupRestorePathCaption = new System.Windows.Forms.Label();
            this.txtBackupRestorePath = new System.Windows.Forms.TextBox();
            this.lblBackupRestoreLogPathCaption = new System.Windows.Forms.Label();
            this.txtBackupRestoreLogPath = new System.Windows.Forms.TextBox();
            this.lblBackupRestorePath = new System.Windows.Forms.Label();
            this.chkIsBackupGzip = new System.Windows.Forms.CheckBox();
            this.lblBackupRestoreHistoryCountCaption = new System.Windows.Forms.Label();
            this.nudBackupRestoreHistoryCount = new System.Windows.Forms.NumericUpDown();
            this.lblBackupRestoreIntervalHourCaption = new System.Windows.Forms.Label();
            this.nudBackupRestoreIntervalHour = new System.Windows.Forms.NumericUpDown();
            this.tbcOption.SuspendLayout();
            this.tpgMsd.SuspendLayout();
            this.tpgYear.SuspendLayout();
            this.tpgSpool.SuspendLayout();
            this.tpgSu.SuspendLayout();
            this.tpgDdf.SuspendLayout();
            this.tpgFdf.SuspendLayout();
            this.tpgOther.SuspendLayout();
            this.tpgBackup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDdfTableKensu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackupRestoreHistoryCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackupRestoreIntervalHour)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcOption
            // 
            this.tbcOption.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcOption.Controls.Add(this.tpgMsd);
            this.tbcOption.Controls.Add(this.tpgYear);
            this.tbcOption.Controls.Add(this.tpgSpool);
            this.tbcOption.Controls.Add(this.tpgSu);
            this.tbcOption.Controls.Add(this.tpgDdf);
            this.tbcOption.Controls.Add(this.tpgFdf);
            this.tbcOption.Controls.Add(this.tpgOther);
            this.tbcOption.Controls.Add(this.tpgBackup);
            this.tbcOption.Location = new System.Drawing.Point(8, 8);
            this.tbcOption.Name = "tbcOption";
            this.tbcOption.SelectedIndex = 0;
            this.tbcOption.Size = new System.Drawing.Size(744, 470);
            this.tbcOption.TabIndex = 0;
            // 
            // tpgMsd
            // 
            this.tpgMsd.Controls.Add(this.ucMsdPath1);
            this.tpgMsd.Location = new System.Drawing.Point(4, 22);
            this.tpgMsd.Name = "tpgMsd";
            this.tpgMsd.Padding = new System.Windows.Forms.Padding(3);
            this.tpgMsd.Size = new System.Drawing.Size(736, 444);
            this.tpgMsd.TabIndex = 0;
            this.tpgMsd.Text = "MSDイメージ";
            this.tpgMsd.UseVisualStyleBackColor = true;
            // 
            // tpgYear
            // 
            this.tpgYear.Controls.Add(this.ucYear1);
            this.tpgYear.Controls.Add(this.lblYear);
            this.tpgYear.Location = new System.Drawing.Point(4, 22);
            this.tpgYear.Name = "tpgYear";
            this.tpgYear.Padding = new System.Windows.Forms.Padding(3);
            this.tpgYear.Size = new System.Drawing.Size(736, 444);
            this.tpgYear.TabIndex = 1;
            this.tpgYear.Text = "西暦変換";
            this.tpgYear.UseVisualStyleBackColor = true;
            // 
            // tpgSpool
            // 
            this.tpgSpool.Controls.Add(this.chkIsSpoolMultiCrLfToSingleCrLf);
            this.tpgSpool.Controls.Add(this.chkIsSplNullToSpace);
            this.tpgSpool.Controls.Add(this.lblSplKeisenModeCaption);
            this.tpgSpool.Controls.Add(this.cboSplKeisenMode);
            this.tpgSpool.Controls.Add(this.lblSplKeisenTeigiCaption);
            this.tpgSpool.Controls.Add(this.txtSplKeisenTeigi);
            this.tpgSpool.Controls.Add(this.lblSplKeisenTeigiCount);
            this.tpgSpool.Controls.Add(this.chkIsSpdirAutoClose);
            this.tpgSpool.Location = new System.Drawing.Point(4, 22);
            this.tpgSpool.Name = "tpgSpool";
            this.tpgSpool.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSpool.Size = new System.Drawing.Size(736, 444);
            this.tpgSpool.TabIndex = 2;
            this.tpgSpool.Text = "スプール";
            this.tpgSpool.UseVisualStyleBackColor = true;
            // 
            // tpgSu
            // 
            this.tpgSu.Controls.Add(this.lblCobolFileFormatCaption);
            this.tpgSu.Controls.Add(this.txtCobolFileFormat);
            this.tpgSu.Controls.Add(this.lblCobolStartFormatCaption);
            this.tpgSu.Controls.Add(this.txtCobolStartFormat);
            this.tpgSu.Controls.Add(this.lblCobolEndFormatCaption);
            this.tpgSu.Controls.Add(this.txtCobolEndFormat);
            this.tpgSu.Controls.Add(this.lblCobolFormat);
            this.tpgSu.Controls.Add(this.lblCobolLineCharCaption);
            this.tpgSu.Controls.Add(this.txtCobolLineChar);
            this.tpgSu.Controls.Add(this.lblSulCobolExtCaption);
            this.tpgSu.Controls.Add(this.txtSulCobolExt);
            this.tpgSu.Controls.Add(this.chkIsSaveFileExtTxt);
            this.tpgSu.Location = new System.Drawing.Point(4, 22);
            this.tpgSu.Name = "tpgSu";
            this.tpgSu.Padding = new System.Windows.Forms.Padding(3);
            this.tpgSu.Size = new System.Drawing.Size(736, 444);
            this.tpgSu.TabIndex = 3;
            this.tpgSu.Text = "ソースユニット";
            this.tpgSu.UseVisualStyleBackColor = true;
            // 
            // tpgDdf
            // 
            this.tpgDdf.Controls.Add(this.chkIsDdfZeroSuppress);
            this.tpgDdf.Controls.Add(this.chkIsDdfZeroNoDisp);
            this.tpgDdf.Controls.Add(this.chkIsDdfIndexEntryHosei);
            this.tpgDdf.Controls.Add(this.lblDdfTableKensuCaption);
            this.tpgDdf.Controls.Add(this.nudDdfTableKensu);
            this.tpgDdf.Controls.Add(this.lblDdfTableKensu);
            this.tpgDdf.Controls.Add(this.chkIsSetDdfMatchColor);
            this.tpgDdf.Controls.Add(this.lblDdfMatchBackColorCaption);
            this.tpgDdf.Controls.Add(this.btnDdfMatchBackColor);
            this.tpgDdf.Controls.Add(this.lblDdfUnmatchBackColorCaption);
            this.tpgDdf.Controls.Add(this.btnDdfUnmatchBackColor);
            this.tpgDdf.Location = new System.Drawing.Point(4, 22);
            this.tpgDdf.Name = "tpgDdf";
            this.tpgDdf.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDdf.Size = new System.Drawing.Size(736, 444);
            this.tpgDdf.TabIndex = 4;
            this.tpgDdf.Text = "DDF";
            this.tpgDdf.UseVisualStyleBackColor = true;
            // 
            // tpgFdf
            // 
            this.tpgFdf.Controls.Add(this.chkIsDispDeletedFile);
            this.tpgFdf.Controls.Add(this.chkIsDispFdfDetails);
            this.tpgFdf.Controls.Add(this.chkIsDispFdfVolumeDetails);
            this.tpgFdf.Controls.Add(this.chkIsTabFdfCountDisp);
            this.tpgFdf.Location = new System.Drawing.Point(4, 22);
            this.tpgFdf.Name = "tpgFdf";
            this.tpgFdf.Padding = new System.Windows.Forms.Padding(3);
            this.tpgFdf.Size = new System.Drawing.Size(736, 444);
            this.tpgFdf.TabIndex = 5;
            this.tpgFdf.Text = "ファイルディレクトリ";
            this.tpgFdf.UseVisualStyleBackColor = true;
            // 
            // tpgOther
            // 
            this.tpgOther.Controls.Add(this.chkIsDataGridVerticalScrollBarCapture);
            this.tpgOther.Controls.Add(this.lblValidFileNameCharCaption);
            this.tpgOther.Controls.Add(this.txtValidFileNameChar);
            this.tpgOther.Controls.Add(this.lblUnprintCharFormatCaption);
            this.tpgOther.Controls.Add(this.txtUnprintCharFormat);
            this.tpgOther.Controls.Add(this.lblUnprintCharFormat);
            this.tpgOther.Controls.Add(this.lblSaveCharCodeSetCaption);
            this.tpgOther.Controls.Add(this.cboSaveCharCodeSet);
            this.tpgOther.Controls.Add(this.lblSaveCharCodeSet);
            this.tpgOther.Controls.Add(this.lblSaveTableFolderNameCaption);
            this.tpgOther.Controls.Add(this.txtSaveTableFolderName);
            this.tpgOther.Controls.Add(this.btnSaveTableFolderName);
            this.tpgOther.Location = new System.Drawing.Point(4, 22);
            this.tpgOther.Name = "tpgOther";
            this.tpgOther.Padding = new System.Windows.Forms.Padding(3);
            this.tpgOther.Size = new System.Drawing.Size(736, 444);
            this.tpgOther.TabIndex = 6;
            this.tpgOther.Text = "その他";
            this.tpgOther.UseVisualStyleBackColor = true;
            // 
            // tpgBackup
            // 
            this.tpgBackup.Controls.Add(this.lblBackupRestorePathCaption);
            this.tpgBackup.Controls.Add(this.txtBackupRestorePath);
            this.tpgBackup.Controls.Add(this.lblBackupRestoreLogPathCaption);
            this.tpgBackup.Controls.Add(this.txtBackupRestoreLogPath);
            this.tpgBackup.Controls.Add(this.lblBackupRestorePath);
            this.tpgBackup.Controls.Add(this.chkIsBackupGzip);
            this.tpgBackup.Controls.Add(this.lblBackupRestoreHistoryCountCaption);
            this.tpgBackup.Controls.Add(this.nudBackupRestoreHistoryCount);
            this.tpgBackup.Controls.Add(this.lblBackupRestoreIntervalHourCaption);
            this.tpgBackup.Controls.Add(this.nudBackupRestoreIntervalHour);
            this.tpgBackup.Location = new System.Drawing.Point(4, 22);
            this.tpgBackup.Name = "tpgBackup";
            this.tpgBackup.Padding = new System.Windows.Forms.Padding(3);
            this.tpgBackup.Size = new System.Drawing.Size(736, 444);
            this.tpgBackup.TabIndex = 7;
            this.tpgBackup.Text = "バックアップ";
            this.tpgBackup.UseVisualStyleBackColor = true;
            // 
            // ucMsdPath1
            // 
            this.ucMsdPath1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMsdPath1.Location = new System.Drawing.Point(3, 3);
            this.ucMsdPath1.Name = "ucMsdPath1";
            this.ucMsdPath1.Size = new System.Drawing.Size(730, 438);
            this.ucMsdPath1.TabIndex = 0;
            // 
            // lblYear
            // 
            this.lblYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblYear.Location = new System.Drawing.Point(3, 3);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(730, 24);
            this.lblYear.TabIndex = 0;
            this.lblYear.Text = "日付の2桁の年に加算する年です。行を選んで加算年を選択してください (例: 加算年 1900 なら 88 は 1988 年)。";
            this.lblYear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ucYear1
            // 
            this.ucYear1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucYear1.Location = new System.Drawing.Point(3, 27);
            this.ucYear1.Name = "ucYear1";
            this.ucYear1.Size = new System.Drawing.Size(730, 414);
            this.ucYear1.TabIndex = 1;
            // 
            // chkIsSpoolMultiCrLfToSingleCrLf
            // 
            this.chkIsSpoolMultiCrLfToSingleCrLf.AutoSize = true;
            this.chkIsSpoolMultiCrLfToSingleCrLf.Location = new System.Drawing.Point(16, 16);
            this.chkIsSpoolMultiCrLfToSingleCrLf.Name = "chkIsSpoolMultiCrLfToSingleCrLf";
            this.chkIsSpoolMultiCrLfToSingleCrLf.TabIndex = 0;
            this.chkIsSpoolMultiCrLfToSingleCrLf.Text = "連続した空行を1行にまとめる";
            this.chkIsSpoolMultiCrLfToSingleCrLf.UseVisualStyleBackColor = true;
            // 
            // chkIsSplNullToSpace
            // 
            this.chkIsSplNullToSpace.AutoSize = true;
            this.chkIsSplNullToSpace.Location = new System.Drawing.Point(16, 42);
            this.chkIsSplNullToSpace.Name = "chkIsSplNullToSpace";
            this.chkIsSplNullToSpace.TabIndex = 1;
            this.chkIsSplNullToSpace.Text = "NULL文字 (0x00) を空白に変換する";
            this.chkIsSplNullToSpace.UseVisualStyleBackColor = true;
            // 
            // lblSplKeisenModeCaption
            // 
            this.lblSplKeisenModeCaption.AutoSize = true;
            this.lblSplKeisenModeCaption.Location = new System.Drawing.Point(16, 72);
            this.lblSplKeisenModeCaption.Name = "lblSplKeisenModeCaption";
            this.lblSplKeisenModeCaption.TabIndex = 2;
            this.lblSplKeisenModeCaption.Text = "見出し罫線";
            // 
            // cboSplKeisenMode
            // 
            this.cboSplKeisenMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSplKeisenMode.FormattingEnabled = true;
            this.cboSplKeisenMode.Items.AddRange(new object[] {
                        "標準",
                        "ドット罫線",
                        "太線",
                        "細線",
                        "罫線なし",
                        "定義"});
            this.cboSplKeisenMode.Location = new System.Drawing.Point(260, 68);
            this.cboSplKeisenMode.Name = "cboSplKeisenMode";
            this.cboSplKeisenMode.Size = new System.Drawing.Size(160, 20);
            this.cboSplKeisenMode.TabIndex = 3;
            this.cboSplKeisenMode.SelectedIndexChanged += new System.EventHandler(this.cboSplKeisenMode_SelectedIndexChanged);
            // 
            // lblSplKeisenTeigiCaption
            // 
            this.lblSplKeisenTeigiCaption.AutoSize = true;
            this.lblSplKeisenTeigiCaption.Location = new System.Drawing.Point(16, 100);
            this.lblSplKeisenTeigiCaption.Name = "lblSplKeisenTeigiCaption";
            this.lblSplKeisenTeigiCaption.TabIndex = 4;
            this.lblSplKeisenTeigiCaption.Text = "見出し罫線の定義";
            // 
            // txtSplKeisenTeigi
            // 
            this.txtSplKeisenTeigi.Location = new System.Drawing.Point(260, 96);
            this.txtSplKeisenTeigi.Name = "txtSplKeisenTeigi";
            this.txtSplKeisenTeigi.Size = new System.Drawing.Size(470, 19);
            this.txtSplKeisenTeigi.TabIndex = 5;
            this.txtSplKeisenTeigi.TextChanged += new System.EventHandler(this.txtSplKeisenTeigi_TextChanged);
            // 
            // lblSplKeisenTeigiCount
            // 
            this.lblSplKeisenTeigiCount.AutoSize = true;
            this.lblSplKeisenTeigiCount.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblSplKeisenTeigiCount.Location = new System.Drawing.Point(260, 120);
            this.lblSplKeisenTeigiCount.Name = "lblSplKeisenTeigiCount";
            this.lblSplKeisenTeigiCount.TabIndex = 6;
            this.lblSplKeisenTeigiCount.Text = "0文字 (定義の時に使用、76文字)";
            // 
            // chkIsSpdirAutoClose
            // 
            this.chkIsSpdirAutoClose.AutoSize = true;
            this.chkIsSpdirAutoClose.Location = new System.Drawing.Point(16, 146);
            this.chkIsSpdirAutoClose.Name = "chkIsSpdirAutoClose";
            this.chkIsSpdirAutoClose.TabIndex = 7;
            this.chkIsSpdirAutoClose.Text = "SYS@SPDIR の保存が終わったら画面を閉じる";
            this.chkIsSpdirAutoClose.UseVisualStyleBackColor = true;
            // 
            // lblCobolFileFormatCaption
            // 
            this.lblCobolFileFormatCaption.AutoSize = true;
            this.lblCobolFileFormatCaption.Location = new System.Drawing.Point(16, 20);
            this.lblCobolFileFormatCaption.Name = "lblCobolFileFormatCaption";
            this.lblCobolFileFormatCaption.TabIndex = 0;
            this.lblCobolFileFormatCaption.Text = "COPY展開したファイル名";
            // 
            // txtCobolFileFormat
            // 
            this.txtCobolFileFormat.Location = new System.Drawing.Point(260, 16);
            this.txtCobolFileFormat.Name = "txtCobolFileFormat";
            this.txtCobolFileFormat.Size = new System.Drawing.Size(200, 19);
            this.txtCobolFileFormat.TabIndex = 1;
            // 
            // lblCobolStartFormatCaption
            // 
            this.lblCobolStartFormatCaption.AutoSize = true;
            this.lblCobolStartFormatCaption.Location = new System.Drawing.Point(16, 48);
            this.lblCobolStartFormatCaption.Name = "lblCobolStartFormatCaption";
            this.lblCobolStartFormatCaption.TabIndex = 2;
            this.lblCobolStartFormatCaption.Text = "COPY展開の開始行";
            // 
            // txtCobolStartFormat
            // 
            this.txtCobolStartFormat.Location = new System.Drawing.Point(260, 44);
            this.txtCobolStartFormat.Name = "txtCobolStartFormat";
            this.txtCobolStartFormat.Size = new System.Drawing.Size(200, 19);
            this.txtCobolStartFormat.TabIndex = 3;
            // 
            // lblCobolEndFormatCaption
            // 
            this.lblCobolEndFormatCaption.AutoSize = true;
            this.lblCobolEndFormatCaption.Location = new System.Drawing.Point(16, 76);
            this.lblCobolEndFormatCaption.Name = "lblCobolEndFormatCaption";
            this.lblCobolEndFormatCaption.TabIndex = 4;
            this.lblCobolEndFormatCaption.Text = "COPY展開の終了行";
            // 
            // txtCobolEndFormat
            // 
            this.txtCobolEndFormat.Location = new System.Drawing.Point(260, 72);
            this.txtCobolEndFormat.Name = "txtCobolEndFormat";
            this.txtCobolEndFormat.Size = new System.Drawing.Size(200, 19);
            this.txtCobolEndFormat.TabIndex = 5;
            // 
            // lblCobolFormat
            // 
            this.lblCobolFormat.AutoSize = true;
            this.lblCobolFormat.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblCobolFormat.Location = new System.Drawing.Point(260, 96);
            this.lblCobolFormat.Name = "lblCobolFormat";
            this.lblCobolFormat.TabIndex = 6;
            this.lblCobolFormat.Text = "{0}:メンバー名  {1}:ソースユニットファイル名  {2}:COPY名";
            // 
            // lblCobolLineCharCaption
            // 
            this.lblCobolLineCharCaption.AutoSize = true;
            this.lblCobolLineCharCaption.Location = new System.Drawing.Point(16, 126);
            this.lblCobolLineCharCaption.Name = "lblCobolLineCharCaption";
            this.lblCobolLineCharCaption.TabIndex = 7;
            this.lblCobolLineCharCaption.Text = "開始行・終了行の埋め文字";
            // 
            // txtCobolLineChar
            // 
            this.txtCobolLineChar.Location = new System.Drawing.Point(260, 122);
            this.txtCobolLineChar.Name = "txtCobolLineChar";
            this.txtCobolLineChar.Size = new System.Drawing.Size(30, 19);
            this.txtCobolLineChar.TabIndex = 8;
            this.txtCobolLineChar.MaxLength = 1;
            // 
            // lblSulCobolExtCaption
            // 
            this.lblSulCobolExtCaption.AutoSize = true;
            this.lblSulCobolExtCaption.Location = new System.Drawing.Point(16, 154);
            this.lblSulCobolExtCaption.Name = "lblSulCobolExtCaption";
            this.lblSulCobolExtCaption.TabIndex = 9;
            this.lblSulCobolExtCaption.Text = "COBOLメンバーの保存拡張子";
            // 
            // txtSulCobolExt
            // 
            this.txtSulCobolExt.Location = new System.Drawing.Point(260, 150);
            this.txtSulCobolExt.Name = "txtSulCobolExt";
            this.txtSulCobolExt.Size = new System.Drawing.Size(80, 19);
            this.txtSulCobolExt.TabIndex = 10;
            // 
            // chkIsSaveFileExtTxt
            // 
            this.chkIsSaveFileExtTxt.AutoSize = true;
            this.chkIsSaveFileExtTxt.Location = new System.Drawing.Point(16, 178);
            this.chkIsSaveFileExtTxt.Name = "chkIsSaveFileExtTxt";
            this.chkIsSaveFileExtTxt.TabIndex = 11;
            this.chkIsSaveFileExtTxt.Text = "COBOL以外のメンバーは拡張子 .txt で保存する";
            this.chkIsSaveFileExtTxt.UseVisualStyleBackColor = true;
            // 
            // chkIsDdfZeroSuppress
            // 
            this.chkIsDdfZeroSuppress.AutoSize = true;
            this.chkIsDdfZeroSuppress.Location = new System.Drawing.Point(16, 16);
            this.chkIsDdfZeroSuppress.Name = "chkIsDdfZeroSuppress";
            this.chkIsDdfZeroSuppress.TabIndex = 0;
            this.chkIsDdfZeroSuppress.Text = "数値をゼロサプレスして表示する";
            this.chkIsDdfZeroSuppress.UseVisualStyleBackColor = true;
            // 
            // chkIsDdfZeroNoDisp
            // 
            this.chkIsDdfZeroNoDisp.AutoSize = true;
            this.chkIsDdfZeroNoDisp.Location = new System.Drawing.Point(16, 42);
            this.chkIsDdfZeroNoDisp.Name = "chkIsDdfZeroNoDisp";
            this.chkIsDdfZeroNoDisp.TabIndex = 1;
            this.chkIsDdfZeroNoDisp.Text = "値が 0 の数値を表示しない";
            this.chkIsDdfZeroNoDisp.UseVisualStyleBackColor = true;
            // 
            // chkIsDdfIndexEntryHosei
            // 
            this.chkIsDdfIndexEntryHosei.AutoSize = true;
            this.chkIsDdfIndexEntryHosei.Location = new System.Drawing.Point(16, 68);
            this.chkIsDdfIndexEntryHosei.Name = "chkIsDdfIndexEntryHosei";
            this.chkIsDdfIndexEntryHosei.TabIndex = 2;
            this.chkIsDdfIndexEntryHosei.Text = "索引エントリのアドレスを補正する";
            this.chkIsDdfIndexEntryHosei.UseVisualStyleBackColor = true;
            // 
            // lblDdfTableKensuCaption
            // 
            this.lblDdfTableKensuCaption.AutoSize = true;
            this.lblDdfTableKensuCaption.Location = new System.Drawing.Point(16, 98);
            this.lblDdfTableKensuCaption.Name = "lblDdfTableKensuCaption";
            this.lblDdfTableKensuCaption.TabIndex = 3;
            this.lblDdfTableKensuCaption.Text = "表の詳細を一覧で読み込む最大の表数";
            // 
            // nudDdfTableKensu
            // 
            this.nudDdfTableKensu.Location = new System.Drawing.Point(260, 94);
            this.nudDdfTableKensu.Maximum = new decimal(new int[] {
                        100000,
                        0,
                        0,
                        0});
            this.nudDdfTableKensu.Minimum = new decimal(new int[] {
                        0,
                        0,
                        0,
                        0});
            this.nudDdfTableKensu.Name = "nudDdfTableKensu";
            this.nudDdfTableKensu.Size = new System.Drawing.Size(80, 19);
            this.nudDdfTableKensu.TabIndex = 4;
            this.nudDdfTableKensu.ThousandsSeparator = true;
            // 
            // lblDdfTableKensu
            // 
            this.lblDdfTableKensu.AutoSize = true;
            this.lblDdfTableKensu.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblDdfTableKensu.Location = new System.Drawing.Point(260, 118);
            this.lblDdfTableKensu.Name = "lblDdfTableKensu";
            this.lblDdfTableKensu.TabIndex = 5;
            this.lblDdfTableKensu.Text = "これを超える時は、表を選んだ時にその詳細を読み込みます";
            // 
            // chkIsSetDdfMatchColor
            // 
            this.chkIsSetDdfMatchColor.AutoSize = true;
            this.chkIsSetDdfMatchColor.Location = new System.Drawing.Point(16, 144);
            this.chkIsSetDdfMatchColor.Name = "chkIsSetDdfMatchColor";
            this.chkIsSetDdfMatchColor.TabIndex = 6;
            this.chkIsSetDdfMatchColor.Text = "パターン文字列との一致を行の背景色で示す";
            this.chkIsSetDdfMatchColor.UseVisualStyleBackColor = true;
            // 
            // lblDdfMatchBackColorCaption
            // 
            this.lblDdfMatchBackColorCaption.AutoSize = true;
            this.lblDdfMatchBackColorCaption.Location = new System.Drawing.Point(16, 174);
            this.lblDdfMatchBackColorCaption.Name = "lblDdfMatchBackColorCaption";
            this.lblDdfMatchBackColorCaption.TabIndex = 7;
            this.lblDdfMatchBackColorCaption.Text = "一致した行の背景色";
            // 
            // btnDdfMatchBackColor
            // 
            this.btnDdfMatchBackColor.Location = new System.Drawing.Point(260, 169);
            this.btnDdfMatchBackColor.Name = "btnDdfMatchBackColor";
            this.btnDdfMatchBackColor.Size = new System.Drawing.Size(80, 23);
            this.btnDdfMatchBackColor.TabIndex = 8;
            this.btnDdfMatchBackColor.UseVisualStyleBackColor = false;
            this.btnDdfMatchBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblDdfUnmatchBackColorCaption
            // 
            this.lblDdfUnmatchBackColorCaption.AutoSize = true;
            this.lblDdfUnmatchBackColorCaption.Location = new System.Drawing.Point(16, 202);
            this.lblDdfUnmatchBackColorCaption.Name = "lblDdfUnmatchBackColorCaption";
            this.lblDdfUnmatchBackColorCaption.TabIndex = 9;
            this.lblDdfUnmatchBackColorCaption.Text = "一致しない行の背景色";
            // 
            // btnDdfUnmatchBackColor
            // 
            this.btnDdfUnmatchBackColor.Location = new System.Drawing.Point(260, 197);
            this.btnDdfUnmatchBackColor.Name = "btnDdfUnmatchBackColor";
            this.btnDdfUnmatchBackColor.Size = new System.Drawing.Size(80, 23);
            this.btnDdfUnmatchBackColor.TabIndex = 10;
            this.btnDdfUnmatchBackColor.UseVisualStyleBackColor = false;
            this.btnDdfUnmatchBackColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // chkIsDispDeletedFile
            // 
            this.chkIsDispDeletedFile.AutoSize = true;
            this.chkIsDispDeletedFile.Location = new System.Drawing.Point(16, 16);
            this.chkIsDispDeletedFile.Name = "chkIsDispDeletedFile";
            this.chkIsDispDeletedFile.TabIndex = 0;
            this.chkIsDispDeletedFile.Text = "削除されたファイルも表示する";
            this.chkIsDispDeletedFile.UseVisualStyleBackColor = true;
            // 
            // chkIsDispFdfDetails
            // 
            this.chkIsDispFdfDetails.AutoSize = true;
            this.chkIsDispFdfDetails.Location = new System.Drawing.Point(16, 42);
            this.chkIsDispFdfDetails.Name = "chkIsDispFdfDetails";
            this.chkIsDispFdfDetails.TabIndex = 1;
            this.chkIsDispFdfDetails.Text = "選択したファイルの詳細を表示する";
            this.chkIsDispFdfDetails.UseVisualStyleBackColor = true;
            // 
            // chkIsDispFdfVolumeDetails
            // 
            this.chkIsDispFdfVolumeDetails.AutoSize = true;
            this.chkIsDispFdfVolumeDetails.Location = new System.Drawing.Point(16, 68);
            this.chkIsDispFdfVolumeDetails.Name = "chkIsDispFdfVolumeDetails";
            this.chkIsDispFdfVolumeDetails.TabIndex = 2;
            this.chkIsDispFdfVolumeDetails.Text = "詳細にボリュームの項目も表示する";
            this.chkIsDispFdfVolumeDetails.UseVisualStyleBackColor = true;
            // 
            // chkIsTabFdfCountDisp
            // 
            this.chkIsTabFdfCountDisp.AutoSize = true;
            this.chkIsTabFdfCountDisp.Location = new System.Drawing.Point(16, 94);
            this.chkIsTabFdfCountDisp.Name = "chkIsTabFdfCountDisp";
            this.chkIsTabFdfCountDisp.TabIndex = 3;
            this.chkIsTabFdfCountDisp.Text = "分割表示のタブに件数を表示する";
            this.chkIsTabFdfCountDisp.UseVisualStyleBackColor = true;
            // 
            // chkIsDataGridVerticalScrollBarCapture
            // 
            this.chkIsDataGridVerticalScrollBarCapture.AutoSize = true;
            this.chkIsDataGridVerticalScrollBarCapture.Location = new System.Drawing.Point(16, 16);
            this.chkIsDataGridVerticalScrollBarCapture.Name = "chkIsDataGridVerticalScrollBarCapture";
            this.chkIsDataGridVerticalScrollBarCapture.TabIndex = 0;
            this.chkIsDataGridVerticalScrollBarCapture.Text = "表の縦スクロールバーをドラッグしている間は表示を更新しない";
            this.chkIsDataGridVerticalScrollBarCapture.UseVisualStyleBackColor = true;
            // 
            // lblValidFileNameCharCaption
            // 
            this.lblValidFileNameCharCaption.AutoSize = true;
            this.lblValidFileNameCharCaption.Location = new System.Drawing.Point(16, 46);
            this.lblValidFileNameCharCaption.Name = "lblValidFileNameCharCaption";
            this.lblValidFileNameCharCaption.TabIndex = 1;
            this.lblValidFileNameCharCaption.Text = "ファイル名に使えない文字の置換文字";
            // 
            // txtValidFileNameChar
            // 
            this.txtValidFileNameChar.Location = new System.Drawing.Point(260, 42);
            this.txtValidFileNameChar.Name = "txtValidFileNameChar";
            this.txtValidFileNameChar.Size = new System.Drawing.Size(40, 19);
            this.txtValidFileNameChar.TabIndex = 2;
            // 
            // lblUnprintCharFormatCaption
            // 
            this.lblUnprintCharFormatCaption.AutoSize = true;
            this.lblUnprintCharFormatCaption.Location = new System.Drawing.Point(16, 74);
            this.lblUnprintCharFormatCaption.Name = "lblUnprintCharFormatCaption";
            this.lblUnprintCharFormatCaption.TabIndex = 3;
            this.lblUnprintCharFormatCaption.Text = "表示できない文字の表示";
            // 
            // txtUnprintCharFormat
            // 
            this.txtUnprintCharFormat.Location = new System.Drawing.Point(260, 70);
            this.txtUnprintCharFormat.Name = "txtUnprintCharFormat";
            this.txtUnprintCharFormat.Size = new System.Drawing.Size(120, 19);
            this.txtUnprintCharFormat.TabIndex = 4;
            // 
            // lblUnprintCharFormat
            // 
            this.lblUnprintCharFormat.AutoSize = true;
            this.lblUnprintCharFormat.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblUnprintCharFormat.Location = new System.Drawing.Point(260, 94);
            this.lblUnprintCharFormat.Name = "lblUnprintCharFormat";
            this.lblUnprintCharFormat.TabIndex = 5;
            this.lblUnprintCharFormat.Text = "{0}:文字コード  (例: <{0:X2}>)";
            // 
            // lblSaveCharCodeSetCaption
            // 
            this.lblSaveCharCodeSetCaption.AutoSize = true;
            this.lblSaveCharCodeSetCaption.Location = new System.Drawing.Point(16, 124);
            this.lblSaveCharCodeSetCaption.Name = "lblSaveCharCodeSetCaption";
            this.lblSaveCharCodeSetCaption.TabIndex = 6;
            this.lblSaveCharCodeSetCaption.Text = "保存するテキストの文字コード";
            // 
            // cboSaveCharCodeSet
            // 
            this.cboSaveCharCodeSet.FormattingEnabled = true;
            this.cboSaveCharCodeSet.Items.AddRange(new object[] {
                        "shift_jis",
                        "euc-jp",
                        "iso-2022-jp",
                        "utf-8",
                        "utf-16"});
            this.cboSaveCharCodeSet.Location = new System.Drawing.Point(260, 120);
            this.cboSaveCharCodeSet.Name = "cboSaveCharCodeSet";
            this.cboSaveCharCodeSet.Size = new System.Drawing.Size(160, 20);
            this.cboSaveCharCodeSet.TabIndex = 7;
            // 
            // lblSaveCharCodeSet
            // 
            this.lblSaveCharCodeSet.AutoSize = true;
            this.lblSaveCharCodeSet.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblSaveCharCodeSet.Location = new System.Drawing.Point(260, 144);
            this.lblSaveCharCodeSet.Name = "lblSaveCharCodeSet";
            this.lblSaveCharCodeSet.TabIndex = 8;
            this.lblSaveCharCodeSet.Text = "空欄は Shift_JIS";
            // 
            // lblSaveTableFolderNameCaption
            // 
            this.lblSaveTableFolderNameCaption.AutoSize = true;
            this.lblSaveTableFolderNameCaption.Location = new System.Drawing.Point(16, 174);
            this.lblSaveTableFolderNameCaption.Name = "lblSaveTableFolderNameCaption";
            this.lblSaveTableFolderNameCaption.TabIndex = 9;
            this.lblSaveTableFolderNameCaption.Text = "表の保存先フォルダ";
            // 
            // txtSaveTableFolderName
            // 
            this.txtSaveTableFolderName.Location = new System.Drawing.Point(260, 170);
            this.txtSaveTableFolderName.Name = "txtSaveTableFolderName";
            this.txtSaveTableFolderName.Size = new System.Drawing.Size(400, 19);
            this.txtSaveTableFolderName.TabIndex = 10;
            // 
            // btnSaveTableFolderName
            // 
            this.btnSaveTableFolderName.Location = new System.Drawing.Point(664, 168);
            this.btnSaveTableFolderName.Name = "btnSaveTableFolderName";
            this.btnSaveTableFolderName.Size = new System.Drawing.Size(23, 23);
            this.btnSaveTableFolderName.TabIndex = 11;
            this.btnSaveTableFolderName.Text = "...";
            this.btnSaveTableFolderName.UseVisualStyleBackColor = true;
            this.btnSaveTableFolderName.Click += new System.EventHandler(this.btnSaveTableFolderName_Click);
            // 
            // lblBackupRestorePathCaption
            // 
            this.lblBackupRestorePathCaption.AutoSize = true;
            this.lblBackupRestorePathCaption.Location = new System.Drawing.Point(16, 20);
            this.lblBackupRestorePathCaption.Name = "lblBackupRestorePathCaption";
            this.lblBackupRestorePathCaption.TabIndex = 0;
            this.lblBackupRestorePathCaption.Text = "バックアップ先";
            // 
            // txtBackupRestorePath
            // 
            this.txtBackupRestorePath.Location = new System.Drawing.Point(260, 16);
            this.txtBackupRestorePath.Name = "txtBackupRestorePath";
            this.txtBackupRestorePath.Size = new System.Drawing.Size(400, 19);
            this.txtBackupRestorePath.TabIndex = 1;
            // 
            // lblBackupRestoreLogPathCaption
            // 
            this.lblBackupRestoreLogPathCaption.AutoSize = true;
            this.lblBackupRestoreLogPathCaption.Location = new System.Drawing.Point(16, 48);
            this.lblBackupRestoreLogPathCaption.Name = "lblBackupRestoreLogPathCaption";
            this.lblBackupRestoreLogPathCaption.TabIndex = 2;
            this.lblBackupRestoreLogPathCaption.Text = "ログの保存先";
            // 
            // txtBackupRestoreLogPath
            // 
            this.txtBackupRestoreLogPath.Location = new System.Drawing.Point(260, 44);
            this.txtBackupRestoreLogPath.Name = "txtBackupRestoreLogPath";
            this.txtBackupRestoreLogPath.Size = new System.Drawing.Size(400, 19);
            this.txtBackupRestoreLogPath.TabIndex = 3;
            // 
            // lblBackupRestorePath
            // 
            this.lblBackupRestorePath.AutoSize = true;
            this.lblBackupRestorePath.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblBackupRestorePath.Location = new System.Drawing.Point(260, 68);
            this.lblBackupRestorePath.Name = "lblBackupRestorePath";
            this.lblBackupRestorePath.TabIndex = 4;
            this.lblBackupRestorePath.Text = "{0}:デスクトップ  {1}:ドキュメント  {2}:登録名  {3}:曜日番号(0-6)  {4}:曜日  {5}:現在日時";
            // 
            // chkIsBackupGzip
            // 
            this.chkIsBackupGzip.AutoSize = true;
            this.chkIsBackupGzip.Location = new System.Drawing.Point(16, 94);
            this.chkIsBackupGzip.Name = "chkIsBackupGzip";
            this.chkIsBackupGzip.TabIndex = 5;
            this.chkIsBackupGzip.Text = "gzip で圧縮する (拡張子 .gz、圧縮しない時は .az)";
            this.chkIsBackupGzip.UseVisualStyleBackColor = true;
            // 
            // lblBackupRestoreHistoryCountCaption
            // 
            this.lblBackupRestoreHistoryCountCaption.AutoSize = true;
            this.lblBackupRestoreHistoryCountCaption.Location = new System.Drawing.Point(16, 124);
            this.lblBackupRestoreHistoryCountCaption.Name = "lblBackupRestoreHistoryCountCaption";
            this.lblBackupRestoreHistoryCountCaption.TabIndex = 6;
            this.lblBackupRestoreHistoryCountCaption.Text = "保存する世代数";
            // 
            // nudBackupRestoreHistoryCount
            // 
            this.nudBackupRestoreHistoryCount.Location = new System.Drawing.Point(260, 120);
            this.nudBackupRestoreHistoryCount.Maximum = new decimal(new int[] {
                        99,
                        0,
                        0,
                        0});
            this.nudBackupRestoreHistoryCount.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.nudBackupRestoreHistoryCount.Name = "nudBackupRestoreHistoryCount";
            this.nudBackupRestoreHistoryCount.Size = new System.Drawing.Size(80, 19);
            this.nudBackupRestoreHistoryCount.TabIndex = 7;
            this.nudBackupRestoreHistoryCount.ThousandsSeparator = true;
            // 
            // lblBackupRestoreIntervalHourCaption
            // 
            this.lblBackupRestoreIntervalHourCaption.AutoSize = true;
            this.lblBackupRestoreIntervalHourCaption.Location = new System.Drawing.Point(16, 152);
            this.lblBackupRestoreIntervalHourCaption.Name = "lblBackupRestoreIntervalHourCaption";
            this.lblBackupRestoreIntervalHourCaption.TabIndex = 8;
            this.lblBackupRestoreIntervalHourCaption.Text = "バックアップの間隔 (時間)";
            // 
            // nudBackupRestoreIntervalHour
            // 
            this.nudBackupRestoreIntervalHour.Location = new System.Drawing.Point(260, 148);
            this.nudBackupRestoreIntervalHour.Maximum = new decimal(new int[] {
                        999,
                        0,
                        0,
                        0});
            this.nudBackupRestoreIntervalHour.Minimum = new decimal(new int[] {
                        0,
                        0,
                        0,
                        0});
            this.nudBackupRestoreIntervalHour.Name = "nudBackupRestoreIntervalHour";
            this.nudBackupRestoreIntervalHour.Size = new System.Drawing.Size(80, 19);
            this.nudBackupRestoreIntervalHour.TabIndex = 9;
            this.nudBackupRestoreIntervalHour.ThousandsSeparator = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(596, 486);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(677, 486);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // colorDialog1
            // 
            this.colorDialog1.FullOpen = true;
            // 
            // frmOption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(760, 517);
            this.Controls.Add(this.tbcOption);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "frmOption";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "オプション";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOption_FormClosed);
            this.Load += new System.EventHandler(this.frmOption_Load);
            this.tbcOption.ResumeLayout(false);
            this.tpgMsd.ResumeLayout(false);
            this.tpgYear.ResumeLayout(false);
            this.tpgSpool.ResumeLayout(false);
            this.tpgSpool.PerformLayout();
            this.tpgSu.ResumeLayout(false);
            this.tpgSu.PerformLayout();
            this.tpgDdf.ResumeLayout(false);
            this.tpgDdf.PerformLayout();
            this.tpgFdf.ResumeLayout(false);
            this.tpgFdf.PerformLayout();
            this.tpgOther.ResumeLayout(false);
            this.tpgOther.PerformLayout();
            this.tpgBackup.ResumeLayout(false);
            this.tpgBackup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudDdfTableKensu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackupRestoreHistoryCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBackupRestoreIntervalHour)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tbcOption;
        private System.Windows.Forms.TabPage tpgMsd;
        private System.Windows.Forms.TabPage tpgYear;
        private System.Windows.Forms.TabPage tpgSpool;
        private System.Windows.Forms.TabPage tpgSu;
        private System.Windows.Forms.TabPage tpgDdf;
        private System.Windows.Forms.TabPage tpgFdf;
        private System.Windows.Forms.TabPage tpgOther;
        private System.Windows.Forms.TabPage tpgBackup;
        private FenvinixVol2K.UcMsdPath ucMsdPath1;
        private System.Windows.Forms.Label lblYear;
        private FenvinixVol2K.UcYear ucYear1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.CheckBox chkIsSpoolMultiCrLfToSingleCrLf;
        private System.Windows.Forms.CheckBox chkIsSplNullToSpace;
        private System.Windows.Forms.Label lblSplKeisenModeCaption;
        private System.Windows.Forms.ComboBox cboSplKeisenMode;
        private System.Windows.Forms.Label lblSplKeisenTeigiCaption;
        private System.Windows.Forms.TextBox txtSplKeisenTeigi;
        private System.Windows.Forms.Label lblSplKeisenTeigiCount;
        private System.Windows.Forms.CheckBox chkIsSpdirAutoClose;
        private System.Windows.Forms.Label lblCobolFileFormatCaption;
        private System.Windows.Forms.TextBox txtCobolFileFormat;
        private System.Windows.Forms.Label lblCobolStartFormatCaption;
        private System.Windows.Forms.TextBox txtCobolStartFormat;
        private System.Windows.Forms.Label lblCobolEndFormatCaption;
        private System.Windows.Forms.TextBox txtCobolEndFormat;
        private System.Windows.Forms.Label lblCobolFormat;
        private System.Windows.Forms.Label lblCobolLineCharCaption;
        private System.Windows.Forms.TextBox txtCobolLineChar;
        private System.Windows.Forms.Label lblSulCobolExtCaption;
        private System.Windows.Forms.TextBox txtSulCobolExt;
        private System.Windows.Forms.CheckBox chkIsSaveFileExtTxt;
        private System.Windows.Forms.CheckBox chkIsDdfZeroSuppress;
        private System.Windows.Forms.CheckBox chkIsDdfZeroNoDisp;
        private System.Windows.Forms.CheckBox chkIsDdfIndexEntryHosei;
        private System.Windows.Forms.Label lblDdfTableKensuCaption;
        private System.Windows.Forms.NumericUpDown nudDdfTableKensu;
        private System.Windows.Forms.Label lblDdfTableKensu;
        private System.Windows.Forms.CheckBox chkIsSetDdfMatchColor;
        private System.Windows.Forms.Label lblDdfMatchBackColorCaption;
        private System.Windows.Forms.Button btnDdfMatchBackColor;
        private System.Windows.Forms.Label lblDdfUnmatchBackColorCaption;
        private System.Windows.Forms.Button btnDdfUnmatchBackColor;
        private System.Windows.Forms.CheckBox chkIsDispDeletedFile;
        private System.Windows.Forms.CheckBox chkIsDispFdfDetails;
        private System.Windows.Forms.CheckBox chkIsDispFdfVolumeDetails;
        private System.Windows.Forms.CheckBox chkIsTabFdfCountDisp;
        private System.Windows.Forms.CheckBox chkIsDataGridVerticalScrollBarCapture;
        private System.Windows.Forms.Label lblValidFileNameCharCaption;
        private System.Windows.Forms.TextBox txtValidFileNameChar;
        private System.Windows.Forms.Label lblUnprintCharFormatCaption;
        private System.Windows.Forms.TextBox txtUnprintCharFormat;
        private System.Windows.Forms.Label lblUnprintCharFormat;
        private System.Windows.Forms.Label lblSaveCharCodeSetCaption;
        private System.Windows.Forms.ComboBox cboSaveCharCodeSet;
        private System.Windows.Forms.Label lblSaveCharCodeSet;
        private System.Windows.Forms.Label lblSaveTableFolderNameCaption;
        private System.Windows.Forms.TextBox txtSaveTableFolderName;
        private System.Windows.Forms.Button btnSaveTableFolderName;
        private System.Windows.Forms.Label lblBackupRestorePathCaption;
        private System.Windows.Forms.TextBox txtBackupRestorePath;
        private System.Windows.Forms.Label lblBackupRestoreLogPathCaption;
        private System.Windows.Forms.TextBox txtBackupRestoreLogPath;
        private System.Windows.Forms.Label lblBackupRestorePath;
        private System.Windows.Forms.CheckBox chkIsBackupGzip;
        private System.Windows.Forms.Label lblBackupRestoreHistoryCountCaption;
        private System.Windows.Forms.NumericUpDown nudBackupRestoreHistoryCount;
        private System.Windows.Forms.Label lblBackupRestoreIntervalHourCaption;
        private System.Windows.Forms.NumericUpDown nudBackupRestoreIntervalHour;
    }
}

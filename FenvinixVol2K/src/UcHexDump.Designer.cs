namespace FenvinixVol2K {
	partial class UcHexDump {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pnlDansu = new System.Windows.Forms.Panel();
			this.cboDansu = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pnlMember = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lblMemberSize = new System.Windows.Forms.Label();
			this.cmbMember = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.lblFileSize = new System.Windows.Forms.Label();
			this.lblFileId = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblId = new System.Windows.Forms.Label();
			this.rbuUtf8 = new System.Windows.Forms.RadioButton();
			this.rbuSjis = new System.Windows.Forms.RadioButton();
			this.rbuJis = new System.Windows.Forms.RadioButton();
			this.rbuAscii = new System.Windows.Forms.RadioButton();
			this.rbuEbcdicE = new System.Windows.Forms.RadioButton();
			this.rbuEbcdicJ = new System.Windows.Forms.RadioButton();
			this.lvDump = new System.Windows.Forms.ListView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.panel1.SuspendLayout();
			this.pnlDansu.SuspendLayout();
			this.pnlMember.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.pnlDansu);
			this.panel1.Controls.Add(this.pnlMember);
			this.panel1.Controls.Add(this.lblFileSize);
			this.panel1.Controls.Add(this.lblFileId);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.lblId);
			this.panel1.Controls.Add(this.rbuUtf8);
			this.panel1.Controls.Add(this.rbuSjis);
			this.panel1.Controls.Add(this.rbuJis);
			this.panel1.Controls.Add(this.rbuAscii);
			this.panel1.Controls.Add(this.rbuEbcdicE);
			this.panel1.Controls.Add(this.rbuEbcdicJ);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(932, 24);
			this.panel1.TabIndex = 0;
			// 
			// pnlDansu
			// 
			this.pnlDansu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlDansu.Controls.Add(this.cboDansu);
			this.pnlDansu.Controls.Add(this.label2);
			this.pnlDansu.Location = new System.Drawing.Point(668, 0);
			this.pnlDansu.Name = "pnlDansu";
			this.pnlDansu.Size = new System.Drawing.Size(122, 24);
			this.pnlDansu.TabIndex = 5;
			// 
			// cboDansu
			// 
			this.cboDansu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboDansu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDansu.FormattingEnabled = true;
			this.cboDansu.Location = new System.Drawing.Point(50, 2);
			this.cboDansu.Name = "cboDansu";
			this.cboDansu.Size = new System.Drawing.Size(69, 20);
			this.cboDansu.TabIndex = 1;
			this.toolTip1.SetToolTip(this.cboDansu, "１行のバイト数");
			this.cboDansu.SelectedIndexChanged += new System.EventHandler(this.cboDansu_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(0, 5);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(44, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = "バイト数";
			this.toolTip1.SetToolTip(this.label2, "１行のバイト数");
			// 
			// pnlMember
			// 
			this.pnlMember.Controls.Add(this.label1);
			this.pnlMember.Controls.Add(this.lblMemberSize);
			this.pnlMember.Controls.Add(this.cmbMember);
			this.pnlMember.Controls.Add(this.label4);
			this.pnlMember.Location = new System.Drawing.Point(324, 0);
			this.pnlMember.Name = "pnlMember";
			this.pnlMember.Size = new System.Drawing.Size(285, 24);
			this.pnlMember.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(0, 5);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "メンバー";
			// 
			// lblMemberSize
			// 
			this.lblMemberSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblMemberSize.Location = new System.Drawing.Point(194, 2);
			this.lblMemberSize.Name = "lblMemberSize";
			this.lblMemberSize.Size = new System.Drawing.Size(88, 18);
			this.lblMemberSize.TabIndex = 3;
			this.lblMemberSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cmbMember
			// 
			this.cmbMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMember.FormattingEnabled = true;
			this.cmbMember.Location = new System.Drawing.Point(48, 2);
			this.cmbMember.MaxDropDownItems = 48;
			this.cmbMember.Name = "cmbMember";
			this.cmbMember.Size = new System.Drawing.Size(100, 20);
			this.cmbMember.TabIndex = 1;
			this.cmbMember.SelectedIndexChanged += new System.EventHandler(this.cmbMember_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(154, 5);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "サイズ";
			// 
			// lblFileSize
			// 
			this.lblFileSize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFileSize.Location = new System.Drawing.Point(230, 2);
			this.lblFileSize.Name = "lblFileSize";
			this.lblFileSize.Size = new System.Drawing.Size(88, 18);
			this.lblFileSize.TabIndex = 3;
			this.lblFileSize.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblFileId
			// 
			this.lblFileId.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblFileId.Location = new System.Drawing.Point(56, 2);
			this.lblFileId.Name = "lblFileId";
			this.lblFileId.Size = new System.Drawing.Size(128, 18);
			this.lblFileId.TabIndex = 1;
			this.lblFileId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(190, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(34, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "サイズ";
			// 
			// lblId
			// 
			this.lblId.AutoSize = true;
			this.lblId.Location = new System.Drawing.Point(0, 5);
			this.lblId.Name = "lblId";
			this.lblId.Size = new System.Drawing.Size(50, 12);
			this.lblId.TabIndex = 0;
			this.lblId.Text = "ファイルID";
			// 
			// rbuUtf8
			// 
			this.rbuUtf8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbuUtf8.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbuUtf8.AutoSize = true;
			this.rbuUtf8.Location = new System.Drawing.Point(908, 0);
			this.rbuUtf8.Name = "rbuUtf8";
			this.rbuUtf8.Size = new System.Drawing.Size(23, 22);
			this.rbuUtf8.TabIndex = 11;
			this.rbuUtf8.Text = "U";
			this.rbuUtf8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.rbuUtf8, "UTF-8");
			this.rbuUtf8.UseVisualStyleBackColor = true;
			this.rbuUtf8.CheckedChanged += new System.EventHandler(this.dumpViewerCode_CheckedChanged);
			// 
			// rbuSjis
			// 
			this.rbuSjis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbuSjis.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbuSjis.AutoSize = true;
			this.rbuSjis.Location = new System.Drawing.Point(888, 0);
			this.rbuSjis.Name = "rbuSjis";
			this.rbuSjis.Size = new System.Drawing.Size(22, 22);
			this.rbuSjis.TabIndex = 10;
			this.rbuSjis.Text = "S";
			this.rbuSjis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.rbuSjis, "Shift-JIS");
			this.rbuSjis.UseVisualStyleBackColor = true;
			this.rbuSjis.CheckedChanged += new System.EventHandler(this.dumpViewerCode_CheckedChanged);
			// 
			// rbuJis
			// 
			this.rbuJis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbuJis.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbuJis.AutoSize = true;
			this.rbuJis.Location = new System.Drawing.Point(867, 0);
			this.rbuJis.Name = "rbuJis";
			this.rbuJis.Size = new System.Drawing.Size(22, 22);
			this.rbuJis.TabIndex = 9;
			this.rbuJis.Text = "J";
			this.rbuJis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.rbuJis, "JIS");
			this.rbuJis.UseVisualStyleBackColor = true;
			this.rbuJis.CheckedChanged += new System.EventHandler(this.dumpViewerCode_CheckedChanged);
			// 
			// rbuAscii
			// 
			this.rbuAscii.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbuAscii.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbuAscii.AutoSize = true;
			this.rbuAscii.Location = new System.Drawing.Point(845, 0);
			this.rbuAscii.Name = "rbuAscii";
			this.rbuAscii.Size = new System.Drawing.Size(23, 22);
			this.rbuAscii.TabIndex = 8;
			this.rbuAscii.Text = "A";
			this.rbuAscii.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.rbuAscii, "ASCII");
			this.rbuAscii.UseVisualStyleBackColor = true;
			this.rbuAscii.CheckedChanged += new System.EventHandler(this.dumpViewerCode_CheckedChanged);
			// 
			// rbuEbcdicE
			// 
			this.rbuEbcdicE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbuEbcdicE.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbuEbcdicE.AutoSize = true;
			this.rbuEbcdicE.Location = new System.Drawing.Point(824, 0);
			this.rbuEbcdicE.Name = "rbuEbcdicE";
			this.rbuEbcdicE.Size = new System.Drawing.Size(22, 22);
			this.rbuEbcdicE.TabIndex = 7;
			this.rbuEbcdicE.Text = "F";
			this.rbuEbcdicE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.rbuEbcdicE, "EBCDIC-英数カナ");
			this.rbuEbcdicE.UseVisualStyleBackColor = true;
			this.rbuEbcdicE.CheckedChanged += new System.EventHandler(this.dumpViewerCode_CheckedChanged);
			// 
			// rbuEbcdicJ
			// 
			this.rbuEbcdicJ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rbuEbcdicJ.Appearance = System.Windows.Forms.Appearance.Button;
			this.rbuEbcdicJ.AutoSize = true;
			this.rbuEbcdicJ.Location = new System.Drawing.Point(803, 0);
			this.rbuEbcdicJ.Name = "rbuEbcdicJ";
			this.rbuEbcdicJ.Size = new System.Drawing.Size(22, 22);
			this.rbuEbcdicJ.TabIndex = 6;
			this.rbuEbcdicJ.Text = "E";
			this.rbuEbcdicJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.toolTip1.SetToolTip(this.rbuEbcdicJ, "EBCDIC-日本語");
			this.rbuEbcdicJ.UseVisualStyleBackColor = true;
			this.rbuEbcdicJ.CheckedChanged += new System.EventHandler(this.dumpViewerCode_CheckedChanged);
			// 
			// lvDump
			// 
			this.lvDump.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvDump.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.lvDump.Location = new System.Drawing.Point(0, 24);
			this.lvDump.Name = "lvDump";
			this.lvDump.Size = new System.Drawing.Size(932, 547);
			this.lvDump.TabIndex = 1;
			this.lvDump.UseCompatibleStateImageBehavior = false;
			this.lvDump.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.lvDump_RetrieveVirtualItem);
			// 
			// UcHexDump
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lvDump);
			this.Controls.Add(this.panel1);
			this.Name = "UcHexDump";
			this.Size = new System.Drawing.Size(932, 571);
			this.Load += new System.EventHandler(this.UcHexDump_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlDansu.ResumeLayout(false);
			this.pnlDansu.PerformLayout();
			this.pnlMember.ResumeLayout(false);
			this.pnlMember.PerformLayout();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel pnlMember;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblMemberSize;
		private System.Windows.Forms.ComboBox cmbMember;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblFileSize;
		private System.Windows.Forms.Label lblFileId;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblId;
		private System.Windows.Forms.RadioButton rbuSjis;
		private System.Windows.Forms.RadioButton rbuJis;
		private System.Windows.Forms.RadioButton rbuAscii;
		private System.Windows.Forms.RadioButton rbuEbcdicE;
		private System.Windows.Forms.RadioButton rbuEbcdicJ;
		private System.Windows.Forms.ComboBox cboDansu;
		private System.Windows.Forms.ListView lvDump;
		private System.Windows.Forms.Panel pnlDansu;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.RadioButton rbuUtf8;
	}
}

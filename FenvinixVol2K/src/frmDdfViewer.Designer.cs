namespace FenvinixVol2K
{
    partial class frmDdfViewer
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDdfViewer));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbcTable = new System.Windows.Forms.TabControl();
            this.tbpTableList = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lvTables = new System.Windows.Forms.ListView();
            this.lvKeyList = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbDdf = new FenvinixVol2K.UcFileIdSelectComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbpFieldList = new System.Windows.Forms.TabPage();
            this.ucFields1 = new FenvinixVol2K.UcColumns();
            this.tbpRecordList = new System.Windows.Forms.TabPage();
            this.dgvTable1 = new FenvinixVol2K.UcDataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblKihonhyomei = new System.Windows.Forms.Label();
            this.lblYukoRecordSu = new System.Windows.Forms.Label();
            this.lblKihonhyonosetsumei = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblKeyFileID = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tbcTable.SuspendLayout();
            this.tbpTableList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tbpFieldList.SuspendLayout();
            this.tbpRecordList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable1)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "基本表名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(560, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 12);
            this.label2.TabIndex = 6;
            this.label2.Text = "キーファイルID";
            // 
            // tbcTable
            // 
            this.tbcTable.Controls.Add(this.tbpTableList);
            this.tbcTable.Controls.Add(this.tbpFieldList);
            this.tbcTable.Controls.Add(this.tbpRecordList);
            this.tbcTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcTable.Location = new System.Drawing.Point(2, 2);
            this.tbcTable.Name = "tbcTable";
            this.tbcTable.SelectedIndex = 0;
            this.tbcTable.Size = new System.Drawing.Size(788, 562);
            this.tbcTable.TabIndex = 7;
            this.tbcTable.SelectedIndexChanged += new System.EventHandler(this.tbcTable_SelectedIndexChanged);
            // 
            // tbpTableList
            // 
            this.tbpTableList.Controls.Add(this.splitContainer1);
            this.tbpTableList.Controls.Add(this.panel1);
            this.tbpTableList.Location = new System.Drawing.Point(4, 22);
            this.tbpTableList.Name = "tbpTableList";
            this.tbpTableList.Padding = new System.Windows.Forms.Padding(2);
            this.tbpTableList.Size = new System.Drawing.Size(780, 536);
            this.tbpTableList.TabIndex = 0;
            this.tbpTableList.Text = "基本表";
            this.tbpTableList.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(2, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lvTables);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lvKeyList);
            this.splitContainer1.Size = new System.Drawing.Size(776, 509);
            this.splitContainer1.SplitterDistance = 384;
            this.splitContainer1.TabIndex = 2;
            // 
            // lvTables
            // 
            this.lvTables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTables.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lvTables.Location = new System.Drawing.Point(0, 0);
            this.lvTables.Name = "lvTables";
            this.lvTables.Size = new System.Drawing.Size(776, 384);
            this.lvTables.TabIndex = 2;
            this.lvTables.UseCompatibleStateImageBehavior = false;
            this.lvTables.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvTables_ColumnClick);
            this.lvTables.SelectedIndexChanged += new System.EventHandler(this.lvTables_SelectedIndexChanged);
            // 
            // lvKeyList
            // 
            this.lvKeyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvKeyList.Location = new System.Drawing.Point(0, 0);
            this.lvKeyList.Name = "lvKeyList";
            this.lvKeyList.Size = new System.Drawing.Size(776, 121);
            this.lvKeyList.TabIndex = 3;
            this.lvKeyList.UseCompatibleStateImageBehavior = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbDdf);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 23);
            this.panel1.TabIndex = 0;
            // 
            // cmbDdf
            // 
            this.cmbDdf.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDdf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDdf.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDdf.FormattingEnabled = true;
            this.cmbDdf.Location = new System.Drawing.Point(37, 0);
            this.cmbDdf.MaxDropDownItems = 40;
            this.cmbDdf.Name = "cmbDdf";
            this.cmbDdf.Size = new System.Drawing.Size(184, 20);
            this.cmbDdf.TabIndex = 1;
            this.cmbDdf.SelectedIndexChanged += new System.EventHandler(this.cmbDdf_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "DDF";
            // 
            // tbpFieldList
            // 
            this.tbpFieldList.Controls.Add(this.ucFields1);
            this.tbpFieldList.Location = new System.Drawing.Point(4, 22);
            this.tbpFieldList.Name = "tbpFieldList";
            this.tbpFieldList.Padding = new System.Windows.Forms.Padding(2);
            this.tbpFieldList.Size = new System.Drawing.Size(780, 536);
            this.tbpFieldList.TabIndex = 2;
            this.tbpFieldList.Text = "項目";
            this.tbpFieldList.UseVisualStyleBackColor = true;
            // 
            // ucFields1
            // 
            this.ucFields1.CheckAll = true;
            this.ucFields1.Columns = null;
            this.ucFields1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucFields1.Location = new System.Drawing.Point(2, 2);
            this.ucFields1.Name = "ucFields1";
            this.ucFields1.Size = new System.Drawing.Size(776, 532);
            this.ucFields1.TabIndex = 0;
            // 
            // tbpRecordList
            // 
            this.tbpRecordList.Controls.Add(this.dgvTable1);
            this.tbpRecordList.Controls.Add(this.panel2);
            this.tbpRecordList.Location = new System.Drawing.Point(4, 22);
            this.tbpRecordList.Name = "tbpRecordList";
            this.tbpRecordList.Padding = new System.Windows.Forms.Padding(2);
            this.tbpRecordList.Size = new System.Drawing.Size(780, 536);
            this.tbpRecordList.TabIndex = 1;
            this.tbpRecordList.Text = "表";
            this.tbpRecordList.UseVisualStyleBackColor = true;
            // 
            // dgvTable1
            // 
            this.dgvTable1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvTable1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTable1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvTable1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F);
            this.dgvTable1.Location = new System.Drawing.Point(2, 24);
            this.dgvTable1.Name = "dgvTable1";
            this.dgvTable1.RowTemplate.Height = 21;
            this.dgvTable1.Size = new System.Drawing.Size(776, 510);
            this.dgvTable1.TabIndex = 8;
            this.dgvTable1.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridView1_CellValueNeeded);
            this.dgvTable1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblKihonhyomei);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.lblYukoRecordSu);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblKihonhyonosetsumei);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.lblKeyFileID);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(2, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(776, 22);
            this.panel2.TabIndex = 0;
            // 
            // lblKihonhyomei
            // 
            this.lblKihonhyomei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKihonhyomei.Location = new System.Drawing.Point(59, 0);
            this.lblKihonhyomei.Name = "lblKihonhyomei";
            this.lblKihonhyomei.Size = new System.Drawing.Size(112, 18);
            this.lblKihonhyomei.TabIndex = 1;
            this.lblKihonhyomei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblYukoRecordSu
            // 
            this.lblYukoRecordSu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYukoRecordSu.Location = new System.Drawing.Point(480, 0);
            this.lblYukoRecordSu.Name = "lblYukoRecordSu";
            this.lblYukoRecordSu.Size = new System.Drawing.Size(74, 18);
            this.lblYukoRecordSu.TabIndex = 5;
            this.lblYukoRecordSu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKihonhyonosetsumei
            // 
            this.lblKihonhyonosetsumei.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKihonhyonosetsumei.Location = new System.Drawing.Point(258, 0);
            this.lblKihonhyonosetsumei.Name = "lblKihonhyonosetsumei";
            this.lblKihonhyonosetsumei.Size = new System.Drawing.Size(139, 18);
            this.lblKihonhyonosetsumei.TabIndex = 3;
            this.lblKihonhyonosetsumei.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "基本表の説明";
            // 
            // lblKeyFileID
            // 
            this.lblKeyFileID.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKeyFileID.Location = new System.Drawing.Point(636, 0);
            this.lblKeyFileID.Name = "lblKeyFileID";
            this.lblKeyFileID.Size = new System.Drawing.Size(112, 18);
            this.lblKeyFileID.TabIndex = 7;
            this.lblKeyFileID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(403, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 4;
            this.label4.Text = "有効ﾚｺｰﾄﾞ数";
            // 
            // frmDdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 566);
            this.Controls.Add(this.tbcTable);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDdfViewer";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
            this.Text = "DataDictionaryViewer";
            this.Load += new System.EventHandler(this.frmDdfViewer_Load);
            this.tbcTable.ResumeLayout(false);
            this.tbpTableList.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tbpFieldList.ResumeLayout(false);
            this.tbpRecordList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvTable1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tbcTable;
        private System.Windows.Forms.TabPage tbpTableList;
        private System.Windows.Forms.ListView lvTables;
        private System.Windows.Forms.TabPage tbpRecordList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ListView lvKeyList;
        private System.Windows.Forms.Label lblKeyFileID;
        private System.Windows.Forms.Label lblKihonhyomei;
        private System.Windows.Forms.Label lblKihonhyonosetsumei;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblYukoRecordSu;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tbpFieldList;
        private UcColumns ucFields1;
        private UcDataGridView dgvTable1;
        private System.Windows.Forms.Label label5;
        private UcFileIdSelectComboBox cmbDdf;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

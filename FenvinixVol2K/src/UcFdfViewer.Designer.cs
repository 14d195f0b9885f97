namespace FenvinixVol2K {
    partial class UcFdfViewer {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.scFiles = new System.Windows.Forms.SplitContainer();
            this.lvFdfView = new System.Windows.Forms.ListView();
            this.pgFile = new System.Windows.Forms.PropertyGrid();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.scFiles.Panel1.SuspendLayout();
            this.scFiles.Panel2.SuspendLayout();
            this.scFiles.SuspendLayout();
            this.SuspendLayout();
            // 
            // scFiles
            // 
            this.scFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFiles.Location = new System.Drawing.Point(0, 0);
            this.scFiles.Name = "scFiles";
            // 
            // scFiles.Panel1
            // 
            this.scFiles.Panel1.Controls.Add(this.lvFdfView);
            // 
            // scFiles.Panel2
            // 
            this.scFiles.Panel2.Controls.Add(this.pgFile);
            this.scFiles.Panel2MinSize = 0;
            this.scFiles.Size = new System.Drawing.Size(800, 600);
            this.scFiles.SplitterDistance = 583;
            this.scFiles.TabIndex = 2;
            // 
            // lvFdfView
            // 
            this.lvFdfView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvFdfView.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lvFdfView.Location = new System.Drawing.Point(0, 0);
            this.lvFdfView.Name = "lvFdfView";
            this.lvFdfView.Size = new System.Drawing.Size(583, 600);
            this.lvFdfView.TabIndex = 0;
            this.lvFdfView.UseCompatibleStateImageBehavior = false;
            this.lvFdfView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvFdfView_ColumnClick);
            this.lvFdfView.SelectedIndexChanged += new System.EventHandler(this.lvFdfView_SelectedIndexChanged);
            this.lvFdfView.DoubleClick += new System.EventHandler(this.lvFdfView_DoubleClick);
            // 
            // pgFile
            // 
            this.pgFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgFile.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.pgFile.Location = new System.Drawing.Point(0, 0);
            this.pgFile.Name = "pgFile";
            this.pgFile.Size = new System.Drawing.Size(213, 600);
            this.pgFile.TabIndex = 0;
            // 
            // UcFdfViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.scFiles);
            this.Name = "UcFdfViewer";
            this.Size = new System.Drawing.Size(800, 600);
            this.Load += new System.EventHandler(this.UcFdfViewer_Load);
            this.scFiles.Panel1.ResumeLayout(false);
            this.scFiles.Panel2.ResumeLayout(false);
            this.scFiles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer scFiles;
        private System.Windows.Forms.ListView lvFdfView;
        private System.Windows.Forms.PropertyGrid pgFile;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}

/*
 * Draws a disk volume as a zoomable map: each row is one cylinder, each column is one 256-byte
 * unit within it, and each listed file's extents are filled in that file's colour. CreateViewData
 * must run first. It stores the volume, builds the zoom steps that fit each axis and collects the
 * file items; until then, painting and UpdateView do nothing. The trackbars pick zoom steps,
 * UpdateView resizes the map and its two rulers and resets the scrollbars, and the scrollbars
 * shift all three picture boxes together. Hovering shows the file and position under the cursor,
 * and a left click pins the hovered file and raises OnCurrentViewItemSelected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DorreRex;

namespace FenvinixVol2K
{
	public class UcMsdViewer : System.Windows.Forms.UserControl
	{
		private MsdFileView			m_fv;
		private Volume				m_vol;
		private MsdViewScale		m_hScale;
		private MsdViewScale		m_vScale;
		private long				CylinderSector256Count;		// trackcount*sectorcount*(Sector.Length/256)

		/// <summary>
		/// Candidate zoom steps; the first column rises by a factor of √2 per row, from about 0.088
		/// to 8.0. CreateViewData copies only the steps that fit a volume into each axis's scale
		/// list.
		/// </summary>
		private static MsdViewScaleItem[]	m_scaleItems = {
			new MsdViewScaleItem( 0.088388348, 200, 1),
			new MsdViewScaleItem( 0.125,       200, 1),
			new MsdViewScaleItem( 0.176776695, 100, 2),
			new MsdViewScaleItem( 0.25,        100, 2),
			new MsdViewScaleItem( 0.353553391, 100, 2),
			new MsdViewScaleItem( 0.5,         100, 4),
			new MsdViewScaleItem( 0.707106781, 50 , 4),
			new MsdViewScaleItem( 1.0,         50 , 8),
			new MsdViewScaleItem( 1.414213562, 50 , 8),
			new MsdViewScaleItem( 2.0,         50,  16),
			new MsdViewScaleItem( 2.828427125, 10,  16),
			new MsdViewScaleItem( 4.0,         10,  16),
			new MsdViewScaleItem( 5.656854249, 10,  32),
			new MsdViewScaleItem( 8.0,         10,  32),
		};
		public delegate void CurrentViewItemSelected(object sender, MsdFileViewItem itm);
		/// <summary>
		/// Raised from the IsCurrentViewItemSelected setter with the item that was under the cursor
		/// when the selection became true.
		/// </summary>
		public CurrentViewItemSelected	OnCurrentViewItemSelected;
		private MsdFileViewItem			m_curViewItem;
		/// <summary>
		/// Three-state selection: true while a file is pinned, false when nothing is pinned, and
		/// null after a click unpins, so that the next hover over a file pins it again and a hover
		/// over empty space resets to false.
		/// </summary>
		private Nullable<bool>			m_bCurrentViewItemSelected = false;
		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel pnlMsdView;
		private System.Windows.Forms.PictureBox picMsdView;
		private System.Windows.Forms.Panel pnlVScale;
		private System.Windows.Forms.PictureBox picVScale;
		private System.Windows.Forms.Panel pnlHScale;
		private System.Windows.Forms.PictureBox picHScale;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.VScrollBar vScrollBar1;
		private System.Windows.Forms.HScrollBar hScrollBar1;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Label lblVScale;
		private System.Windows.Forms.TrackBar tbHScale;
		private System.Windows.Forms.Label lblHScale;
		private System.Windows.Forms.TrackBar tbVScale;
		private System.Windows.Forms.Label lblFileID;
		private System.Windows.Forms.Panel pnlColor;
		private System.Windows.Forms.Label lblSectorNo;
		private CheckBox chkDispGridLine;

		public UcMsdViewer()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			m_vScale = new MsdViewScale();
			m_hScale = new MsdViewScale();

			// Pictures start at the origin of their clipping panels, so each picture's offset is
			// exactly the negated scrollbar value.
			picMsdView.Location   = new Point(0, 0);
			picHScale.Location  = new Point(0, 0);
			picVScale.Location  = new Point(0, 0);
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// Builds the layout: a top strip with the colour swatch, file ID, position label and grid
		/// checkbox; a ruler on the left and on top; and scrollbars with the zoom trackbars on the
		/// bottom and right. Each picture box sits inside a panel that clips it.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkDispGridLine = new System.Windows.Forms.CheckBox();
			this.lblSectorNo = new System.Windows.Forms.Label();
			this.pnlColor = new System.Windows.Forms.Panel();
			this.lblFileID = new System.Windows.Forms.Label();
			this.lblHScale = new System.Windows.Forms.Label();
			this.lblVScale = new System.Windows.Forms.Label();
			this.tbVScale = new System.Windows.Forms.TrackBar();
			this.tbHScale = new System.Windows.Forms.TrackBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.pnlMsdView = new System.Windows.Forms.Panel();
			this.picMsdView = new System.Windows.Forms.PictureBox();
			this.panel10 = new System.Windows.Forms.Panel();
			this.vScrollBar1 = new System.Windows.Forms.VScrollBar();
			this.panel6 = new System.Windows.Forms.Panel();
			this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
			this.panel7 = new System.Windows.Forms.Panel();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pnlVScale = new System.Windows.Forms.Panel();
			this.picVScale = new System.Windows.Forms.PictureBox();
			this.panel8 = new System.Windows.Forms.Panel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.pnlHScale = new System.Windows.Forms.Panel();
			this.picHScale = new System.Windows.Forms.PictureBox();
			this.panel9 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbVScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHScale)).BeginInit();
			this.panel2.SuspendLayout();
			this.pnlMsdView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picMsdView)).BeginInit();
			this.panel10.SuspendLayout();
			this.panel6.SuspendLayout();
			this.panel5.SuspendLayout();
			this.pnlVScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picVScale)).BeginInit();
			this.panel3.SuspendLayout();
			this.pnlHScale.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picHScale)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkDispGridLine);
			this.panel1.Controls.Add(this.lblSectorNo);
			this.panel1.Controls.Add(this.pnlColor);
			this.panel1.Controls.Add(this.lblFileID);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(800, 18);
			this.panel1.TabIndex = 0;
			// 
			// chkDispGridLine
			// 
			this.chkDispGridLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.chkDispGridLine.AutoSize = true;
			this.chkDispGridLine.Location = new System.Drawing.Point(741, 2);
			this.chkDispGridLine.Name = "chkDispGridLine";
			this.chkDispGridLine.Size = new System.Drawing.Size(56, 16);
			this.chkDispGridLine.TabIndex = 5;
			this.chkDispGridLine.Text = "グリッド";
			this.chkDispGridLine.UseVisualStyleBackColor = true;
			this.chkDispGridLine.CheckedChanged += new System.EventHandler(this.chkDispGridLine_CheckedChanged);
			// 
			// lblSectorNo
			// 
			this.lblSectorNo.Location = new System.Drawing.Point(167, 3);
			this.lblSectorNo.Name = "lblSectorNo";
			this.lblSectorNo.Size = new System.Drawing.Size(144, 12);
			this.lblSectorNo.TabIndex = 4;
			// 
			// pnlColor
			// 
			this.pnlColor.Location = new System.Drawing.Point(3, 3);
			this.pnlColor.Name = "pnlColor";
			this.pnlColor.Size = new System.Drawing.Size(12, 12);
			this.pnlColor.TabIndex = 3;
			// 
			// lblFileID
			// 
			this.lblFileID.Location = new System.Drawing.Point(17, 3);
			this.lblFileID.Name = "lblFileID";
			this.lblFileID.Size = new System.Drawing.Size(144, 12);
			this.lblFileID.TabIndex = 2;
			// 
			// lblHScale
			// 
			this.lblHScale.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblHScale.Location = new System.Drawing.Point(687, 0);
			this.lblHScale.Name = "lblHScale";
			this.lblHScale.Size = new System.Drawing.Size(32, 16);
			this.lblHScale.TabIndex = 1;
			this.lblHScale.Text = "100%";
			this.lblHScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblVScale
			// 
			this.lblVScale.Dock = System.Windows.Forms.DockStyle.Right;
			this.lblVScale.Location = new System.Drawing.Point(719, 0);
			this.lblVScale.Name = "lblVScale";
			this.lblVScale.Size = new System.Drawing.Size(32, 16);
			this.lblVScale.TabIndex = 1;
			this.lblVScale.Text = "100%";
			this.lblVScale.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tbVScale
			// 
			this.tbVScale.AutoSize = false;
			this.tbVScale.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tbVScale.LargeChange = 1;
			this.tbVScale.Location = new System.Drawing.Point(0, 448);
			this.tbVScale.Maximum = 5;
			this.tbVScale.Name = "tbVScale";
			this.tbVScale.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.tbVScale.Size = new System.Drawing.Size(16, 100);
			this.tbVScale.TabIndex = 0;
			this.tbVScale.ValueChanged += new System.EventHandler(this.tbScale_ValueChanged);
			// 
			// tbHScale
			// 
			this.tbHScale.AutoSize = false;
			this.tbHScale.Dock = System.Windows.Forms.DockStyle.Right;
			this.tbHScale.LargeChange = 1;
			this.tbHScale.Location = new System.Drawing.Point(587, 0);
			this.tbHScale.Maximum = 5;
			this.tbHScale.Name = "tbHScale";
			this.tbHScale.Size = new System.Drawing.Size(100, 16);
			this.tbHScale.TabIndex = 0;
			this.tbHScale.ValueChanged += new System.EventHandler(this.tbScale_ValueChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.pnlMsdView);
			this.panel2.Controls.Add(this.panel10);
			this.panel2.Controls.Add(this.panel6);
			this.panel2.Controls.Add(this.panel5);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 18);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(800, 582);
			this.panel2.TabIndex = 1;
			// 
			// pnlMsdView
			// 
			this.pnlMsdView.Controls.Add(this.picMsdView);
			this.pnlMsdView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMsdView.Location = new System.Drawing.Point(33, 18);
			this.pnlMsdView.Name = "pnlMsdView";
			this.pnlMsdView.Size = new System.Drawing.Size(751, 548);
			this.pnlMsdView.TabIndex = 6;
			// 
			// picMsdView
			// 
			this.picMsdView.BackColor = System.Drawing.Color.White;
			this.picMsdView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picMsdView.Location = new System.Drawing.Point(6, 6);
			this.picMsdView.Name = "picMsdView";
			this.picMsdView.Size = new System.Drawing.Size(574, 433);
			this.picMsdView.TabIndex = 0;
			this.picMsdView.TabStop = false;
			this.picMsdView.Paint += new System.Windows.Forms.PaintEventHandler(this.picMsdView_Paint);
			this.picMsdView.MouseLeave += new System.EventHandler(this.picMsdView_MouseLeave);
			this.picMsdView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picMsdView_MouseMove);
			this.picMsdView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picMsdView_MouseUp);
			// 
			// panel10
			// 
			this.panel10.Controls.Add(this.vScrollBar1);
			this.panel10.Controls.Add(this.tbVScale);
			this.panel10.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel10.Location = new System.Drawing.Point(784, 18);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(16, 548);
			this.panel10.TabIndex = 7;
			// 
			// vScrollBar1
			// 
			this.vScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.vScrollBar1.Location = new System.Drawing.Point(0, 0);
			this.vScrollBar1.Name = "vScrollBar1";
			this.vScrollBar1.Size = new System.Drawing.Size(16, 448);
			this.vScrollBar1.TabIndex = 5;
			this.vScrollBar1.ValueChanged += new System.EventHandler(this.vScrollBar1_ValueChanged);
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.hScrollBar1);
			this.panel6.Controls.Add(this.tbHScale);
			this.panel6.Controls.Add(this.lblHScale);
			this.panel6.Controls.Add(this.lblVScale);
			this.panel6.Controls.Add(this.panel7);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel6.Location = new System.Drawing.Point(33, 566);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(767, 16);
			this.panel6.TabIndex = 4;
			// 
			// hScrollBar1
			// 
			this.hScrollBar1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hScrollBar1.Location = new System.Drawing.Point(0, 0);
			this.hScrollBar1.Name = "hScrollBar1";
			this.hScrollBar1.Size = new System.Drawing.Size(587, 16);
			this.hScrollBar1.TabIndex = 4;
			this.hScrollBar1.ValueChanged += new System.EventHandler(this.hScrollBar1_ValueChanged);
			// 
			// panel7
			// 
			this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel7.Location = new System.Drawing.Point(751, 0);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(16, 16);
			this.panel7.TabIndex = 3;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.pnlVScale);
			this.panel5.Controls.Add(this.panel8);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel5.Location = new System.Drawing.Point(0, 18);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(33, 564);
			this.panel5.TabIndex = 3;
			// 
			// pnlVScale
			// 
			this.pnlVScale.Controls.Add(this.picVScale);
			this.pnlVScale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlVScale.Location = new System.Drawing.Point(0, 0);
			this.pnlVScale.Name = "pnlVScale";
			this.pnlVScale.Size = new System.Drawing.Size(33, 548);
			this.pnlVScale.TabIndex = 4;
			// 
			// picVScale
			// 
			this.picVScale.BackColor = System.Drawing.Color.White;
			this.picVScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picVScale.Location = new System.Drawing.Point(3, 6);
			this.picVScale.Name = "picVScale";
			this.picVScale.Size = new System.Drawing.Size(24, 433);
			this.picVScale.TabIndex = 0;
			this.picVScale.TabStop = false;
			this.picVScale.Paint += new System.Windows.Forms.PaintEventHandler(this.picVScale_Paint);
			// 
			// panel8
			// 
			this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel8.Location = new System.Drawing.Point(0, 548);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(33, 16);
			this.panel8.TabIndex = 3;
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.pnlHScale);
			this.panel3.Controls.Add(this.panel9);
			this.panel3.Controls.Add(this.panel4);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(800, 18);
			this.panel3.TabIndex = 1;
			// 
			// pnlHScale
			// 
			this.pnlHScale.Controls.Add(this.picHScale);
			this.pnlHScale.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlHScale.Location = new System.Drawing.Point(33, 0);
			this.pnlHScale.Name = "pnlHScale";
			this.pnlHScale.Size = new System.Drawing.Size(751, 18);
			this.pnlHScale.TabIndex = 4;
			// 
			// picHScale
			// 
			this.picHScale.BackColor = System.Drawing.Color.White;
			this.picHScale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picHScale.Location = new System.Drawing.Point(6, 1);
			this.picHScale.Name = "picHScale";
			this.picHScale.Size = new System.Drawing.Size(574, 16);
			this.picHScale.TabIndex = 0;
			this.picHScale.TabStop = false;
			this.picHScale.Paint += new System.Windows.Forms.PaintEventHandler(this.picHScale_Paint);
			// 
			// panel9
			// 
			this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel9.Location = new System.Drawing.Point(784, 0);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(16, 18);
			this.panel9.TabIndex = 3;
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel4.Location = new System.Drawing.Point(0, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(33, 18);
			this.panel4.TabIndex = 2;
			// 
			// UcMsdViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "UcMsdViewer";
			this.Size = new System.Drawing.Size(800, 600);
			this.Resize += new System.EventHandler(this.UcMsdViewer_Resize);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbVScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbHScale)).EndInit();
			this.panel2.ResumeLayout(false);
			this.pnlMsdView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picMsdView)).EndInit();
			this.panel10.ResumeLayout(false);
			this.panel6.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.pnlVScale.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picVScale)).EndInit();
			this.panel3.ResumeLayout(false);
			this.pnlHScale.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picHScale)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Resizes the map to the current zoom while keeping the same relative point at the centre
		/// of the visible panel.
		/// </summary>
		public void UpdateView()
		{
			if (m_vol != null)
			{
				double nLeft = pnlMsdView.Width / 2.0;
				double nTop  = pnlMsdView.Height / 2.0;

				// Converts the visible centre into a fraction of the old picture size. For
				// example, with a panel 600 wide, Left -300 and width 1200, the fraction is 0.5;
				// at a new width of 2400 the scroll value becomes 2400*0.5-300 = 900, which keeps
				// pixel 1200 centred.
				if (0 < picMsdView.Width ) nLeft = (-picMsdView.Left + nLeft) / picMsdView.Width;
				if (0 < picMsdView.Height) nTop  = (-picMsdView.Top  + nTop ) / picMsdView.Height;

				int nHWidth  = (int)(CylinderSector256Count * m_hScale.Scale);
				int nHeight  = (int)(m_vol.CylinderCount    * m_vScale.Scale);
				int nVValue = 0;
				int nHValue = 0;
		
				if (nLeft < 1)
				{
					nHValue = (int)(nHWidth * nLeft - pnlMsdView.Width / 2);
					// A scrollbar resting at 0 or at the full new width stays pinned to that edge
					// instead of being recentred.
					if (nHValue < 0 || hScrollBar1.Value == 0) nHValue = 0;
					if (nHWidth < nHValue || hScrollBar1.Value == nHWidth) nHValue = nHWidth;
				}
				if (nTop  < 1)
				{
					nVValue = (int)(nHeight * nTop - pnlMsdView.Height / 2);
					if (nVValue < 0 || vScrollBar1.Value == 0) nVValue = 0;
					if (nHeight < nVValue || vScrollBar1.Value == nHeight) nVValue = nHeight;
				}

				// The rulers follow the map only along the axis whose size changed; the top ruler
				// keeps height 16 and the left ruler width 30.
				if (picMsdView.Width != nHWidth || picMsdView.Height != nHeight)
				{
					if (picMsdView.Width != nHWidth)
						picHScale.Size  = new Size(nHWidth, 16);
					if (picMsdView.Height != nHeight)
						picVScale.Size  = new Size(30, nHeight);

					picMsdView.Size = new Size(nHWidth, nHeight);
				}

				// Maximum is set before Value so the new value is inside the range. Assigning
				// Value raises ValueChanged, which moves the pictures.
				hScrollBar1.LargeChange = pnlMsdView.Width;
				hScrollBar1.Minimum     = 0;
				hScrollBar1.Maximum     = nHWidth;
				hScrollBar1.Value       = nHValue;

				vScrollBar1.LargeChange = pnlMsdView.Height;
				vScrollBar1.Minimum     = 0;
				vScrollBar1.Maximum     = nHeight;
				vScrollBar1.Value       = nVValue;

				picMsdView.Invalidate();
				picHScale.Invalidate();
				picVScale.Invalidate();
			}
		}

		public bool IsViewDataCreated
		{
			get
			{
				return m_vol != null;
			}
			set
			{
				if (!value)
					m_vol = null;
			}
		}

		/// <summary>
		/// Does nothing when vol is null, which leaves any earlier view in place. Deleted entries
		/// and entries that are not FileDirectory objects of the I, L, P, R or S kinds are skipped.
		/// </summary>
		public void CreateViewData(Volume vol, FileDirectoryBase[] fdr)
		{
			if (vol != null)
			{
				m_vol = vol;
				CylinderSector256Count = (m_vol.TrackCount * m_vol.SectorCount * m_vol.SectorLength) / 256;
			
				m_vScale.Clear();
				m_hScale.Clear();
				for (int i = 0; i < m_scaleItems.Length; i++)
				{
					// Keeps a step only if the scaled axis stays within 0x7FFF pixels. For
					// example, 80 cylinders at 8.0 gives 640, which is kept; a row of 4096 units
					// at 8.0 gives 32768, which is dropped, while 5.657 gives 23170, which is
					// kept.
					if ((int)(m_scaleItems[i].Scale * m_vol.CylinderCount) <= 0x7FFF)
						m_vScale.Add(m_scaleItems[i].Clone());
					if ((int)(m_scaleItems[i].Scale * CylinderSector256Count) <= 0x7FFF)
						m_hScale.Add(m_scaleItems[i].Clone());
				}
				m_vScale.SetScale(tbVScale, true);
				m_hScale.SetScale(tbHScale, false);
				UpdateView();

				m_fv = new MsdFileView();
				foreach(FileDirectoryBase f in fdr)
				{
					if (f.IsDeleted) continue;
					if (f is FileDirectoryI || f is FileDirectoryL || f is FileDirectoryP || f is FileDirectoryR || f is FileDirectoryS)
					{
						FileDirectory fd = f as FileDirectory;
						if (fd != null)
							m_fv.AddItem(new MsdFileViewItem(fd));
					}
				}
			}
		}
		/// <summary>
		/// Splits a linear unit number into a column within the cylinder and a row. With 64 units
		/// per cylinder, unit 130 maps to (2, 2).
		/// </summary>
		private Point GetPosition(long nSectorNo)
		{
			return new Point((int)(nSectorNo % CylinderSector256Count), (int)(nSectorNo / CylinderSector256Count));
		}
		private long GetSectorNo(int x, int y)
		{
			// Inverse of GetPosition after undoing the zoom: at scale 2.0 pixels x=0 and x=1 map to
			// unit 0, as FillViewItem draws it.
			return ((long)(y / m_vScale.Scale) * CylinderSector256Count) + (long)(x / m_hScale.Scale);
		}

		private void vScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			// Both the map and the ruler are shifted, so the ruler stays aligned with the map
			// while scrolling.
			picVScale.Top   = -vScrollBar1.Value;
			picMsdView.Top = -vScrollBar1.Value;
		}
		private void hScrollBar1_ValueChanged(object sender, System.EventArgs e)
		{
			picHScale.Left  = -hScrollBar1.Value;
			picMsdView.Left = -hScrollBar1.Value;
		}
		private void UcMsdViewer_Resize(object sender, System.EventArgs e)
		{
			UpdateView();
		}

		/// <summary>
		/// Fills each of up to four extents, skipping those whose start or end is -1. Each extent
		/// is drawn in one of three shapes, depending on how its first and last units fall across
		/// rows.
		/// </summary>
		public void FillViewItem(Graphics g, MsdFileViewItem itm)
		{
			using (SolidBrush b = new SolidBrush(itm.ItemColor))
			{
				for(int i = 0;i < 4;i++)
				{
					long nStartSectorNo = itm.m_fi.ExtentStart(i);
					long nEndSectorNo   = itm.m_fi.ExtentEnd(  i);
					if (nStartSectorNo != -1 && nEndSectorNo != -1) 
					{
						// Extent bounds are in bytes-of-256 units times 256; dividing by 256 gives
						// the same 256-byte unit that GetPosition and GetSectorNo use. The end is the
						// next byte after the extent, so its last unit is one before.
						long nStart = nStartSectorNo/256;
						long nEnd   =   nEndSectorNo/256 - 1;
						Point p1 = GetPosition(nStart);
						Point p2 = GetPosition(nEnd);
						// A run inside one row becomes a single rectangle. Its scaled width and
						// height get one extra pixel so truncated edges overlap instead of leaving
						// gaps.
						if (p1.Y == p2.Y)
							g.FillRectangle(b, new Rectangle((int)(p1.X * m_hScale.Scale), (int)(p1.Y * m_vScale.Scale), (int)((p2.X+1 - p1.X) * m_hScale.Scale)+1, (int)(1 * m_vScale.Scale)+1));
						else if (p1.Y+1 < p2.Y || (p1.Y+1 == p2.Y && p1.X <= p2.X))
						{
							// An outline covering the tail of the first row, every full row in
							// between, and the head of the last row, traced clockwise from the
							// first unit and closed back on it.
							Point[] pts = new Point[]
								{
									new Point((int)(p1.X				* m_hScale.Scale),				(int)(p1.Y			* m_vScale.Scale)),
									new Point((int)(p1.X				* m_hScale.Scale) +(int)((CylinderSector256Count - p1.X) * m_hScale.Scale)+1, (int)(p1.Y			* m_vScale.Scale)),
									new Point((int)(p1.X				* m_hScale.Scale) +(int)((CylinderSector256Count - p1.X) * m_hScale.Scale)+1, (int)((p1.Y+1)  * m_vScale.Scale) + (int)(((p2.Y-1) - p1.Y)  * m_vScale.Scale)+1),
									new Point(0 + (int)((p2.X+1)		* m_hScale.Scale) +1,							(int)((p1.Y+1)  * m_vScale.Scale) + (int)(((p2.Y-1) - p1.Y)  * m_vScale.Scale)+1),
									new Point(0 + (int)((p2.X+1)		* m_hScale.Scale) +1,							(int)(p2.Y	* m_vScale.Scale) + (int)(1 * m_vScale.Scale)+1),
									new Point(0,																(int)(p2.Y	* m_vScale.Scale) + (int)(1 * m_vScale.Scale)+1),
									new Point(0,																(int)((p1.Y+1)	* m_vScale.Scale)),
									new Point((int)(p1.X				* m_hScale.Scale),				(int)(p1.Y			* m_vScale.Scale) + (int)(1 * m_vScale.Scale)+1),
									new Point((int)(p1.X				* m_hScale.Scale),				(int)(p1.Y			* m_vScale.Scale))
								};
							g.FillPolygon(b, pts);
						}
						else
						{
							// The run crosses into just the next row and ends left of where it
							// began, so the two pieces do not overlap horizontally and are filled
							// separately. With 64 units per row, units 60..65 give (60,0) and
							// (1,1): units 60–63 on row 0, and 0–1 on row 1.
							g.FillRectangle(b, new Rectangle((int)(p1.X * m_hScale.Scale), (int)(p1.Y * m_vScale.Scale), (int)((CylinderSector256Count - p1.X) * m_hScale.Scale)+1, (int)(1 * m_vScale.Scale)+1));
							g.FillRectangle(b, new Rectangle(0,                       (int)(p2.Y * m_vScale.Scale), (int)((p2.X+1                        ) * m_hScale.Scale)+1, (int)(1 * m_vScale.Scale)+1));
						}
					}
				}
			}
		}
		private int HStep
		{
			get
			{
				// At least one unit, as a track may hold fewer units than the zoom's subdivisions.
				return Math.Max(1, this.HTrackStep / m_hScale.HorizontalScaleDistance);
			}
		}
		/// <summary>
		/// Number of 256-byte units in one track, which is the spacing of the top ruler's ticks.
		/// </summary>
		private int HTrackStep
		{
			get
			{
				return m_vol.SectorCount * m_vol.SectorLength / 256;
			}
		}
		/// <summary>
		/// Spacing in cylinders between the horizontal grid lines and the left ruler's labels.
		/// </summary>
		private int VStep
		{
			get
			{
				return m_vScale.VerticalScaleDistance;
			}
		}

		private void picMsdView_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (m_fv != null && m_vol != null)
			{
			
				Graphics g = e.Graphics;
				foreach(MsdFileViewItem itm in m_fv)
					this.FillViewItem(g, itm);

				if (chkDispGridLine.Checked)
				{
					using(Pen pn = new Pen(Color.Gray, 1))
					{
						// The region of the picture currently visible in the panel, so the grid
						// lines are drawn only across what can be seen.
						Rectangle clipDisplaySize = new Rectangle(-picMsdView.Left, -picMsdView.Top, pnlMsdView.Width, pnlMsdView.Height);
						pn.DashStyle = DashStyle.Dot;
						// Vertical grid lines are spaced HStep units apart, which divides one
						// track into HorizontalScaleDistance parts (or lines each unit of a shorter
						// track).
						for(int x = 0;x < CylinderSector256Count;x += HStep)
							if (0 < x) g.DrawLine(pn, (int)(m_hScale.Scale * x), clipDisplaySize.Top, (int)(m_hScale.Scale * x), clipDisplaySize.Bottom);
						// Rows are zero-based while labels are one-based, so the rule for label y
						// sits at row y-1, matching picVScale_Paint.
						for(int y = 0;y < m_vol.CylinderCount;y += VStep)
							if (0 < y) g.DrawLine(pn, clipDisplaySize.Left, (int)(m_vScale.Scale * (y-1)), clipDisplaySize.Right, (int)(m_vScale.Scale * (y-1)));

					}
				}
			}
		}
		private string GetScaleString(double nScale)
		{
			// Zooms below 100% keep one decimal place: 0.353553391 shows as "35.4%", while
			// 1.414213562 shows as "141%".
			return String.Format(nScale < 1 ? "{0:#,##0.0}%" : "{0:#,##0}%", nScale * 100);
		}
		private void tbScale_ValueChanged(object sender, System.EventArgs e)
		{
			if (tbHScale.Equals(sender))
			{
				// The lowest vertical step combined with the highest horizontal step is never
				// allowed; moving one trackbar into that pair pushes the other one step away.
				if (0 == tbVScale.Value && tbHScale.Value == tbHScale.Maximum)
				{
					// Assigning Value raises ValueChanged again, so this handler re-enters for the
					// other trackbar, applies its scale and updates its label before continuing
					// here.
					tbVScale.Value = 1;
					m_vScale.SetScaleIndex(tbVScale);
				}
				
				m_hScale.SetScaleIndex(tbHScale);
				this.UpdateView();
				this.lblHScale.Text = this.GetScaleString(m_hScale.Scale);
			}
			else
			{
				if (0 == tbVScale.Value && tbHScale.Value == tbHScale.Maximum)
				{
					tbHScale.Value = tbHScale.Maximum-1;
					m_hScale.SetScaleIndex(tbHScale);
				}

				m_vScale.SetScaleIndex(tbVScale);
				this.UpdateView();
				this.lblVScale.Text = this.GetScaleString(m_vScale.Scale);
			}
		}
		/// <summary>
		/// The event fires only on a change to true and before the new value is stored; assigning
		/// the same value again raises nothing.
		/// </summary>
		private Nullable<bool> IsCurrentViewItemSelected
		{
			get
			{
				return m_bCurrentViewItemSelected;
			}
			set
			{
				if (m_bCurrentViewItemSelected != value)
				{
					if (value == true && OnCurrentViewItemSelected != null)
						OnCurrentViewItemSelected(this, m_curViewItem);
				}
				m_bCurrentViewItemSelected = value;
			}
		}
		private void GetViewItemFromXy(int x, int y)
		{
			if (m_vol == null || m_fv == null)
				return;
			long curSectorNo	= this.GetSectorNo(x, y);
			string sSelectedID = "";
			Color  clSelected = SystemColors.Control;
			// While a file is pinned, the swatch and ID stay frozen and only the position label
			// follows the cursor.
			if (IsCurrentViewItemSelected != true)
			{
				m_curViewItem = null;
				foreach(MsdFileViewItem itm in m_fv)
				{
					for(int i = 0;i < 4;i++)
					{
						long nStartSectorNo = itm.m_fi.ExtentStart(i);
						long nEndSectorNo   = itm.m_fi.ExtentEnd(  i);
						if (nStartSectorNo != -1 && nEndSectorNo != -1)
						{
							long nStart = nStartSectorNo/256;
							long nEnd   =   nEndSectorNo/256 - 1;
							if (nStart <= curSectorNo && nEnd >= curSectorNo)
							{
								sSelectedID = itm.m_fi.ID.ToString();
								clSelected  = itm.ItemColor;
								m_curViewItem = itm;
								if (IsCurrentViewItemSelected == null)
									IsCurrentViewItemSelected = true;
								// This leaves only the extent loop, so later items are still
								// checked, and a later item covering the same unit replaces the
								// earlier match.
								break;
							}
						}
					}
				}
				if (IsCurrentViewItemSelected == null)
					IsCurrentViewItemSelected = false;
				pnlColor.BackColor = clSelected;
				lblFileID.Text	= sSelectedID;
			}

			// Shows the unit as a byte offset in hex, then a one-based cylinder, then a value
			// derived from the unit's place in the row. With 64 units per row and 16 sectors, unit
			// 130 shows "0000008200 3 5".
			lblSectorNo.Text	= String.Format("{0:X08}00 {1} {2}", curSectorNo, (curSectorNo/CylinderSector256Count)+1, ((curSectorNo%CylinderSector256Count)%m_vol.SectorCount)*2+1);
		}
		private void picMsdView_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.GetViewItemFromXy(e.X, e.Y);
		}

		private void picMsdView_MouseLeave(object sender, System.EventArgs e)
		{
			// Leaving the map clears the hover display unless a file is pinned.
			if (IsCurrentViewItemSelected != true)
			{
				pnlColor.BackColor = SystemColors.Control;
				lblFileID.Text	   = "";
			}
		}

		private void picMsdView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				this.GetViewItemFromXy(e.X, e.Y);
				// Clicking while pinned unpins into the null state. Otherwise, the click pins when
				// the pointer is over a file, which raises the event; any other button clears the
				// selection.
				if (IsCurrentViewItemSelected == true)
					IsCurrentViewItemSelected = null;
				else 
					IsCurrentViewItemSelected = m_curViewItem != null;
			}
			else
				IsCurrentViewItemSelected = false;
		}

		private void picHScale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (m_vol == null)
				return;

			using(Font f = new Font("Arial", 7))
			{
				using(Pen pn = new Pen(Color.Gray, 1))
				{
					using(SolidBrush b = new SolidBrush(Color.Gray))
					{
						Graphics g = e.Graphics;

						// One tick and label per track start across the cylinder row.
						for(int x = 0;x < CylinderSector256Count;x += HTrackStep)
						{
							if (0 < x) g.DrawLine(pn, (int)(m_hScale.Scale * x), 0, (int)(m_hScale.Scale * x), picHScale.Height);

							// With 16 sectors, x=0 gives "1" and x=32 gives "2"; when a track
							// holds twice SectorCount units, the labels count tracks from 1.
							string s = (x/(m_vol.SectorCount*2)+1).ToString();
							SizeF z = g.MeasureString(s, f);
							g.DrawString(s, f, b, (int)(m_hScale.Scale * x)+1, 1);
							if (chkDispGridLine.Checked && 1 < m_hScale.HorizontalScaleDistance)
							{
								// With the grid on, each track is split into
								// HorizontalScaleDistance parts, each labelled centred at the
								// bottom. With 16 sectors and 4 parts, the labels read (8), (16)
								// and (24).
								double dSub = m_hScale.Scale * m_vol.SectorCount * 2 / m_hScale.HorizontalScaleDistance;
								for(int i = 1;i < m_hScale.HorizontalScaleDistance;i++)
								{
									string s2 = String.Format("({0})", i * m_vol.SectorCount / m_hScale.HorizontalScaleDistance * 2);
									SizeF sz = g.MeasureString(s2, f);
									g.DrawString(s2, f, b, (int)(m_hScale.Scale * x + 1 + i * dSub - sz.Width/2), (int)(picHScale.Height - sz.Height - 1));
								}
							
							}
						}
					}
				}
			}
		}

		private void picVScale_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (m_vol == null)
				return;

			using(Font f = new Font("Arial", 7))
			{
				using(Pen pn = new Pen(Color.Gray, 1))
				{
					using(SolidBrush b = new SolidBrush(Color.Gray))
					{
						Graphics g = e.Graphics;
						for(int y = 0;y < m_vol.CylinderCount;y += VStep)
						{
							if (0 < y) g.DrawLine(pn, 0, (int)(m_vScale.Scale * (y-1)), picVScale.Width, (int)(m_vScale.Scale * (y-1)));

							// The first label is placed at the top and reads "1"; later labels sit
							// on the rule at row y-1.
							string s = y == 0 ? "1" : y.ToString();
							SizeF z = g.MeasureString(s, f);
							g.DrawString(s, f, b, picVScale.Width - z.Width - 1, (int)(m_vScale.Scale * (y==0 ? y : y-1)+1));
						}
					}
				}
			}
		}

		private void chkDispGridLine_CheckedChanged(object sender, EventArgs e)
		{
			// The grid setting affects both the map's lines and the top ruler's sub-labels, so all
			// three pictures are repainted.
			UpdateView();
		}
	}
}

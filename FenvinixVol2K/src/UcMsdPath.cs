/*
 * Gives an editor control with two virtual-mode grids over the shared collection
 * FenvinixVolSystem.ThisSystem.FenvinixMsd: the left grid lists registration names, and the right
 * grid lists the Path, UserId, PassWord and ImageName entries of the registration at the left
 * grid's current row. The grids store no values themselves. CellValueNeeded handlers read the
 * collection by walking it to the row index, and CellValuePushed handlers write back to it,
 * appending entries when the edited row lies past the end. Changing the left selection resizes the
 * right grid. UpdateData copies the collection to or from the settings store, and Closing must be
 * called to detach the Application.Idle handler that Load attaches.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K
{
	public class UcMsdPath : UserControl
	{
		private IContainer components;
		private ToolTip toolTip1;
		private DataGridView dgvFenvinixName;
		private Label label2;
		private DataGridView dgvMsdName;
		private Label label1;
		private SplitContainer splitContainer1;

		public UcMsdPath()
		{
			InitializeComponent();
		}

		private void UcMsdPath_Load(object sender, EventArgs e)
		{
			dgvFenvinixName.AutoGenerateColumns = false;
			dgvMsdName.AutoGenerateColumns = false;
			dgvFenvinixName.Columns.Clear();
			dgvMsdName.Columns.Clear();
			// Columns are added by hand after AutoGenerateColumns is turned off; the right grid's
			// column order 0 to 3 is the order the CellValueNeeded and CellValuePushed switches
			// rely on.
			dgvFenvinixName.Columns.Add("Name", "登録名");
			dgvMsdName.Columns.Add("Path", "パス");
			dgvMsdName.Columns.Add("UserId", "ユーザID");
			dgvMsdName.Columns.Add("PassWord", "パスワード");
			dgvMsdName.Columns.Add("ImageName", "イメージ名");
			// Passing true writes the in-memory collection to settings; it does not reload it.
			UpdateData(true);
			dgvFenvinixName.VirtualMode = true;
			dgvMsdName.VirtualMode = true;
			// Count + 1 leaves one extra row at index Count; a value pushed there appends a new
			// registration.
			this.dgvFenvinixName.RowCount = FenvinixVolSystem.ThisSystem.FenvinixMsd.Count + 1;
			// Application.Idle is static, so the handler stays attached, and keeps this control
			// referenced, until Closing removes it.
			Application.Idle += new EventHandler(Application_Idle);
		}

		public void Closing()
		{
			Application.Idle -= new EventHandler(Application_Idle);
		}

		void Application_Idle(object sender, EventArgs e)
		{
			// Called for both grids on every idle pass.
			CMisc.AutoGrownColumn(this.dgvFenvinixName);
			CMisc.AutoGrownColumn(this.dgvMsdName);
		}


		private void dgvFenvinixName_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			// Walks the collection to the RowIndex-th entry; for the extra row at index Count
			// nothing matches, so the cell stays empty.
			int n = 0;
			foreach (FenvinixName fenvinixMsdName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
			{
				if (n == e.RowIndex)
				{
					e.Value = fenvinixMsdName.Name;
					break;
				}
				n++;
			}
		}

		private void dgvFenvinixName_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			// Example: with 3 registrations, a value pushed to row 3 appends a fourth, while row 1
			// renames the second. A null value becomes "" for a new entry but stays null for an
			// existing one.
			if (e.RowIndex >= FenvinixVolSystem.ThisSystem.FenvinixMsd.Count)
			{
				FenvinixVolSystem.ThisSystem.FenvinixMsd.Add(new FenvinixName(e.Value != null ? e.Value.ToString() : ""));
			}
			else
			{
				int n = 0;
				foreach (FenvinixName fenvinixMsdName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
				{
					if (n == e.RowIndex)
					{
						fenvinixMsdName.Name = e.Value != null ? e.Value.ToString() : null;
						break;
					}
					n++;
				}
			}
		}

		private void dgvMsdName_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			int n = 0;
			foreach (FenvinixName fenvinixName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
			{
				// n is reused as the inner counter once the selected registration is found; the
				// outer break below stops the outer loop from using it again.
				if (n == this.dgvFenvinixName.CurrentCell.RowIndex)
				{
					n = 0;
					foreach(MsdName path in fenvinixName)
					{
						if (n == e.RowIndex)
						{
							switch(e.ColumnIndex)
							{
								case 0:
									e.Value = path.Path;
									break;
								case 1:
									e.Value = path.UserId;
									break;
								case 2:
									e.Value = path.PassWord;
									break;
								case 3:
									e.Value = path.ImageName;
									break;
							}
							break;
						}
						n++;
					}
					break;
				}
				n++;
			}
		}

		private void dgvMsdName_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
		}

		private void dgvMsdName_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			int n = 0;
			foreach (FenvinixName fenvinixName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
			{
				if (n == this.dgvFenvinixName.CurrentCell.RowIndex)
				{
					MsdName path = null;
					if (e.RowIndex >= fenvinixName.Count)
					{
						// Appends empty entries until Count exceeds RowIndex. Example: Count 2 and
						// RowIndex 4 add entries at 2, 3 and 4, and path is left at index 4.
						while (e.RowIndex >= fenvinixName.Count)
						{
							MsdName now = new MsdName(fenvinixName, "", "", "", "");
							fenvinixName.Add(now);
							path = now;
						}
					}
					else
					{
						n = 0;
						foreach (MsdName now in fenvinixName)
						{
							if (n == e.RowIndex)
							{
								path = now;
								break;
							}
							n++;
						}
					}
					// If no entry matched the row, nothing is written.
					if (path == null)
						break;
					switch (e.ColumnIndex)
					{
						case 0:
							path.Path = e.Value != null ? e.Value.ToString() : null;
							break;
						case 1:
							path.UserId = e.Value != null ? e.Value.ToString() : null;
							break;
						case 2:
							path.PassWord = e.Value != null ? e.Value.ToString() : null;
							break;
						case 3:
							path.ImageName = e.Value != null ? e.Value.ToString() : null;
							break;
					}
					break;
				}
				n++;
			}
		}


		private void dgvFenvinixName_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			int n = 0;
			foreach (FenvinixName fenvinixMsdName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
			{
				if (e.Row.Index == n)
				{
					// The break right after RemoveAt ends the enumeration before it can step over
					// the changed collection.
					FenvinixVolSystem.ThisSystem.FenvinixMsd.RemoveAt(n);
					break;
				}
				n++;
			}
		}

		private void dgvMsdName_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
		{
			int n = 0;
			foreach (FenvinixName fenvinixMsdName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
			{
				if (n == this.dgvFenvinixName.CurrentCell.RowIndex)
				{
					n = 0;
					foreach(MsdName imgname in fenvinixMsdName)
					{
						if (e.Row.Index == n)
						{
							fenvinixMsdName.RemoveAt(n);
							break;
						}
						n++;
					}
					break;
				}
				n++;
			}
		}

		private void dgvFenvinixName_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// Mono's grid removes a row on Delete without raising UserDeletingRow (it keeps the
			// new-entry row, so a row stands at the index after it): a registration still listed
			// past the grid's rows is that row, and the row now at its index stands in for it.
			if (e.RowIndex < this.dgvFenvinixName.RowCount && this.dgvFenvinixName.RowCount <= FenvinixVolSystem.ThisSystem.FenvinixMsd.Count)
				dgvFenvinixName_UserDeletingRow(sender, new DataGridViewRowCancelEventArgs(this.dgvFenvinixName.Rows[e.RowIndex]));
		}

		private void dgvMsdName_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			// As dgvFenvinixName_RowsRemoved, for the images of the current registration.
			if (e.RowIndex >= this.dgvMsdName.RowCount)
				return;
			int nRow = this.dgvFenvinixName.CurrentCell.RowIndex;
			// The nRow check keeps the indexer in range when the current left row is the extra
			// new-entry row.
			if (nRow < FenvinixVolSystem.ThisSystem.FenvinixMsd.Count && this.dgvMsdName.RowCount <= FenvinixVolSystem.ThisSystem.FenvinixMsd[nRow].Count)
				dgvMsdName_UserDeletingRow(sender, new DataGridViewRowCancelEventArgs(this.dgvMsdName.Rows[e.RowIndex]));
		}

		private void dgvFenvinixName_CurrentCellChanged(object sender, EventArgs e)
		{
			if (this.dgvFenvinixName.CurrentCell != null)
			{
				if (this.dgvFenvinixName.CurrentCell.RowIndex >= FenvinixVolSystem.ThisSystem.FenvinixMsd.Count)
				{
					// The new-entry registration has no images, so only the right grid's own
					// new-entry row is shown.
					this.dgvMsdName.RowCount = 1;
				}
				else
				{
					int n = 0;
					foreach (FenvinixName fenvinixMsdName in FenvinixVolSystem.ThisSystem.FenvinixMsd)
					{
						if (n == this.dgvFenvinixName.CurrentCell.RowIndex)
						{
							this.dgvMsdName.RowCount = fenvinixMsdName.Count + 1;
							break;
						}
						n++;
					}
				}
				// Makes the right grid request its values again for the newly selected
				// registration.
				dgvMsdName.Invalidate();
			}
		}


		/// <summary>
		/// True saves the collection to settings and does nothing else; false replaces the
		/// collection from settings and resizes and redraws both grids.
		/// </summary>
		public void UpdateData(bool bUpdateData)
		{
			if (bUpdateData)
			{
				FenvinixVolSystem.ThisSystem.ThisSettings.SetFenvinixNames(FenvinixVolSystem.ThisSystem.FenvinixMsd);
				return;
			}

			FenvinixVolSystem.ThisSystem.FenvinixMsd = FenvinixVolSystem.ThisSystem.ThisSettings.GetFenvinixNames();
			this.dgvFenvinixName.RowCount = FenvinixVolSystem.ThisSystem.FenvinixMsd.Count + 1;
			// Resizes the right grid for the reloaded registration at the current row.
			dgvFenvinixName_CurrentCellChanged(this.dgvFenvinixName, EventArgs.Empty);
			dgvFenvinixName.Invalidate();
			dgvMsdName.Invalidate();
		}

		private void dgv_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			// Sizes each added column to fit its header text.
			e.Column.Width = e.Column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.ColumnHeader, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the registration grid and its label in the left split panel and the image grid
		/// and its label in the right one, and wires every handler, Load included.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.dgvFenvinixName = new DataGridView();
			this.label2 = new Label();
			this.dgvMsdName = new DataGridView();
			this.label1 = new Label();
			this.splitContainer1 = new SplitContainer();
			this.toolTip1 = new ToolTip(this.components);
			((ISupportInitialize)this.dgvFenvinixName).BeginInit();
			((ISupportInitialize)this.dgvMsdName).BeginInit();
			((ISupportInitialize)this.splitContainer1).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgvFenvinixName
			// 
			this.dgvFenvinixName.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvFenvinixName.Dock = DockStyle.Fill;
			this.dgvFenvinixName.Location = new Point(0, 14);
			this.dgvFenvinixName.Name = "dgvFenvinixName";
			this.dgvFenvinixName.RowTemplate.Height = 21;
			this.dgvFenvinixName.Size = new Size(199, 323);
			this.dgvFenvinixName.TabIndex = 1;
			this.dgvFenvinixName.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dgvFenvinixName_CellValueNeeded);
			this.dgvFenvinixName.CellValuePushed += new DataGridViewCellValueEventHandler(this.dgvFenvinixName_CellValuePushed);
			this.dgvFenvinixName.ColumnAdded += new DataGridViewColumnEventHandler(this.dgv_ColumnAdded);
			this.dgvFenvinixName.CurrentCellChanged += new EventHandler(this.dgvFenvinixName_CurrentCellChanged);
			this.dgvFenvinixName.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dgvFenvinixName_UserDeletingRow);
			this.dgvFenvinixName.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvFenvinixName_RowsRemoved);
			// 
			// label2
			// 
			this.label2.BorderStyle = BorderStyle.Fixed3D;
			this.label2.Dock = DockStyle.Top;
			this.label2.Location = new Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new Size(468, 14);
			this.label2.TabIndex = 0;
			this.label2.Text = "MSDディスクイメージリスト";
			// 
			// dgvMsdName
			// 
			this.dgvMsdName.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvMsdName.Dock = DockStyle.Fill;
			this.dgvMsdName.Location = new Point(0, 14);
			this.dgvMsdName.Name = "dgvMsdName";
			this.dgvMsdName.RowTemplate.Height = 21;
			this.dgvMsdName.Size = new Size(468, 323);
			this.dgvMsdName.TabIndex = 1;
			this.dgvMsdName.CellValueChanged += new DataGridViewCellEventHandler(this.dgvMsdName_CellValueChanged);
			this.dgvMsdName.CellValueNeeded += new DataGridViewCellValueEventHandler(this.dgvMsdName_CellValueNeeded);
			this.dgvMsdName.CellValuePushed += new DataGridViewCellValueEventHandler(this.dgvMsdName_CellValuePushed);
			this.dgvMsdName.ColumnAdded += new DataGridViewColumnEventHandler(this.dgv_ColumnAdded);
			this.dgvMsdName.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.dgvMsdName_UserDeletingRow);
			this.dgvMsdName.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dgvMsdName_RowsRemoved);
			// 
			// label1
			// 
			this.label1.BorderStyle = BorderStyle.Fixed3D;
			this.label1.Dock = DockStyle.Top;
			this.label1.Location = new Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(199, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "登録名リスト";
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.dgvFenvinixName);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel2.Controls.Add(this.dgvMsdName);
			this.splitContainer1.Panel2.Controls.Add(this.label2);
			this.splitContainer1.Size = new Size(671, 337);
			this.splitContainer1.SplitterDistance = 199;
			this.splitContainer1.TabIndex = 0;
			// 
			// UcMsdPath
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "UcMsdPath";
			this.Size = new Size(671, 337);
			this.Load += new EventHandler(this.UcMsdPath_Load);
			((ISupportInitialize)this.dgvFenvinixName).EndInit();
			((ISupportInitialize)this.dgvMsdName).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((ISupportInitialize)this.splitContainer1).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}

/*
 * A DataGridView that supplies cell values only for cells in or next to the visible area, and
 * defers repainting and column growth to Application.Idle through the m_bCellValueNeeded flag.
 * Step scrolls and ForceUpdate request such an idle pass, and the first value request after a
 * forced update schedules one more, so columns grow after fresh values arrive. Enter moves like
 * Tab, and End acts as a prefix for a second key that jumps to an edge of the grid. Closing must
 * be called before the control is discarded, because the static Application.Idle event keeps a
 * reference to it until then.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorreRex;

namespace FenvinixVol2K {
    public class UcDataGridView : DataGridView {
        /// <summary>
        /// Set when a repaint and a column-width pass are due on the next idle.
        /// </summary>
        private bool m_bCellValueNeeded;
        private bool m_bForceUpdate;
        private bool m_bEndKey;
        /// <summary>
        /// While true, every grid key is swallowed unprocessed.
        /// </summary>
        public bool IsBusy;
        private IContainer components;

        public UcDataGridView() {
            InitializeComponent();
            m_bForceUpdate = true;
            m_bCellValueNeeded = false;
            // Unsubscribed only in Closing.
            Application.Idle += Application_Idle;
            this.Font = new Font("ＭＳ ゴシック", 9);
            // Text height plus four pixels above and below, at least 20; e.g. FontHeight 12 gives
            // 20 and 16 gives 24. This replaces the 21 set in InitializeComponent, which runs
            // first.
            RowTemplate.Height = Math.Max(4 + FontHeight + 4, 20);
            this.DoubleBuffered = true;
        }

        public void Closing() {
            Application.Idle -= Application_Idle;
        }

        private void Application_Idle(object sender, EventArgs e) {
            // Runs once per pending request: repaints, clears the flag, then lets
            // CMisc.AutoGrownColumn adjust widths.
            if (m_bCellValueNeeded) {
                Invalidate();
                m_bCellValueNeeded = false;
                CMisc.AutoGrownColumn(this);
            }
        }

        /// <summary>
        /// Schedules an idle repaint now, and makes the next value request schedule one more.
        /// </summary>
        public void ForceUpdate() {
            m_bForceUpdate = true;
            m_bCellValueNeeded = true;
        }

        protected override void OnScroll(ScrollEventArgs e) {
            // Only arrow-step and page scrolls force an update; other scroll types, such as thumb
            // tracking, are left out.
            switch (e.Type) {
                case ScrollEventType.SmallIncrement:
                case ScrollEventType.SmallDecrement:
                case ScrollEventType.LargeIncrement:
                case ScrollEventType.LargeDecrement:
                    ForceUpdate();
                    break;
                default:
                    break;
            }
        }

        public bool IsDisplayCell(int column, int row) {
            DataGridViewCell curCell = FirstDisplayedCell;
            // No cell is displayed (or Mono, which keeps no FirstDisplayedCell): values are asked
            // only for cells that are painted.
            if (curCell == null) return true;
            // Both ranges include one column and one row past the displayed count, so partly
            // visible edges pass. Example: first displayed row 10 with 20 rows shown accepts rows
            // 10 to 30.
            return (curCell.ColumnIndex <= column && column <= curCell.ColumnIndex + DisplayedColumnCount(true) &&
                    curCell.RowIndex <= row && row <= curCell.RowIndex + DisplayedRowCount(true));
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) {
            // The first value request after ForceUpdate queues another idle pass, so widths are
            // fitted once the new values are in.
            if (m_bForceUpdate) {
                m_bForceUpdate = false;
                m_bCellValueNeeded = true;
            }

            // Cells outside the displayed range get no value from base handlers. With the setting
            // on, a thumb drag also defers values and queues an idle repaint to fetch them once
            // the drag ends.
            if (IsDisplayCell(e.ColumnIndex, e.RowIndex)) {
                if (Ebcdic.ThisSettings.IsDataGridVerticalScrollBarCapture && VerticalScrollBar.Capture) {
                    //* 垂直スクロールバーをマウスで操作中
                    m_bCellValueNeeded = true;
                } else {
                    //* 垂直スクロールバーをマウスで操作中では無い
                    base.OnCellValueNeeded(e);
                }
            }
            // Every value request also moves focus to the grid if it lacks it.
            if (!this.Focused) {
                this.Focus();
            }
        }

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e) {
            // Each new column starts at the width its header text needs.
            e.Column.Width = e.Column.GetPreferredWidth(DataGridViewAutoSizeColumnMode.ColumnHeader, true);
            base.OnColumnAdded(e);
        }

        protected override Boolean ProcessDialogKey(Keys keyData) {
            // Enter is handled as Tab, with any modifier bits in keyData passed along.
            if ((keyData & Keys.KeyCode) == Keys.Return) {
                return ProcessTabKey(keyData);
            } else {
                return base.ProcessDialogKey(keyData);
            }
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e) {
            if (IsBusy) { return true; }

            // The key after End: Up and Down jump to the first or last row in the current column,
            // Left runs Home processing, and Right scrolls to the far right and runs End
            // processing. Any other key is swallowed with no effect.
            if (m_bEndKey) {
                m_bEndKey = false;
                // With no current cell (an empty grid, say) there is no row or column to jump from.
                if (CurrentCell == null && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.End)) {
                    return true;
                }
                if (e.KeyCode == Keys.Up) {
                    CurrentCell = this[CurrentCellAddress.X, 0];
                    FirstDisplayedScrollingRowIndex = 0;
                    return true;
                } else if (e.KeyCode == Keys.Down) {
                    CurrentCell = this[CurrentCellAddress.X, Rows.Count - 1];
                    FirstDisplayedScrollingRowIndex = Rows.Count - 1;
                    return true;
                } else if (e.KeyCode == Keys.Left) {
                    return ProcessHomeKey(Keys.Home); //* ctrl + home
                } else if (e.KeyCode == Keys.Right) {
                    // The offset is set before and after ProcessEndKey so the view stays at the
                    // right edge after the move.
                    HorizontalScrollingOffset = HorizontalScrollBar.Maximum;
                    Boolean bRet = ProcessEndKey(Keys.End); //* ctrl + end
                    HorizontalScrollingOffset = HorizontalScrollBar.Maximum;
                    return bRet;
                } else if (e.KeyCode == Keys.End) {
                    // A second End toggles: from the last column it scrolls back and goes home,
                    // otherwise it goes to the end.
                    if (CurrentCell.ColumnIndex == Columns.Count - 1) {
                        HorizontalScrollingOffset = 0;
                        return ProcessHomeKey(Keys.Home); //* ctrl + home
                    } else {
                        HorizontalScrollingOffset = HorizontalScrollBar.Maximum;
                        Boolean bRet = ProcessEndKey(Keys.End); //* ctrl + end
                        HorizontalScrollingOffset = HorizontalScrollBar.Maximum;
                        return bRet;
                    }
                }
                return true;
            } else if (e.KeyCode == Keys.End) {
                // A first End does nothing but arm the next key.
                m_bEndKey = true;
                return true;
            } else {
                m_bEndKey = false;
            }
            if (e.KeyCode == Keys.Return) {
                // Only the key code is passed here, so modifiers on Enter are dropped.
                return ProcessTabKey(e.KeyCode);
            } else {
                return base.ProcessDataGridViewKey(e);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets a 21-pixel row template and a 300 by 300 size inside a BeginInit/EndInit pair.
        /// </summary>
        private void InitializeComponent() {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            RowTemplate.Height = 21;
            this.Size = new Size(300, 300);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }

    }
}

/*
 * Combo box that draws "left:right" items as two aligned columns and sizes its width to the widest
 * item. ItemsAdded measures every item and stores the column widths. OnDrawItem draws with those
 * widths and calls ItemsAdded itself if no width has been measured yet.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace FenvinixVol2K {
    public class UcFileIdSelectComboBox : ComboBox {
        public UcFileIdSelectComboBox() {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.MaxDropDownItems = 48;
        }

        /// <summary>
        /// These widths only grow across calls to ItemsAdded, since nothing resets them.
        /// </summary>
        private int m_maxWidth;
        private int m_maxWidth1;
        private int m_maxWidth2;
        private string m_strSplit = "：";
        public void ItemsAdded() {
            int nMaxWidthNormal = 0;
            foreach (object o in this.Items) {
                // Only items with exactly one colon are treated as two columns; items with no
                // colon or several are measured as plain text. For example, a widest left part of
                // 40 px, a widest right part of 60 px and a plain item of 90 px give 100, and
                // Width becomes 100 plus the scrollbar width plus 10.
                string[] strItems = o.ToString().Split(':');
                if (strItems.Length == 2) {
                    int nWidth1 = TextRenderer.MeasureText(strItems[0], this.Font).Width;
                    if (nWidth1 > m_maxWidth1)
                        m_maxWidth1 = nWidth1;

                    int nWidth2 = TextRenderer.MeasureText(m_strSplit + " " + strItems[1], this.Font).Width;
                    if (nWidth2 > m_maxWidth2)
                        m_maxWidth2 = nWidth2;
                }
                else {
                    int nWidth = TextRenderer.MeasureText(o.ToString(), this.Font).Width;
                    if (nWidth > nMaxWidthNormal)
                        nMaxWidthNormal = nWidth;
                }
            }
            m_maxWidth = Math.Max(nMaxWidthNormal, m_maxWidth1 + m_maxWidth2);

            this.Width = m_maxWidth + SystemInformation.VerticalScrollBarWidth + 10;
            this.Invalidate();
        }


        protected override void OnDrawItem(DrawItemEventArgs e) {
            if (e.Index >= 0 && this.Items.Count > e.Index) {
                if (m_maxWidth == 0)
                    ItemsAdded();

                string[] strItems = this.Items[e.Index].ToString().Split(':');

                e.DrawBackground();

                Brush brush;
                // Focused items use white text and all other items black.
                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                    brush = Brushes.White;
                else
                    brush = Brushes.Black;

                if (strItems.Length == 2) {
                    // The columns are drawn with TextRenderer, which measured them in ItemsAdded.
                    Rectangle rc = new Rectangle(e.Bounds.Left, e.Bounds.Top + 1, m_maxWidth1, e.Bounds.Height);
                    Rectangle rc2 = new Rectangle(e.Bounds.Left + m_maxWidth1, e.Bounds.Top + 1, m_maxWidth2, e.Bounds.Height);
                    TextRenderer.DrawText(e.Graphics, strItems[0].Trim(), this.Font, rc, ((SolidBrush)brush).Color);
                    TextRenderer.DrawText(e.Graphics, m_strSplit + " " + strItems[1].Trim(), this.Font, rc2, ((SolidBrush)brush).Color);
                }
                else {
                    // Items that are not two-column are drawn across the full item width.
                    Rectangle rc = new Rectangle(e.Bounds.Left, e.Bounds.Top + 1, e.Bounds.Width, e.Bounds.Height);
                    e.Graphics.DrawString(this.Items[e.Index].ToString().Trim(), this.Font, brush, rc);
                }

                if ((e.State & DrawItemState.Focus) == DrawItemState.Focus) {
                    Pen p = new Pen(Brushes.Black);
                    try {
                        // A dotted rectangle inset by one pixel is drawn inside the bounds before
                        // the standard focus rectangle.
                        Rectangle r = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                        r.Inflate(-1, -1);
                        p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                        e.Graphics.DrawRectangle(p, r);
                    }
                    finally {
                        if (p != null)
                            p.Dispose();
                    }
                }
                e.DrawFocusRectangle();
            }
        }
    }
}

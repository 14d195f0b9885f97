/*
 * Helpers for the Windows Forms screens: a reentrancy flag around Application.DoEvents, a
 * versioned window title, copying a ListView as tab-separated text, and fitting ListView and
 * DataGridView column widths. Column fitting measures text with TextRenderer and falls back to
 * measuring cell strings itself where the control gives no usable width. Static methods of the
 * base DorreRex.CMisc, such as GetVersion, are reached through this class.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace FenvinixVol2K
{
    /// <summary>
    /// 画面まわりの雑多な処理 (DorreRex.CMisc の静的メソッドもこのクラス名で使える)
    /// </summary>
    public class CMisc : DorreRex.CMisc
    {
        /// <summary>
        /// メインウィンドウのタイトル
        /// </summary>
        public const string Title = "A-VXディスクビューア";

        /// <summary>
        /// Shared by all forms, and only true while DoEvents runs.
        /// </summary>
        private static bool m_isDoEvents = false;

        /// <summary>
        /// DoEvents でメッセージを処理している間 true (この間はフォームを閉じない)
        /// </summary>
        public static bool IsDoEvents
        {
            get { return m_isDoEvents; }
        }

        /// <summary>
        /// 溜まっているメッセージを処理する
        /// </summary>
        public static void DoEvents()
        {
            // The previous value is restored rather than false, so a nested DoEvents call made
            // while messages are handled does not clear the outer call's flag.
            bool bOld = m_isDoEvents;
            m_isDoEvents = true;
            try
            {
                Application.DoEvents();
            }
            finally
            {
                m_isDoEvents = bOld;
            }
        }

        /// <summary>
        /// タイトル (バージョン付き)
        /// </summary>
        /// <param name="asm">バージョンを得るアセンブリ、null ならこのプログラム</param>
        public static string GetTitle(Assembly asm)
        {
            if (asm == null)
            {
                asm = typeof(CMisc).Assembly;
            }
            // Produces the title, two spaces, and the version in brackets.
            return string.Format("{0}  [{1}]", Title, GetVersion(asm));
        }

        /// <summary>
        /// リストビューの内容をタブ区切りのテキストにする (1行1アイテム、CRLF区切り)
        /// </summary>
        /// <param name="lv">リストビュー</param>
        /// <param name="bHeader">先頭に列見出しの行を付けるか</param>
        public static string ListViewItemsText(ListView lv, bool bHeader)
        {
            StringBuilder sb = new StringBuilder();
            int nColumns = lv.Columns.Count;

            if (bHeader && nColumns > 0)
            {
                for (int i = 0; i < nColumns; i++)
                {
                    if (i > 0) sb.Append("\t");
                    sb.Append(lv.Columns[i].Text);
                }
                sb.Append("\r\n");
            }

            // 仮想モードでも Items[i] で取り出せる
            int nCount = lv.Items.Count;
            for (int n = 0; n < nCount; n++)
            {
                ListViewItem item = lv.Items[n];
                // With no columns each item still gives one field, its own text in SubItems[0].
                int nSub = Math.Max(nColumns, 1);
                for (int i = 0; i < nSub; i++)
                {
                    if (i > 0) sb.Append("\t");
                    // Missing subitems leave an empty field between tabs, so later fields stay
                    // under their headers.
                    if (i < item.SubItems.Count)
                    {
                        sb.Append(item.SubItems[i].Text);
                    }
                }
                sb.Append("\r\n");
            }

            return sb.ToString();
        }

        /// <summary>
        /// リストビューの各列の幅を、見出しと内容の広い方に合わせる
        /// </summary>
        public static void ColumnWidthJustFit(ListView lv)
        {
            // Column widths only matter in Details view.
            if (lv.View != View.Details)
            {
                return;
            }

            lv.BeginUpdate();
            try
            {
                foreach (ColumnHeader ch in lv.Columns)
                {
                    // Header text width plus 16 pixels is the minimum; in virtual mode the items
                    // are not measured, so the header alone sets the width.
                    int nWidth = TextRenderer.MeasureText(ch.Text, lv.Font).Width + 16;
                    if (!lv.VirtualMode)
                    {
                        nWidth = Math.Max(nWidth, MeasureListViewColumn(lv, ch.Index));
                    }
                    ch.Width = nWidth;
                }
            }
            finally
            {
                lv.EndUpdate();
            }

            if (!lv.Visible)
            {
                // Mono は隠れている間に作り直した列見出しを描かないので、見えた時に描き直させる
                EventHandler h = null;
                h = delegate
                {
                    if (lv.Visible)
                    {
                        // The handler unsubscribes itself on the first change to visible, so the
                        // redraw happens once.
                        lv.VisibleChanged -= h;
                        lv.BeginUpdate();
                        lv.EndUpdate();
                    }
                };
                lv.VisibleChanged += h;
            }
        }

        /// <summary>
        /// 列の内容が収まる幅。全角を2文字と数えて一番長い文字列を測る
        /// </summary>
        private static int MeasureListViewColumn(ListView lv, int nColumn)
        {
            string strLongest = "";
            int nLongest = 0;
            foreach (ListViewItem item in lv.Items)
            {
                if (nColumn < item.SubItems.Count)
                {
                    string s = item.SubItems[nColumn].Text;
                    int n = 0;
                    foreach (char c in s)
                    {
                        // Characters below 0x100 and halfwidth katakana 0xFF61-0xFF9F count 1,
                        // others 2; for example "ABC" counts 3 and a three-kanji string counts 6,
                        // so the kanji string is picked, and only that string is measured with the
                        // font.
                        n += (c < 0x100 || (0xFF61 <= c && c <= 0xFF9F)) ? 1 : 2;
                    }
                    if (n > nLongest)
                    {
                        nLongest = n;
                        strLongest = s;
                    }
                }
            }
            // No item has text in this column, so the caller keeps the header width.
            if (nLongest == 0)
            {
                return 0;
            }

            // 末尾の空白も幅に数える (ファイルIDの区分 "I0" などが後ろの行で切れないように)
            int nWidth = TextRenderer.MeasureText(strLongest + ".", lv.Font).Width + 12;
            // The first column also holds the small icon and the check box, so their widths are
            // added.
            if (nColumn == 0)
            {
                if (lv.SmallImageList != null)
                {
                    nWidth += lv.SmallImageList.ImageSize.Width + 4;
                }
                if (lv.CheckBoxes)
                {
                    nWidth += 20;
                }
            }
            return nWidth;
        }

        /// <summary>
        /// データグリッドの各列を、表示中のセルと見出しが収まるまで広げる (狭めはしない)
        /// </summary>
        public static void AutoGrownColumn(DataGridView dgv)
        {
            // FirstDisplayedScrollingRowIndex is -1 when no row is shown, so it is clamped to 0.
            int nFirst = Math.Max(0, dgv.FirstDisplayedScrollingRowIndex);
            int nCount = dgv.DisplayedRowCount(true);

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Hidden columns and Fill columns, whose width the grid sets itself, are left
                // alone.
                if (col.Visible == false || col.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill)
                {
                    continue;
                }
                int nWidth = col.GetPreferredWidth(DataGridViewAutoSizeColumnMode.DisplayedCells, true);
                if (nWidth < TextRenderer.MeasureText(col.HeaderText, dgv.Font).Width)
                {
                    // 見出しも入らない幅しか返さない実装 (Mono) では文字の幅から求める
                    nWidth = MeasureColumnWidth(dgv, col, nFirst, nCount);
                }
                // Only widening: a column that is already wider keeps its width.
                if (col.Width < nWidth)
                {
                    col.Width = nWidth;
                }
            }
        }

        /// <summary>
        /// 見出しと、nFirst から nCount 行のセルの文字が収まる列の幅
        /// </summary>
        private static int MeasureColumnWidth(DataGridView dgv, DataGridViewColumn col, int nFirst, int nCount)
        {
            Font fontHeader = dgv.ColumnHeadersDefaultCellStyle.Font != null ? dgv.ColumnHeadersDefaultCellStyle.Font : dgv.Font;
            // The header font falls back to the grid font when the header style sets none.
            int nWidth = TextRenderer.MeasureText(col.HeaderText, fontHeader).Width + 16;

            Font font = dgv.DefaultCellStyle.Font != null ? dgv.DefaultCellStyle.Font : dgv.Font;
            // nEnd is capped at RowCount so the loop only reads existing rows.
            int nEnd = Math.Min(dgv.RowCount, nFirst + nCount);
            for (int nRow = nFirst; nRow < nEnd; nRow++)
            {
                object obj = dgv[col.Index, nRow].FormattedValue;
                string s = (obj != null) ? obj.ToString() : "";
                if (s.Length > 0)
                {
                    // Empty cells are skipped, and cell text gets 8 pixels of padding against the
                    // header's 16.
                    nWidth = Math.Max(nWidth, TextRenderer.MeasureText(s, font).Width + 8);
                }
            }
            return nWidth;
        }
    }
}

/*
 * Shows the single-byte EBCDIC code table as a 16 by 16 grid and converts between text and EBCDIC
 * hex bytes in two text boxes. Rows hold the high nibble and columns the low nibble, so a cell's
 * code is always row * 16 + column, both when the grid is filled and when a cell is read back.
 * Each cell's text comes from GetCodeText, which uses IsMapped and IsControlCode. Selecting a cell
 * makes ShowCodeInfo describe that code. The two TextChanged handlers share m_bConverting, so
 * writing one box from the other does not convert back again.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// EBCDIC のコード表 (Ebcdic.TblEBCtoJIS、TblEBC2toJIS) と、文字と EBCDIC の相互変換
    /// </summary>
    public partial class frmCodeConvert : Form
    {
        private static readonly Color KanjiLeadColor = Color.LightYellow;

        /// <summary>
        /// Each handler sets this only around its write to the other box and resets it in finally,
        /// so an exception cannot leave conversion switched off for good.
        /// </summary>
        private bool m_bConverting = false;     // 文字 ⇔ EBCDIC の変換中 (TextChanged の折り返しを防ぐ)

        public frmCodeConvert()
        {
            InitializeComponent();
        }

        private void frmCodeConvert_Load(object sender, EventArgs e)
        {
            dgvCode.Columns.Clear();
            for (int nLow = 0; nLow < 16; nLow++)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.Name = string.Format("col{0:X}", nLow);
                col.HeaderText = string.Format("{0:X}", nLow);
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvCode.Columns.Add(col);
            }
            dgvCode.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvCode.RowHeadersWidth = 48;

            dgvCode.Rows.Add(16);
            for (int nHigh = 0; nHigh < 16; nHigh++)
            {
                DataGridViewRow row = dgvCode.Rows[nHigh];
                row.HeaderCell.Value = string.Format("{0:X}x", nHigh);
                for (int nLow = 0; nLow < 16; nLow++)
                {
                    // For example, row 0xC and column 1 give 0xC1.
                    int nCode = nHigh * 16 + nLow;
                    DataGridViewCell cell = row.Cells[nLow];
                    cell.Value = GetCodeText(nCode);
                    // A nonzero TblEBC2toJIS entry marks the byte as the first byte of a two-byte
                    // code; ShowCodeInfo reports the same test.
                    if (Ebcdic.TblEBC2toJIS[nCode] != 0)
                    {
                        cell.Style.BackColor = KanjiLeadColor;
                    }
                    if (IsControlCode(nCode))
                    {
                        cell.Style.ForeColor = SystemColors.GrayText;
                    }
                }
            }

            // Rows added above would otherwise keep their default height until the grid is next
            // resized.
            dgvCode_Resize(dgvCode, EventArgs.Empty);

            dgvCode.CurrentCell = dgvCode.Rows[0xC].Cells[1];   // 'A'
            ShowCodeInfo();
        }

        /// <summary>
        /// 1バイト文字として対応がある時 true
        /// </summary>
        private static bool IsMapped(int nCode)
        {
            // Code 0 is treated as mapped even though its table entry is 0, because a 0 entry
            // otherwise means there is no single-byte mapping.
            return nCode == 0 || Ebcdic.TblEBCtoJIS[nCode] != 0;
        }

        /// <summary>
        /// JIS の制御コード (0x00-0x1F、0x7F) に対応する時 true
        /// </summary>
        private static bool IsControlCode(int nCode)
        {
            byte j = Ebcdic.TblEBCtoJIS[nCode];
            // The IsMapped test is needed because unmapped codes also read 0, which would
            // otherwise pass the < 0x20 test.
            return IsMapped(nCode) && (j < 0x20 || j == 0x7F);
        }

        /// <summary>
        /// 表のセルに出す文字 (制御コードは JIS の値、対応がなければ空)
        /// </summary>
        private static string GetCodeText(int nCode)
        {
            if (!IsMapped(nCode))
            {
                return "";
            }
            if (IsControlCode(nCode))
            {
                // For example, a code whose JIS value is 0x0A shows as "(0A)" instead of an
                // invisible character.
                return string.Format("({0:X2})", Ebcdic.TblEBCtoJIS[nCode]);
            }
            return Ebcdic.EncEbcdicE.GetString(new byte[] { (byte)nCode });
        }

        /// <summary>
        /// 16行が表の高さに収まるようにする
        /// </summary>
        private void dgvCode_Resize(object sender, EventArgs e)
        {
            // For example, a client height of 418 with a 22-pixel header gives (418 - 22 - 2) / 16
            // = 24 pixels per row. Heights below 2, as with a very small grid, leave the rows
            // unchanged.
            int nHeight = (dgvCode.ClientSize.Height - dgvCode.ColumnHeadersHeight - 2) / 16;
            if (nHeight >= 2)
            {
                foreach (DataGridViewRow row in dgvCode.Rows)
                {
                    row.Height = nHeight;
                }
            }
        }

        private void dgvCode_CurrentCellChanged(object sender, EventArgs e)
        {
            ShowCodeInfo();
        }

        /// <summary>
        /// 選んだコードの説明を出す
        /// </summary>
        private void ShowCodeInfo()
        {
            DataGridViewCell cell = dgvCode.CurrentCell;
            if (cell == null)
            {
                lblInfo.Text = "";
                return;
            }

            // This reverses the layout used in Load, so the grid must keep exactly 16 columns in
            // code order.
            int nCode = cell.RowIndex * 16 + cell.ColumnIndex;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("EBCDIC {0:X2} : ", nCode);
            if (!IsMapped(nCode))
            {
                sb.Append("1バイト文字の対応なし");
            }
            else if (IsControlCode(nCode))
            {
                sb.AppendFormat("JIS {0:X2} (制御コード)", Ebcdic.TblEBCtoJIS[nCode]);
            }
            else
            {
                sb.AppendFormat("JIS {0:X2} 「{1}」", Ebcdic.TblEBCtoJIS[nCode], GetCodeText(nCode));
            }

            byte ku = Ebcdic.TblEBC2toJIS[nCode];
            if (ku != 0)
            {
                // 区の最初の字 (点 0x21 = '!')
                byte[] buf = new byte[] { (byte)nCode, Ebcdic.EncEbcdicE.GetBytes("!")[0] };
                // The two bytes are shown in hex and decoded together through EncEbcdicJ, so the
                // sample depends on that encoding treating this byte as a lead byte.
                sb.AppendFormat("   漢字の1バイト目: JIS 区 {0:X2} ({1:X2}{2:X2} = 「{3}」)", ku, buf[0], buf[1], Ebcdic.EncEbcdicJ.GetString(buf));
            }
            lblInfo.Text = sb.ToString();
        }

        private void txtText_TextChanged(object sender, EventArgs e)
        {
            if (m_bConverting)
            {
                return;
            }

            m_bConverting = true;
            try
            {
                // Bytes are joined as uppercase two-digit hex with single spaces, for example "C1
                // C2". Empty text gives an empty box.
                byte[] buf = Ebcdic.EncEbcdicJ.GetBytes(txtText.Text);
                StringBuilder sb = new StringBuilder();
                foreach (byte b in buf)
                {
                    if (sb.Length > 0) sb.Append(" ");
                    sb.AppendFormat("{0:X2}", b);
                }
                txtEbcdic.Text = sb.ToString();
            }
            finally
            {
                m_bConverting = false;
            }
        }

        private void txtEbcdic_TextChanged(object sender, EventArgs e)
        {
            if (m_bConverting)
            {
                return;
            }

            // 空白を除いた 16進の組を読む。読めない時や桁が奇数の時は変換しない
            string s = txtEbcdic.Text.Replace(" ", "").Replace("\t", "");
            // While the user is partway through typing, as in "C1 C", txtText keeps its previous
            // content instead of being cleared.
            if (s.Length % 2 != 0)
            {
                return;
            }
            byte[] buf = new byte[s.Length / 2];
            for (int i = 0; i < buf.Length; i++)
            {
                // Any pair that is not hex stops the whole conversion. AllowHexSpecifier also
                // accepts lowercase digits. Empty input gives a zero-length array, which empties
                // txtText.
                if (!byte.TryParse(s.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out buf[i]))
                {
                    return;
                }
            }

            m_bConverting = true;
            try
            {
                txtText.Text = Ebcdic.EncEbcdicJ.GetString(buf);
            }
            finally
            {
                m_bConverting = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

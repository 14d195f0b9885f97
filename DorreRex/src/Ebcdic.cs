/*
 * Converts between .NET strings and the EBCDIC byte encodings in the image, and holds the shared
 * Settings instance that other code reads. A single byte goes through TblEBCtoJIS to a JIS X 0201
 * value and then through JisToChar to a character. A two-byte kanji is recognised when
 * TblEBC2toJIS gives a row for the first byte and the second byte maps into 0x21-0x7E; JisToSjis
 * then turns the pair into Shift_JIS bytes for the .NET decoder. Encoding back uses reverse tables
 * built once from the same arrays. The rest decodes big-endian integers, zoned and packed decimal
 * fields, and dump text in several codes.
 */
using System;
using System.Text;

namespace DorreRex
{
    /// <summary>
    /// EBCDIC の文字コード変換と、設定の置き場所
    /// </summary>
    /// <remarks>
    /// 1バイト文字は英数カナの EBCDIC で、TblEBCtoJIS がその JIS X 0201 (8ビット) の値を引く。
    /// 漢字は2バイトで、1バイト目は1バイト文字に使われていないコードで、TblEBC2toJIS が JIS X 0208
    /// の区 (0x21-) を引く。2バイト目は JIS の点 (0x21-0x7E) を1バイト文字と同じ表で引く。
    /// 例: 「漢」は JIS 0x3441 で、1バイト目 0x17 (区 0x34)、2バイト目 0xC1 ('A')。
    /// </remarks>
    public static class Ebcdic
    {
        /// <summary>環境設定</summary>
        public static Settings ThisSettings = new Settings();

        /// <summary>EBCDIC → JIS X 0201 (0 は対応なし)</summary>
        public static readonly byte[] TblEBCtoJIS = new byte[256]
        {
            0x00, 0x01, 0x02, 0x03, 0x00, 0x09, 0x00, 0x7F, 0x00, 0x00, 0x00, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F, // 0x
            0x10, 0x11, 0x12, 0x13, 0x00, 0x00, 0x08, 0x00, 0x18, 0x19, 0x00, 0x00, 0x1C, 0x1D, 0x1E, 0x1F, // 1x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x0A, 0x17, 0x1B, 0x00, 0x00, 0x00, 0x00, 0x00, 0x05, 0x06, 0x07, // 2x
            0x00, 0x00, 0x16, 0x00, 0x00, 0x00, 0x00, 0x04, 0x00, 0x00, 0x00, 0x00, 0x14, 0x15, 0x00, 0x1A, // 3x
            0x20, 0xA1, 0xA2, 0xA3, 0xA4, 0xA5, 0xA6, 0xA7, 0xA8, 0xA9, 0x00, 0x2E, 0x3C, 0x28, 0x2B, 0x7C, // 4x
            0x26, 0xAA, 0xAB, 0xAC, 0xAD, 0xAE, 0xAF, 0x00, 0xB0, 0x00, 0x21, 0x5C, 0x2A, 0x29, 0x3B, 0x00, // 5x
            0x2D, 0x2F, 0x61, 0x62, 0x63, 0x64, 0x65, 0x66, 0x67, 0x68, 0x00, 0x2C, 0x25, 0x5F, 0x3E, 0x3F, // 6x
            0x5B, 0x69, 0x6A, 0x6B, 0x6C, 0x6D, 0x6E, 0x6F, 0x70, 0x60, 0x3A, 0x23, 0x40, 0x27, 0x3D, 0x22, // 7x
            0x5D, 0xB1, 0xB2, 0xB3, 0xB4, 0xB5, 0xB6, 0xB7, 0xB8, 0xB9, 0xBA, 0x71, 0xBB, 0xBC, 0xBD, 0xBE, // 8x
            0xBF, 0xC0, 0xC1, 0xC2, 0xC3, 0xC4, 0xC5, 0xC6, 0xC7, 0xC8, 0xC9, 0x72, 0x00, 0xCA, 0xCB, 0xCC, // 9x
            0x7E, 0x7E, 0xCD, 0xCE, 0xCF, 0xD0, 0xD1, 0xD2, 0xD3, 0xD4, 0xD5, 0x73, 0xD6, 0xD7, 0xD8, 0xD9, // Ax
            0x5E, 0x00, 0x5C, 0x74, 0x75, 0x76, 0x77, 0x78, 0x79, 0x7A, 0xDA, 0xDB, 0xDC, 0xDD, 0xDE, 0xDF, // Bx
            0x7B, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // Cx
            0x7D, 0x4A, 0x4B, 0x4C, 0x4D, 0x4E, 0x4F, 0x50, 0x51, 0x52, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // Dx
            0x24, 0x00, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x5A, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // Ex
            0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // Fx
        };

        /// <summary>漢字の1バイト目 → JIS X 0208 の区 (0 は漢字の1バイト目ではない)</summary>
        public static readonly byte[] TblEBC2toJIS = new byte[256]
        {
            0x00, 0x21, 0x22, 0x23, 0x24, 0x00, 0x25, 0x26, 0x27, 0x28, 0x29, 0x2A, 0x2B, 0x00, 0x2C, 0x2D, // 0x
            0x2E, 0x2F, 0x30, 0x31, 0x32, 0x00, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x3A, 0x3B, 0x3C, // 1x
            0x3D, 0x3E, 0x3F, 0x40, 0x41, 0x00, 0x42, 0x00, 0x43, 0x44, 0x45, 0x46, 0x47, 0x48, 0x49, 0x4A, // 2x
            0x4B, 0x4C, 0x4D, 0x4E, 0x4F, 0x50, 0x51, 0x52, 0x53, 0x54, 0x55, 0x56, 0x57, 0x58, 0x59, 0x00, // 3x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // 4x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x5A, 0x00, 0x5B, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // 5x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x5C, 0x00, 0x00, 0x00, 0x00, 0x00, // 6x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // 7x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // 8x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x5D, 0x00, 0x00, 0x00, // 9x
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // Ax
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, // Bx
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x5E, 0x5F, 0x60, 0x61, 0x62, 0x63, // Cx
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x64, 0x65, 0x66, 0x67, 0x68, 0x69, // Dx
            0x00, 0x6A, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x6B, 0x6C, 0x6D, 0x6E, 0x6F, 0x70, // Ex
            0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x71, 0x72, 0x73, 0x74, 0x75, 0x00, // Fx
        };

        /// <summary>Shift_JIS</summary>
        public static readonly Encoding EncShiftJis = Encoding.GetEncoding("shift_jis");

        /// <summary>保存するテキストの文字コード (Settings.SaveCharCodeSet、未設定は Shift_JIS)</summary>
        public static Encoding SaveEncoding
        {
            get
            {
                string s = ThisSettings.SaveCharCodeSet;
                // A null or empty name falls back to Shift_JIS, and any other name goes to
                // Encoding.GetEncoding, which throws for a name it does not know. The setting is
                // read on every access, so a change takes effect at once.
                return (s == null || s.Length == 0) ? EncShiftJis : Encoding.GetEncoding(s);
            }
        }

        // JIS の値から EBCDIC への逆引き (最初に見つかったコード)
        static readonly int[] m_jisToEbc = Reverse(TblEBCtoJIS);
        /// <summary>
        /// m_kuToEbc gives the EBCDIC first byte for each kanji row, or -1 when no byte has that
        /// row. Both initializers must stay below the tables they reverse, because static
        /// initializers run in text order.
        /// </summary>
        static readonly int[] m_kuToEbc = Reverse(TblEBC2toJIS);

        /// <summary>
        /// Builds the inverse of a 256-entry table: rev[v] is the smallest index whose entry is v,
        /// or -1 when no entry holds v.
        /// </summary>
        static int[] Reverse(byte[] tbl)
        {
            int[] rev = new int[256];
            for (int i = 0; i < 256; i++) rev[i] = -1;
            // Walking down from 255 lets a lower index overwrite a higher one, so the first match
            // in table order wins. For example, if entries 5 and 9 both hold v, rev[v] ends as 5.
            for (int i = 255; i >= 0; i--) rev[tbl[i]] = i;
            // Overrides rev[0], which would otherwise be the lowest index holding the no-mapping
            // value 0. For the single-byte table, value 0 maps back to byte 0x00; for the kanji
            // table, no first byte has row 0.
            rev[0] = (tbl == TblEBCtoJIS) ? 0x00 : -1;
            return rev;
        }

        static char JisToChar(byte j)
        {
            // JIS X 0201 kana 0xA1-0xDF become half-width katakana U+FF61-U+FF9F, so 0xB1 becomes
            // U+FF71. Every other value, including 0 for no mapping, is used as the character code
            // itself.
            return (0xA1 <= j && j <= 0xDF) ? (char)(0xFF61 + j - 0xA1) : (char)j;
        }

        static int CharToEbc(char c)
        {
            // Inverse of JisToChar: half-width katakana go back to 0xA1-0xDF before the lookup, so
            // U+FF71 looks up 0xB1.
            if (0xFF61 <= c && c <= 0xFF9F) return m_jisToEbc[c - 0xFF61 + 0xA1];
            // The yen sign and overline are the JIS X 0201 readings of 0x5C and 0x7E, so they find
            // the same bytes as backslash and tilde.
            if (c == '\u00A5') return m_jisToEbc[0x5C];
            if (c == '\u203E') return m_jisToEbc[0x7E];
            // Any other character from 0x80 up has no single-byte code and gives -1, as does an
            // ASCII character that the table gives no byte for.
            return (c < 0x80) ? m_jisToEbc[c] : -1;
        }

        /// <summary>
        /// EBCDIC (英数カナ) の1バイト文字
        /// </summary>
        public static class EncEbcdicE
        {
            public static string GetString(byte[] buf)
            {
                return GetString(buf, 0, buf.Length);
            }

            public static string GetString(byte[] buf, int nOffset, int nLength)
            {
                // One character per byte, so the result length always equals nLength; a byte with
                // no mapping becomes U+0000.
                char[] cs = new char[nLength];
                for (int i = 0; i < nLength; i++)
                {
                    cs[i] = JisToChar(TblEBCtoJIS[buf[nOffset + i]]);
                }
                return new string(cs);
            }

            public static byte[] GetBytes(string s)
            {
                // A character with no single-byte code is written as 0x6F rather than dropped, so
                // the byte count always equals the string length.
                byte[] buf = new byte[s.Length];
                for (int i = 0; i < s.Length; i++)
                {
                    int b = CharToEbc(s[i]);
                    buf[i] = (byte)(b < 0 ? 0x6F : b);   // '?'
                }
                return buf;
            }
        }

        /// <summary>
        /// EBCDIC (漢字を含む)
        /// </summary>
        public static class EncEbcdicJ
        {
            public static string GetString(byte[] buf)
            {
                return GetString(buf, 0, buf.Length);
            }

            public static string GetString(byte[] buf, int nOffset, int nLength)
            {
                StringBuilder sb = new StringBuilder();
                int nEnd = nOffset + nLength;
                for (int i = nOffset; i < nEnd; i++)
                {
                    // Each byte is first tried as the start of a kanji. This needs a nonzero row
                    // from TblEBC2toJIS and a next byte, inside the range, whose single-byte
                    // mapping is a JIS cell from 0x21 to 0x7E.
                    byte ku = TblEBC2toJIS[buf[i]];
                    // At the last byte of the range there is no partner, so ten is 0 and the byte
                    // is decoded alone.
                    byte ten = (i + 1 < nEnd) ? TblEBCtoJIS[buf[i + 1]] : (byte)0;
                    if (ku != 0 && 0x21 <= ten && ten <= 0x7E)
                    {
                        // The row and cell go through JisToSjis and the Shift_JIS decoder, and the
                        // loop skips the partner byte. In the remark's example, 0x17 0xC1 gives
                        // row 0x34 and cell 0x41, which become Shift_JIS 0x8A 0xBF.
                        sb.Append(EncShiftJis.GetString(JisToSjis(ku, ten)));
                        i++;
                    }
                    else
                    {
                        // A byte that fails the kanji test is decoded as a single byte, so an
                        // unpaired first byte still yields one character.
                        sb.Append(JisToChar(TblEBCtoJIS[buf[i]]));
                    }
                }
                return sb.ToString();
            }

            public static byte[] GetBytes(string s)
            {
                System.Collections.Generic.List<byte> buf = new System.Collections.Generic.List<byte>();
                foreach (char c in s)
                {
                    // A character with a single-byte code is always written as one byte, even when
                    // it is also a JIS X 0208 character.
                    int b = CharToEbc(c);
                    if (b >= 0)
                    {
                        buf.Add((byte)b);
                        continue;
                    }
                    // Otherwise the character is encoded as Shift_JIS. Only a two-byte result can
                    // become a kanji pair; any other result, or a row with no first byte, is
                    // written as 0x6F.
                    byte[] sj = EncShiftJis.GetBytes(c.ToString());
                    if (sj.Length == 2)
                    {
                        // Shift_JIS → JIS
                        int s1 = sj[0], s2 = sj[1];
                        // Reverses JisToSjis: each lead byte covers two rows, and lead bytes from
                        // 0xE0 sit 0x40 higher. Example: 0x8A 0xBF gives (0x8A - 0x81) * 2 + 0x21
                        // = 0x33. Because 0xBF >= 0x9F, the row becomes 0x34 and the cell 0xBF -
                        // 0x7E = 0x41.
                        int ku = ((s1 >= 0xE0 ? s1 - 0x40 : s1) - 0x81) * 2 + 0x21;
                        int ten;
                        if (s2 >= 0x9F)
                        {
                            ku++;
                            ten = s2 - 0x7E;
                        }
                        else
                        {
                            // A trail byte below 0x9F belongs to the odd row of the pair. Trail
                            // bytes from 0x80 sit one higher because 0x7F is skipped, so 0x7E
                            // gives cell 0x5F and 0x80 gives cell 0x60.
                            ten = s2 - (s2 >= 0x80 ? 0x20 : 0x1F);
                        }
                        if (ku < 256 && m_kuToEbc[ku] >= 0)
                        {
                            buf.Add((byte)m_kuToEbc[ku]);
                            // The cell is written through the single-byte reverse table, the same
                            // table GetString uses to read it back.
                            buf.Add((byte)m_jisToEbc[ten]);
                            continue;
                        }
                    }
                    buf.Add(0x6F);  // '?'
                }
                return buf.ToArray();
            }
        }

        static byte[] JisToSjis(int ku, int ten)
        {
            // Two rows share each lead byte, and lead bytes past 0x9F jump to 0xE0 and above.
            // Example: row 0x34 gives 0x13 / 2 + 0x81 = 0x8A.
            int s1 = (ku - 0x21) / 2 + 0x81;
            if (s1 >= 0xA0) s1 += 0x40;
            // Odd rows use trail bytes 0x40-0x9E and skip 0x7F; even rows use 0x9F-0xFC. Row 0x34
            // is even, so cell 0x41 gives 0x41 + 0x7E = 0xBF.
            int s2 = ((ku & 1) != 0) ? ten + (ten >= 0x60 ? 0x20 : 0x1F) : ten + 0x7E;
            return new byte[] { (byte)s1, (byte)s2 };
        }

        /// <summary>
        /// ビッグエンディアンの符号なし整数
        /// </summary>
        public static long GetLong(byte[] buf, int nOffset, int nLength)
        {
            long l = 0;
            for (int i = 0; i < nLength; i++)
            {
                // Each byte shifts the total left by eight bits, so 00 01 02 03 gives 0x00010203.
                // Bytes are unsigned, so four bytes give 0 to 0xFFFFFFFF and never a negative
                // value.
                l = (l << 8) | buf[nOffset + i];
            }
            return l;
        }

        /// <summary>
        /// ダンプ表示用の文字列 (E:EBCDIC-J F:EBCDIC-E A:ASCII J:JIS S:SJIS U:UTF-8)
        /// 表示できない文字は cUnprint にする。
        /// </summary>
        public static string GetDumpString(char cCode, byte[] buf, int nOffset, int nLength, char cUnprint)
        {
            string s;
            switch (cCode)
            {
                case 'E': s = EncEbcdicJ.GetString(buf, nOffset, nLength); break;
                case 'F': s = EncEbcdicE.GetString(buf, nOffset, nLength); break;
                case 'S': s = EncShiftJis.GetString(buf, nOffset, nLength); break;
                case 'U': s = Encoding.UTF8.GetString(buf, nOffset, nLength); break;
                case 'J': s = GetJisString(buf, nOffset, nLength); break;
                // Any code not listed, 'A' included, decodes as ASCII.
                default: s = Encoding.ASCII.GetString(buf, nOffset, nLength); break;
            }
            char[] cs = s.ToCharArray();
            for (int i = 0; i < cs.Length; i++)
            {
                // Control characters and the decoder's U+FFFD replacement become cUnprint. The
                // ASCII decoder turns each byte above 0x7F into '?', so a '?' is kept only when
                // the source byte really was '?'. That index check relies on ASCII giving one
                // character per byte.
                if (char.IsControl(cs[i]) || cs[i] == '\uFFFD' || (cCode == 'A' && cs[i] == '?' && buf[nOffset + i] != '?'))
                {
                    cs[i] = cUnprint;
                }
            }
            return new string(cs);
        }

        // JIS (ESC $ B で漢字、ESC ( B / ESC ( J で英数、ESC ( I でカナ)
        static string GetJisString(byte[] buf, int nOffset, int nLength)
        {
            StringBuilder sb = new StringBuilder();
            int nMode = 0;  // 0:英数 1:漢字 2:カナ
            int nEnd = nOffset + nLength;
            for (int i = nOffset; i < nEnd; i++)
            {
                byte b = buf[i];
                // An ESC needs two more bytes in range to be read as a designation; otherwise it
                // is output as a lone ESC.
                if (b == 0x1B && i + 2 < nEnd)
                {
                    if (buf[i + 1] == '$' && (buf[i + 2] == 'B' || buf[i + 2] == '@')) nMode = 1;
                    else if (buf[i + 1] == '(' && buf[i + 2] == 'I') nMode = 2;
                    else if (buf[i + 1] == '(') nMode = 0;
                    else
                    {
                        sb.Append('\x1B');
                        continue;
                    }
                    // The three escape bytes become three ESC characters, which GetDumpString
                    // replaces with cUnprint. A designation therefore takes as many output
                    // characters as input bytes.
                    sb.Append("\x1B\x1B\x1B");
                    i += 2;
                }
                else if (nMode == 1 && 0x21 <= b && b <= 0x7E && i + 1 < nEnd && 0x21 <= buf[i + 1] && buf[i + 1] <= 0x7E)
                {
                    // In kanji mode, a pair of bytes in 0x21-0x7E is one JIS X 0208 character and
                    // yields one output character.
                    sb.Append(EncShiftJis.GetString(JisToSjis(b, buf[i + 1])));
                    i++;
                }
                else if (nMode == 2 && 0x21 <= b && b <= 0x5F)
                {
                    // In kana mode, 0x21-0x5F are 7-bit kana codes, and adding 0x80 gives the JIS
                    // X 0201 value. For example, 0x31 becomes 0xB1 and then U+FF71.
                    sb.Append(JisToChar((byte)(b + 0x80)));
                }
                else
                {
                    // Other bytes pass through as ASCII, and bytes from 0x80 become ESC so they
                    // show as unprintable.
                    sb.Append(b < 0x80 ? (char)b : '\x1B');
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// ゾーン10進数 → "+00123.45" (整数部 nWidth1 桁、小数部 nWidth2 桁)。空白は ""。
        /// </summary>
        public static string GetNumericZone(byte[] buf, int nOffset, int nWidth1, int nWidth2)
        {
            int nDigits = nWidth1 + nWidth2;
            if (IsBlank(buf, nOffset, nDigits))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < nDigits; i++)
            {
                // Each byte gives one digit from its low nibble. The point goes before digit
                // nWidth1, and no point is written when nWidth2 is 0.
                if (i == nWidth1) sb.Append('.');
                sb.Append((char)('0' + (buf[nOffset + i] & 0x0F)));
            }
            // The sign is the zone nibble of the last byte: 0xD means minus, and any other zone
            // means plus. Example: widths 3 and 2 with F0 F1 F2 F3 D4 give "-012.34".
            bool bMinus = (buf[nOffset + nDigits - 1] & 0xF0) == 0xD0;
            return (bMinus ? "-" : "+") + sb.ToString();
        }

        /// <summary>
        /// パック10進数 → "+00123.45" (整数部 nWidth1 桁、小数部 nWidth2 桁、最後の半バイトが符号)。
        /// </summary>
        public static string GetNumericPack(byte[] buf, int nOffset, int nWidth1, int nWidth2)
        {
            int nDigits = nWidth1 + nWidth2;
            // Packed decimal holds two digits per byte plus a sign nibble, so n digits take n / 2
            // + 1 bytes. Five digits take 3 bytes, and four digits also take 3.
            int nBytes = nDigits / 2 + 1;
            if (IsBlank(buf, nOffset, nBytes))
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            // 桁数が偶数のときは先頭の半バイトが余る
            int nNibble = (nBytes * 2 - 1) - nDigits;
            // nNibble starts past any unused leading nibble, and even nibble indexes are high
            // halves. Example: widths 2 and 2 with bytes 01 23 4C give nibbles 0 1 2 3 4 C.
            // nNibble starts at 1, so the digits are 1 2 3 4 and the result is "+12.34".
            for (int i = 0; i < nDigits; i++, nNibble++)
            {
                if (i == nWidth1) sb.Append('.');
                byte b = buf[nOffset + nNibble / 2];
                sb.Append((char)('0' + (((nNibble & 1) == 0) ? (b >> 4) : (b & 0x0F))));
            }
            // The last nibble is the sign: 0xD or 0xB read as minus, and anything else, such as
            // 0xC or 0xF, reads as plus.
            int nSign = buf[nOffset + nBytes - 1] & 0x0F;
            return ((nSign == 0x0D || nSign == 0x0B) ? "-" : "+") + sb.ToString();
        }

        static bool IsBlank(byte[] buf, int nOffset, int nLength)
        {
            for (int i = 0; i < nLength; i++)
            {
                // Only the first nLength bytes are checked, and any byte other than 0x40 makes the
                // field a number. A zero length counts as blank.
                if (buf[nOffset + i] != 0x40) return false;
            }
            return true;
        }

        /// <summary>
        /// 表示できない文字を Settings.UnprintCharFormat で置き換える ({0} に文字コード)
        /// </summary>
        public static string ConvertUnprint(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (char.IsControl(c))
                {
                    // Each control character is replaced by UnprintCharFormat with its code as
                    // {0}, so a format "<{0:X2}>" turns a tab into "<09>". Other characters,
                    // U+FFFD included, are kept.
                    sb.Append(string.Format(ThisSettings.UnprintCharFormat, (int)c));
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}

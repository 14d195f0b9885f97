/*
 * Turns spool file bytes into Shift-JIS text. CreateSpoolLines reads length-prefixed records from
 * offset 512 and joins continued records into lines. ConvertSpool translates those lines byte by
 * byte through the Ebcdic tables: attribute sequences are skipped, column prefixes become padding
 * spaces, double-byte characters go through JisToSjis, single bytes map to one-byte codes, and
 * each line ends in CR LF. Input without the spool mark, or holding an unknown attribute code,
 * gives empty text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorreRex
{
    /// <summary>
    /// Holds one logical spool line built from one or more records. iSize totals the record
    /// lengths, and iType1 and iType2 hold the last record's types. CreateSpoolLines reuses one
    /// instance, clearing it with Init.
    /// </summary>
    sealed class SpoolLine
    {
        public int iSize;
        public int iType1;
        public int iType2;
        public List<byte> Line;

        public SpoolLine()
        {
            Line = new List<byte>();
            Init();
        }

        public void Init()
        {
            Line.Clear();
            iSize = 0;
            iType1 = 0;
            iType2 = 0;
        }
    }

    public class FenvinixSpool
    {
        //先頭2バイトが"SP"
        static Boolean IsSpoolFile(byte[] src)
        {
            // A spool file is recognised by its first two bytes decoding as "SP" in EBCDIC. Input
            // shorter than two bytes is rejected before any decoding.
            return (src.Length >= 2 && Ebcdic.EncEbcdicE.GetString(src, 0, 2) == "SP");
        }

        static byte PeekByte(byte[] src, int nOffset)
        {
            // Reading past the end throws. ConvertSpool catches that, so truncated input ends
            // conversion with the text built so far.
            if (src.Length <= nOffset)
                throw new IndexOutOfRangeException("FenvinixSpool.peekbyte");
            return src[nOffset];
        }

        //最高位ビットが立っていないとする
        static int JisToSjis(byte c1, byte c2)
        {
            // Uses the standard JIS to Shift-JIS arithmetic. Example: for 0x30 0x21, c1 is even,
            // so c2 becomes 0x9F, and c1 becomes (0x30 - 0x21) / 2 + 0x81 = 0x88, giving 0x889F.
            // Odd rows add 0x1F to c2 instead, then step past 0x7F.
            if ((c1 & 0x01) != 0)
            { /* イチ */
                c2 += 0x1f;
                if (c2 >= 0x7f)
                {
                    c2 += 1;
                }
            }
            else
            {
                c2 += 0x7e;
            }

            c1 = (byte)((c1 - 0x20 - 1) / 2 + 0x81);
            // Lead bytes past 0x9F jump to the 0xE0 range, which Shift-JIS uses for the later
            // rows.
            if (c1 >= 0xa0)
            {
                c1 += 0x40;
            }

            return c1 * 256 + c2;
        }

        static IEnumerable<SpoolLine> CreateSpoolLines(byte[] src)
        {
            SpoolLine sl = new SpoolLine();

            //512バイト目がスタート
            int iOffset = 256 * 2;

            //iType1=128は次のレコードへ継続、iType2=255で終端
            while (sl.iType2 != 255)
            {
                // Records are laid out as length, type1, type2, then that many data bytes. Before
                // a new record is read, the previous line is yielded unless its iType1 was 128,
                // meaning it continues; on the first pass this yields the still-empty buffer.
                int kiRecordLength = PeekByte(src, iOffset);
                if (sl.iType1 != 128)
                {
                    yield return sl;
                    // The same instance is yielded and then cleared, so a consumer must finish
                    // with it before asking for the next line.
                    sl.Init();
                }

                iOffset += 1;
                int kiType1 = PeekByte(src, iOffset++);
                int kiType2 = PeekByte(src, iOffset++);

                // Three 0xFF bytes end the data without adding a record. A record whose iType2 is
                // 255 is added, and then the loop stops.
                if (kiRecordLength == 255 && kiType1 == 255 && kiType2 == 255)
                    break;

                sl.iSize += kiRecordLength;
                sl.iType1 = kiType1;
                sl.iType2 = kiType2;

                for (int i = 0; i < kiRecordLength; i++)
                {
                    sl.Line.Add(PeekByte(src, iOffset++));
                }
            }

            // Yields whatever line is still in the buffer when the loop stops.
            if (iOffset > 256 * 2)
            {
                yield return sl;
            }
        }

        public static string ConvertSpool(byte[] src)
        {
            // Input without the spool mark converts to empty text.
            if (!IsSpoolFile(src))
            {
                return "";
            }

            //String.Formatで吐くとシフトJISコードに非効率なので自前実装
            List<byte> sb = new List<byte>();

            try
            {
                // Lines whose last record has iType1 255 produce no output, not even a line break.
                foreach (SpoolLine sl in CreateSpoolLines(src))
                {
                    if (sl.iType1 == 255) continue;

                    //桁位置（1始まり）
                    int nColumn = 1;

                    for (int i = 0; i < sl.iSize; i++)
                    {
                        // 0x3F starts an attribute sequence, which is skipped rather than printed.
                        // Codes 0x91 to 0x93 take only the code byte. 0x49, 0x52 and 0xE0 skip two
                        // more bytes, plus one more if the byte reached is in the listed set. 0x46
                        // and 0x50 repeat that step twice. Any other code discards all output and
                        // returns empty text.
                        if (sl.Line[i] == 63)//x'3F'
                        {
                            i += 1;
                            if (sl.Line.Count <= i)
                            {
                                break;
                            }

                            //表現形式コードをチェックしてサジェスチョン特性表につっこむのが本来...
                            switch (sl.Line[i])
                            {
                                case 0x91:
                                case 0x92:
                                case 0x93:
                                    break;
                                case 0x49:
                                case 0x52:
                                case 0xe0:
                                    // Example: for 3F 49 a b c with b = 0x40, i moves from 3F to
                                    // 49, then to b, then to c, and the loop increment carries on
                                    // after c.
                                    i += 2; switch (sl.Line[i])
                                    {
                                        case 0x40:
                                        case 0x4d:
                                        case 0x4f:
                                        case 0x50:
                                        case 0x5d:
                                        case 0x6c:
                                        case 0x7b:
                                        case 0x7d:
                                        case 0x7f:
                                        case 0xe0:
                                            i += 1; break;
                                    }
                                    break;
                                case 0x46:
                                case 0x50:
                                    i += 2; switch (sl.Line[i])
                                    {
                                        case 0x40:
                                        case 0x4d:
                                        case 0x4f:
                                        case 0x50:
                                        case 0x5d:
                                        case 0x6c:
                                        case 0x7b:
                                        case 0x7d:
                                        case 0x7f:
                                        case 0xe0:
                                            i += 1; break;
                                    }
                                    i += 2; switch (sl.Line[i])
                                    {
                                        case 0x40:
                                        case 0x4d:
                                        case 0x4f:
                                        case 0x50:
                                        case 0x5d:
                                        case 0x6c:
                                        case 0x7b:
                                        case 0x7d:
                                        case 0x7f:
                                        case 0xe0:
                                            i += 1; break;
                                    }
                                    break;

                                default: return ""; //表現形式コード不明
                            }
                            continue;
                        }
                        if (sl.Line[i] == 39)//x'27'
                        {
                            // 0x27 may start a column prefix. If the next byte does not map into
                            // 0x50 to 0x56, only the 0x27 itself is consumed, with no output.
                            int k1 = Ebcdic.TblEBCtoJIS[sl.Line[(i + 1)]];

                            if(k1 >= 80 && k1 <= 86)
                            {//接頭語 改段X'50'――X'56'
                                // k is the column group, 0 to 6.
                                int k = k1 - 80;

                                k1 = Ebcdic.TblEBCtoJIS[sl.Line[(i + 2)]];
                                if (k1 >= 64 && k1 <= 95)
                                {//一般的なスプールは64
                                    i += 2;

                                    //桁位置調整状態を作る
                                    k = (k * 32) + (k1 - 64 + 1) - nColumn;
                                    // k now holds the target column minus the current one, where
                                    // the target is group * 32 + (offset + 1). Example: a second
                                    // byte mapping to 0x51 and a third mapping to 70 give a target
                                    // of 32 + 7 = 39; at column 10, 29 spaces are added and
                                    // nColumn becomes 39. A target at or left of the current
                                    // column adds nothing.
                                    if (k > 0)
                                    {
                                        for (int j1 = 0; j1 < k; j1++)
                                        {
                                            sb.Add((byte)' ');
                                        }
                                        nColumn += k;
                                    }
                                }
                            }
                        }

                        else
                        {
                            //１バイトめの立ち上がりコード表より
                            byte kWord1 = Ebcdic.TblEBC2toJIS[(int)sl.Line[i]];
                            // A nonzero table entry means the byte opens a double-byte character.
                            // If the line has no second byte, all output is dropped.
                            if (kWord1 != 0)
                            {
                                if (sl.Line.Count <= i + 1)
                                {
                                    return "";
                                }

                                int ksjis = JisToSjis(kWord1, Ebcdic.TblEBCtoJIS[sl.Line[i + 1]]);
                                if (ksjis != 0)
                                {
                                    // Shift-JIS 0x853F to 0x85DD fold back to one-byte codes
                                    // starting at space, taking one column; for example, 0x8560
                                    // becomes 0x41. 0x8640 becomes a space.
                                    if (ksjis >= 0x853f && ksjis <= 0x85dd)
                                    {
                                        ksjis = ksjis - 0x853f + ' ';
                                        nColumn += 1;
                                        sb.Add((byte)(ksjis & 0xff));
                                    }
                                    else if (ksjis == 0x8640)
                                    {
                                        ksjis = ' ';
                                        nColumn += 1;
                                        sb.Add((byte)(ksjis & 0xff));
                                    }
                                    else
                                    {
                                        nColumn += 2;
                                        // Codes 0x86A2 to 0x86ED are replaced through the
                                        // configured table, indexed 0 to 75.
                                        if (0x86a2 <= ksjis && ksjis <= 0x86ed)
                                        {
                                            ksjis = Ebcdic.ThisSettings.SplKeisenDefInt32(ksjis - 0x86a2);
                                        }
                                        // The high byte is written first, as Shift-JIS expects,
                                        // and the character takes two columns.
                                        sb.Add((byte)(ksjis >> 8));
                                        sb.Add((byte)(ksjis & 0xff));
                                    }

                                    // Steps past the second byte, which was used in the
                                    // conversion.
                                    i += 1;
                                }
                                else
                                {
                                    // When the conversion gives zero, only the first byte is
                                    // copied, and the next byte is handled on its own pass.
                                    nColumn += 1;
                                    sb.Add(sl.Line[i]);
                                }
                            }

                            else if (
                                (Ebcdic.ThisSettings.IsSplNullToSpace || sl.Line[i] != 0)
                                && Ebcdic.TblEBCtoJIS[sl.Line[i]] != 13) //行末無視
                            {
                                // Bytes reach here unless they are NUL with IsSplNullToSpace off,
                                // or map to 13; those bytes are dropped.
                                nColumn += 1;

                                byte kWord2 = Ebcdic.TblEBCtoJIS[sl.Line[i]];
                                //半角カナ
                                if (160 <= kWord2 && kWord2 <= 223)
                                {
                                    // Mapped values 160 to 223 are kept as one-byte half-width
                                    // katakana.
                                    sb.Add(kWord2);
                                }
                                //制御文字っぽいもの
                                else if (kWord2 < 32 || kWord2 >= 127)
                                {
                                    // Mapped values below 32, or from 127 up outside the katakana
                                    // range, print as spaces.
                                    sb.Add((byte)' ');
                                }
                                else//全部表現形式半角文字。。
                                {
                                    sb.Add(kWord2);
                                }
                            }
                        }
                    }

                    //改行
                    if (nColumn > 0)
                    {
                        // nColumn starts at 1, so every converted line, even an empty one, ends
                        // with CR LF.
                        sb.Add(13);
                        sb.Add(10);
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a short record or an index past the end of the line, lands
                // here, and the text converted before it is still returned.
                System.Console.WriteLine("スプールファイル(削除済み)の領域は既に壊れているようです。\r\nエラー以降のデータはありません。", "読込みエラーが発生しました");
            }

            // The collected bytes are decoded as Shift-JIS into the returned string.
            return Ebcdic.EncShiftJis.GetString(sb.ToArray());
        }
    }
}

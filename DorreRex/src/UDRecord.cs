/*
 * Describes one column of a record layout, loaded from a UD record and then used to pull that
 * column out of data records. Update, or SearchRecord which finds the record by m_strUD plus the
 * layout and column names, fills in the name, 1-based Position, type letter and widths. The
 * extract methods need that first, because a fresh object has type ' ' and width 0 and returns "".
 * GetString and GetObject convert by type, while GetFormatString, IsNumeric and GetAlignment
 * classify the same letters for display.
 */
using System;
using System.Text;

namespace DorreRex
{
    /**
     * @brief UDレコード
     * @details
     *  UDﾚｺｰﾄﾞには
     *  ・名称,項目位置,ﾀｲﾌﾟ,整数桁,小数桁
     *  ・日本名称
     *  ・次名称
     *  の情報が記録される。
     */
    public class UDRecord : CI00Record
    {
        public string ColumnName;   // 名称名
        public int Position;        // 項目位置
        public char Type;           // 項目属性
        public int Width1;          // 整数
        public int Width2;          // 小数
        public string ColumnJName;  // 日本名称
        public string NextColumnName;   // 次名称
        public bool Checked;    // チェック済かどうか
        public string Matching; // ﾁｪｯｸ結果
        /// <summary>
        /// Set once by the constructor, this prefix goes in front of the layout and column names to
        /// form the key that SearchRecord looks up.
        /// </summary>
        string m_strUD;

        /**
         * UDﾚｺｰﾄﾞ
         */
        public UDRecord(string strUD)
        {
            ColumnName = "";
            Position = 0;       // UDﾚｺｰﾄﾞ項目位置
            Type = ' ';         // UDﾚｺｰﾄﾞ項目属性
            Width1 = 0;         // UDﾚｺｰﾄﾞ項目整数
            Width2 = 0;         // UDﾚｺｰﾄﾞ項目小数
            ColumnJName = "";   // UDﾚｺｰﾄﾞ項目日本名
            NextColumnName = "";// UDﾚｺｰﾄﾞ次項目名
            Matching = "";      // ﾁｪｯｸ結果
            Checked = false;    // チェック済かどうか
            m_strUD = strUD;    // UD's Data
        }
        /**
         * 文字列化
         */
        public override string ToString()
        {                   //0           1         2            3           4           5           6           7           8           9           10          11           12
            // Fields 9 to 11 dump the raw data: bytes 0-24 as text, byte 25 as its number, and
            // bytes 26-127 as text, so Data must hold at least 128 bytes.
            return string.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}:{8}:{9}:{10}:{11}:{12}",
                                Address,      // 0
                                Key,          // 1
                                ColumnName,   // 2
			                    Position,     // 3
                                Type,         // 4
                                Width1,       // 5
                                Width2,       // 6
                                ColumnJName,  // 7
                                NextColumnName,// 8
                                Ebcdic.EncEbcdicJ.GetString(Data,0,25),
                                Data[25],
                                Ebcdic.EncEbcdicJ.GetString(Data,26,102),
                                Matching);    //12
        }

        /**
         * ﾚｺｰﾄﾞから項目を登録
         */
        public bool Update(byte[] bufUD)
        {
            // ColumnName at bytes 11-20 sits in the same key positions that ReadUrecord fills from
            // the previous record's NextColumnName, which is how the chain lines up.
            Key = Ebcdic.EncEbcdicJ.GetString(bufUD, 0, 23);
            NextColumnName = Ebcdic.EncEbcdicE.GetString(bufUD, 118, 10);
            ColumnName = Ebcdic.EncEbcdicE.GetString(bufUD, 11, 10);
            // Position (26-29) and Width1 (31-32) go through Convert.ToInt32, which accepts
            // surrounding spaces but throws FormatException on a blank or non-digit field.
            Position = Convert.ToInt32(Ebcdic.EncEbcdicE.GetString(bufUD, 26, 4));
            Type = Ebcdic.EncEbcdicE.GetString(bufUD, 30, 1)[0];
            Width1 = Convert.ToInt32(Ebcdic.EncEbcdicE.GetString(bufUD, 31, 2));
            string strWidth2 = Ebcdic.EncEbcdicE.GetString(bufUD, 33, 2).Trim();
            // A blank decimal width counts as zero decimals; one digit padded with a space is read.
            Width2 = (strWidth2.Length > 0) ? Convert.ToInt32(strWidth2) : 0;
            ColumnJName = Ebcdic.EncEbcdicJ.GetString(bufUD, 47, 18);
            Matching = "";

            return true; // とりあえずtrue返却
        }

        /**
         * 項目の文字列
         */
        public string GetString(byte[] buf, int nOffset)
        {
            return GetString(buf, nOffset, false);
        }

        /**
         * 項目の文字列
         */
        public string GetString(byte[] buf, int nOffset, bool bTrimEnd)
        {
            return GetString(buf, nOffset, bTrimEnd, "\"");
        }

        /**
         * 項目の文字列(ﾀｲﾌﾟにより変換)
         */
        public string GetString(byte[] buf, int nOffset, bool bTrimEnd, string strQuotation)
        {
            string strRet = "";

            // Position is 1-based: Position 5 with nOffset 100 starts the column at buffer index
            // 104.
            switch (Type)
            {
            case 'C':
                // C reads Width1 bytes and J reads Width1 * 2, so a J column of width 10 spans 20
                // bytes; both are wrapped in strQuotation and trimmed only when bTrimEnd is set.
                if (bTrimEnd)
                {
                    strRet = strQuotation + Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1).TrimEnd() + strQuotation;
                }
                else
                {
                    strRet = strQuotation + Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1) + strQuotation;
                }
                break;
            case 'N':
                strRet = Ebcdic.GetNumericZone(buf, nOffset + Position - 1, Width1, Width2);
                // Only a leading plus from the zoned value is dropped, so +123 shows as 123 while
                // a negative value keeps its minus.
                if (strRet.StartsWith("+"))
                {
                    strRet = strRet.Substring(1);
                }
                break;
            case 'S':
                strRet = Ebcdic.GetNumericZone(buf, nOffset + Position - 1, Width1, Width2);
                if (strRet.StartsWith("+"))
                {
                    strRet = strRet.Substring(1);
                }
                break;
            case 'Q':
                // Packed values are returned as GetNumericPack gives them, with no sign removed.
                strRet = Ebcdic.GetNumericPack(buf, nOffset + Position - 1, Width1, Width2);
                break;
            case 'P':
                strRet = Ebcdic.GetNumericPack(buf, nOffset + Position - 1, Width1, Width2);
                break;
            case 'J':
                if (bTrimEnd)
                {
                    strRet = strQuotation + Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1 * 2).TrimEnd() + strQuotation;
                }
                else
                {
                    strRet = strQuotation + Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1 * 2) + strQuotation;
                }
                break;
            case 'G':
            default:
                // G, '#' and any unknown letter return the raw Width1 bytes as text, with no
                // quotes and no trimming.
                strRet = Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1);
                break;
            }

            return strRet;
        }
        /**
         * 項目の値(ﾀｲﾌﾟにより変換)
         */
        public object GetObject(byte[] buf, int nOffset, bool bTrimEnd, string strQuotation)
        {
            object objRet = null;
            string strRet;

            switch (Type)
            {
            case 'C':
                strRet = Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1);
                if (bTrimEnd)
                {
                    objRet = strQuotation + strRet.TrimEnd() + strQuotation;
                }
                else
                {
                    objRet = strQuotation + strRet + strQuotation;
                }
                break;
            case 'N':
            case 'S':
                strRet = Ebcdic.GetNumericZone(buf, nOffset + Position - 1, Width1, Width2).Trim();
                // A blank numeric column gives null. Otherwise any decimal width gives a double,
                // Width1 up to 9 gives an int and larger widths a long: Width1 9 stays int because
                // 999,999,999 fits in Int32, while Width1 10 becomes long.
                if (strRet.Length == 0)
                {
                    objRet = null;
                }
                else if (Width2 > 0)
                {
                    objRet = Convert.ToDouble(strRet);
                }
                else if (Width1 <= 9)
                {
                    objRet = Convert.ToInt32(strRet);
                }
                else
                {
                    objRet = Convert.ToInt64(strRet);
                }
                break;
            case 'P':
            case 'Q':
                // Packed columns follow the same null, double, int and long rules; unlike
                // GetString, a leading '+' is kept here, and the Convert calls accept it.
                strRet = Ebcdic.GetNumericPack(buf, nOffset + Position - 1, Width1, Width2).Trim();
                if (strRet.Length == 0)
                {
                    objRet = null;
                }
                else if (Width2 > 0)
                {
                    objRet = Convert.ToDouble(strRet);
                }
                else if (Width1 <= 9)
                {
                    objRet = Convert.ToInt32(strRet);
                }
                else
                {
                    objRet = Convert.ToInt64(strRet);
                }
                break;
            case 'J':
                strRet = Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1 * 2);
                if (bTrimEnd)
                {
                    objRet = strQuotation + strRet.TrimEnd() + strQuotation;
                }
                else
                {
                    objRet = strQuotation + strRet + strQuotation;
                }
                break;
            case 'G':
            default:
                objRet = Ebcdic.EncEbcdicJ.GetString(buf, nOffset + Position - 1, Width1);
                break;
            }

            return objRet;
        }
        /**
         * 数値項目の書式文字列
         */
        public string GetFormatString()
        {
            string strRet;
            switch (Type)
            {
            case '#':
            case 'N':
            case 'P':
            case 'Q':
            case 'S':
                // Integer columns get one zero per digit, so Width1 5 gives "00000"; decimal
                // columns get "0." plus Width2 zeros, so Width2 2 gives "0.00" and the integer
                // part is not padded.
                if (Width2 == 0)
                {
                    strRet = "".PadRight(Width1, '0');
                }
                else
                {
                    strRet = "0."+"".PadRight(Width2, '0');
                }
                break;
            case 'C':
            case 'G':
            case 'J':
            default:
                strRet = "";
                break;
            }

            return strRet;
        }
        /**
         * 数値項目かどうか
         */
        public bool IsNumeric
        {
            get
            {
                // The same five letters, '#' included, count as numeric here, in GetFormatString
                // and in GetAlignment, so a new type letter has to be added to all three.
                switch (Type)
                {
                case '#':
                case 'N':
                case 'P':
                case 'Q':
                case 'S':
                    return true;
                case 'C':
                case 'G':
                case 'J':
                default:
                    return false;
                }
            }
        }

        /**
         * 項目の表示位置
         * 
         * 数値項目は右寄せ、それ以外は左寄せ
         */
        public CMisc.ContentAlignment GetAlignment()
        {
            CMisc.ContentAlignment alignment;
            switch (Type)
            {
            case '#':
            case 'N':
            case 'P':
            case 'Q':
            case 'S':
                alignment = CMisc.ContentAlignment.MiddleRight;
                break;
            case 'C':
            case 'G':
            case 'J':
            default:
                alignment = CMisc.ContentAlignment.MiddleLeft;
                break;
            }

            return alignment;
        }

        /**
         * @brief UDﾚｺｰﾄﾞの検索
         */
        public bool SearchRecord(Volume vol, FileDirectoryI ddf, string strDdName, string strColumnName)
        {
            // The lookup key is m_strUD, the layout name and the column name joined and encoded;
            // on a miss the method returns false and no field changes.
            KeyEntry ke = ddf.SearchKeyEntry(Ebcdic.EncEbcdicE.GetBytes(m_strUD + strDdName + strColumnName));
            if (ke != null)
            {
                // On a hit, Address is taken from the entry's pointer before the two-argument
                // Update runs with the volume and the directory.
                Address = ke.Pointer.Position(ddf);
                Update(vol, ddf);
                return true;
            }
            return false;
        }
    }
    
} // namespace DorreRex

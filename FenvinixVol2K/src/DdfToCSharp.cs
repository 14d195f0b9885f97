/*
 * Reads a DDF's table definitions and emits C# source with one class per table and one
 * auto-property per column. TableDefinitionCSharpText follows the A record to two chains of T
 * records, loads each table's R record and column definitions, passes each table's own file text
 * to the callback, and collects all classes into one combined file. Class names are made unique
 * across the run through one set and member names within each class through another. Namespace and
 * ClassSuffix are static settings read during generation, so they must be set before the call.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using DorreRex;
using Microsoft.CSharp;
using D = DorreRex.Ebcdic.EncEbcdicE;
using J = DorreRex.Ebcdic.EncEbcdicJ;

namespace FenvinixVol2K
{
    /// <summary>
    /// DDF の基本表定義を C# のクラスのソースに変換する
    /// </summary>
    /// <remarks>
    /// 基本表1つにつきクラス1つ (クラス名 = 基本表名 + ClassSuffix、名前空間 Namespace)。
    /// 項目1つにつきプロパティ1つで、型は UDRecord.GetObject が返す値の型に合わせる
    /// (C/G/J は string、N/S/P/Q は小数桁があれば double、整数桁 9 以下は int、それ以外は long)。
    /// 合成の行番号 (タイプ '#') は表の項目ではないので出力しない。
    /// </remarks>
    public static class DdfToCSharp
    {
        /// <summary>
        /// 出力するクラスの名前空間 (空ならば名前空間なし)
        /// </summary>
        public static string Namespace = "";

        /// <summary>
        /// 基本表名の後に付けるクラス名の接尾辞
        /// </summary>
        public static string ClassSuffix = "";

        /// <summary>
        /// 基本表1つ分のソースを受け取る (変換できる項目の無い表は strLines が空)
        /// </summary>
        public delegate void OnTableDefinitionEvent(string strClassName, string strLines);

        /// <summary>
        /// One provider is kept for the IsValidIdentifier checks in Identifier, which reject C#
        /// keywords and names beginning with a digit.
        /// </summary>
        static CSharpCodeProvider m_provider = new CSharpCodeProvider();

        /// <summary>
        /// DDF に登録されている基本表をすべて C# のクラスに変換する
        /// </summary>
        /// <param name="vol">DDF とデータファイルのあるボリューム</param>
        /// <param name="strDdfId">DDF のファイル名</param>
        /// <param name="onTable">基本表ごとに呼ばれる (クラス名と、そのクラスだけのソース)</param>
        /// <returns>すべてのクラスを1つの名前空間にまとめたソース (クラスが無ければ空)</returns>
        public static string TableDefinitionCSharpText(VolumeCollection vol, string strDdfId, OnTableDefinitionEvent onTable)
        {
            // Trimmed once, so the DDF lookup and both header comments use the same ID.
            strDdfId = strDdfId.Trim();

            StringBuilder sbClasses = new StringBuilder();
            HashSet<string> classNames = new HashSet<string>();

            DataDictionary dd = new DataDictionary(vol, strDdfId);
            if (dd.Ddf != null)
            {
                RecordDefinition rd = new RecordDefinition();

                SortedKeyEntryList ske = dd.Ddf.GetSortedKeyEntryList();

                byte[] bufA = ske.ReadArecord(dd.Ddf);
                if (bufA != null)
                {
                    // A レコードから2本の T レコードの連鎖をたどる (frmDdfViewer.TableListSetup と同じ順)
                    for (int i = 0; i < 2; i++)
                    {
                        // i = 0 follows the first chain and i = 1 the second; each chain ends when
                        // ReadNextTrecord returns null.
                        byte[] bufT = (i == 0) ? ske.Read1stTrecord(dd.Ddf, bufA) : ske.Read2ndTrecord(dd.Ddf, bufA);

                        while (bufT != null)
                        {
                            string strTableName = D.GetString(bufT, 1, 17).TrimEnd();
                            // The name is reserved even if the table yields no class, so a later
                            // table with the same name still gets a suffix, e.g. two tables ORDER
                            // give ORDER and ORDER_2.
                            string strClassName = UniqueName(Identifier(strTableName + ClassSuffix), classNames);
                            string strClass = "";

                            byte[] bufR = ske.ReadRrecord(dd.Ddf, bufT);
                            // A table whose R record or column definitions cannot be read keeps
                            // strClass empty and is reported to the callback with empty source.
                            if (bufR != null && rd.LoadRecordDefinition(ske, vol, dd.Ddf, bufT))
                            {
                                strClass = ClassText(strClassName, bufT, bufR, rd.Columns);
                            }

                            if (strClass.Length > 0)
                            {
                                // strClass already ends in CRLF, so the extra CRLF before each
                                // later class leaves a blank line between classes.
                                sbClasses.Append(sbClasses.Length > 0 ? "\r\n" : "");
                                sbClasses.Append(strClass);

                                // The per-table text gets its own header and namespace wrapper,
                                // separate from the combined text.
                                onTable(strClassName, FileText(String.Format("// DDF {0} の基本表 {1}\r\n", CommentText(strDdfId), CommentText(strTableName)), strClass));
                            }
                            else
                            {
                                onTable(strClassName, "");
                            }

                            bufT = ske.ReadNextTrecord(dd.Ddf, bufT);
                        }
                    }
                }
            }

            // When no table produced a class, including when the DDF is not found, the result is
            // empty rather than a file with only a header.
            if (sbClasses.Length == 0)
            {
                return "";
            }
            return FileText(String.Format("// DDF {0} の基本表\r\n", CommentText(strDdfId)), sbClasses.ToString());
        }

        /// <summary>
        /// 1クラスのソース (名前空間の中に置く字下げ済み、項目が無ければ空)
        /// </summary>
        static string ClassText(string strClassName, byte[] bufT, byte[] bufR, List<UDRecord> columns)
        {
            // Classes are indented four spaces only when a namespace will wrap them, and members
            // get four more.
            string strIndent = Namespace.Length > 0 ? "    " : "";
            StringBuilder sbMembers = new StringBuilder();
            HashSet<string> memberNames = new HashSet<string>();
            // メンバー名はクラス名と同じにできない
            memberNames.Add(strClassName);

            foreach (UDRecord ur in columns)
            {
                // Columns of type '#' are skipped; every other type maps to a C# type.
                string strType = CSharpType(ur);
                if (strType == null)
                {
                    continue;
                }

                string strColumnName = ur.ColumnName.Trim();
                string strColumnJName = ur.ColumnJName.Trim();

                // For example Width1 7 and Width2 2 give "7,2", while Width2 0 gives just "7".
                string strWidth = ur.Width2 > 0 ? String.Format("{0},{1}", ur.Width1, ur.Width2) : ur.Width1.ToString();
                sbMembers.AppendFormat("{0}    /// <summary>\r\n", strIndent);
                sbMembers.AppendFormat("{0}    /// {1} ({2})\r\n", strIndent, XmlText(strColumnJName), XmlText(strColumnName));
                sbMembers.AppendFormat("{0}    /// </summary>\r\n", strIndent);
                sbMembers.AppendFormat("{0}    /// <remarks>位置 {1}、タイプ {2}({3})</remarks>\r\n", strIndent, ur.Position, XmlText(ur.Type.ToString()), strWidth);
                // The doubled braces in the format string produce literal braces, giving e.g.
                // public int QTY { get; set; }.
                sbMembers.AppendFormat("{0}    public {1} {2} {{ get; set; }}\r\n", strIndent, strType, UniqueName(Identifier(strColumnName), memberNames));
            }

            // A table with no emitted members produces no class at all.
            if (sbMembers.Length == 0)
            {
                return "";
            }

            string strTableName = D.GetString(bufT, 1, 17).TrimEnd();
            string strTableJName = J.GetString(bufT, 31, 18).TrimEnd();
            string strFileName = D.GetString(bufR, 35, 17).TrimEnd();
            string strRecordLength = D.GetString(bufR, 61, 4).Trim();
            // When IsDigit accepts the field it is reparsed so leading zeros drop, e.g. "0128"
            // becomes "128"; otherwise the trimmed text is kept.
            if (DorreRex.CMisc.IsDigit(strRecordLength))
            {
                strRecordLength = Convert.ToInt32(strRecordLength).ToString();
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("{0}/// <summary>\r\n", strIndent);
            sb.AppendFormat("{0}/// {1} ({2})\r\n", strIndent, XmlText(strTableJName), XmlText(strTableName));
            sb.AppendFormat("{0}/// </summary>\r\n", strIndent);
            sb.AppendFormat("{0}/// <remarks>物理ファイル名 {1}、レコード長 {2}</remarks>\r\n", strIndent, XmlText(strFileName), XmlText(strRecordLength));
            sb.AppendFormat("{0}public class {1}\r\n", strIndent, strClassName);
            sb.AppendFormat("{0}{{\r\n", strIndent);
            sb.Append(sbMembers.ToString());
            sb.AppendFormat("{0}}}\r\n", strIndent);

            return sb.ToString();
        }

        /// <summary>
        /// ファイル1つ分のソース (クラスを名前空間で囲む)
        /// </summary>
        static string FileText(string strHeader, string strClasses)
        {
            // Without a namespace the classes sit at file level, matching the unindented text
            // ClassText made.
            if (Namespace.Length == 0)
            {
                return strHeader + strClasses;
            }
            return String.Format("{0}namespace {1}\r\n{{\r\n{2}}}\r\n", strHeader, Namespace, strClasses);
        }

        /// <summary>
        /// 項目の C# の型 (UDRecord.GetObject の返す値に合わせる)、行番号 '#' は null
        /// </summary>
        static string CSharpType(UDRecord ur)
        {
            switch (ur.Type)
            {
            case '#':
                return null;
            case 'N':
            case 'S':
            case 'P':
            case 'Q':
                // Any decimal digits give double; otherwise up to 9 integer digits fit in int,
                // because 999,999,999 is below int.MaxValue, and 10 or more need long.
                if (ur.Width2 > 0)
                {
                    return "double";
                }
                return ur.Width1 <= 9 ? "int" : "long";
            case 'C':
            case 'J':
            case 'G':
            // Unknown types fall through to string along with C, J and G.
            default:
                return "string";
            }
        }

        /// <summary>
        /// C# の識別子にする (使えない文字は '_'、数字や予約語で始まるものは先頭に '_')
        /// </summary>
        static string Identifier(string strName)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in strName.Trim())
            {
                // Letters include kana and kanji, which C# allows; any other character becomes
                // '_', e.g. "A-B C" becomes "A_B_C".
                sb.Append(char.IsLetterOrDigit(c) || c == '_' ? c : '_');
            }
            string strId = sb.ToString();
            // A leading '_' repairs names starting with a digit or equal to a keyword, e.g. "1ST"
            // becomes "_1ST" and "class" becomes "_class"; an empty name becomes "_".
            if (strId.Length == 0 || !m_provider.IsValidIdentifier(strId))
            {
                strId = "_" + strId;
            }
            return strId;
        }

        /// <summary>
        /// 既に使った名前なら "_2", "_3"... を付ける
        /// </summary>
        static string UniqueName(string strName, HashSet<string> names)
        {
            string strUnique = strName;
            // Suffixes are tried from 2 upward, e.g. with NAME and NAME_2 already used, NAME
            // becomes NAME_3; the result is added so later calls see it.
            for (int n = 2; names.Contains(strUnique); n++)
            {
                strUnique = String.Format("{0}_{1}", strName, n);
            }
            names.Add(strUnique);
            return strUnique;
        }

        /// <summary>
        /// コメント1行に書ける文字列 (制御文字は空白にする)
        /// </summary>
        static string CommentText(string strText)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in strText)
            {
                // A CR or LF would end a // comment line early, so control characters become
                // spaces.
                sb.Append(char.IsControl(c) ? ' ' : c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// XML ドキュメントコメントに書ける文字列
        /// </summary>
        static string XmlText(string strText)
        {
            // The ampersand is replaced first so the entities added after it are not escaped
            // twice.
            return CommentText(strText).Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
        }
    }
}

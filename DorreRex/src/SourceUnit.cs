/**
 * @file
 * @brief DorreRexのSU(原票)検索
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace DorreRex
{
    /**
     * @brief SUファイルの項目一覧
     */
    public class SourceUnit : SortedDictionary<string, SourceUnitItem>
    {
        // Key は名称
        public FileDirectoryL Su;
        /// <summary>
        /// Tries the id on each volume in turn and keeps only the first volume that yields a
        /// FileDirectoryL; if none does, Su stays null and the collection stays empty.
        /// </summary>
        public SourceUnit(VolumeCollection col, string strSuId)
        {
            FullFileName ffn = new FullFileName("", strSuId, "");
            foreach (Volume vol in col.Values)
            {
                FileDirectoryL fdl = vol.GetFileDirectory(ffn) as FileDirectoryL;
                if (fdl != null)
                {
                    Su = fdl;
                    // Vol has to be set before any item is built, because each SourceUnitItem
                    // reads its record through Su.Vol.
                    Su.Vol = vol;
                    List<KeyEntry> kes = Su.GetKeyEntries();
                    // Items are keyed by their six-character name, so two entries with the same
                    // name make Add throw.
                    foreach (KeyEntry ke in kes)
                    {
                        //ﾚｺｰﾄﾞ取得
                        SourceUnitItem sui = new SourceUnitItem(this, ke);
                        // ﾚｺｰﾄﾞ追加
                        Add(sui.Name, sui);
                    }
                    break;
                }
            }
        }
        /**
         * @brief 指定名の項目のﾃｷｽﾄを得る
         */
        public string ReadText(string strTextName)
        {
            StringBuilder sb = new StringBuilder();
            if (ContainsKey(strTextName))
            {
                SourceUnitItem sui = this[strTextName];
                byte[] buf = this.Su.GetBytes(sui.Key);
                if (buf != null)
                {
                    int nLength = 0;
                    // Text starts at byte 248 as lines, each led by a length byte that counts
                    // itself: a 5 is followed by 4 text bytes and the next line starts 5 bytes on.
                    // A length of 0 ends the text and a length of 1 yields an empty line.
                    int nPosition = 248;
                    while (nPosition < buf.Length)
                    {
                        nLength = buf[nPosition++];
                        if (nLength-- == 0)
                        {
                            break;
                        }
                        // A length that runs past the end of the buffer is clipped to the bytes
                        // that remain.
                        if (nPosition + nLength > buf.Length)
                        {
                            nLength = buf.Length - nPosition;
                        }
                        string s = Ebcdic.EncEbcdicJ.GetString(buf, nPosition, nLength).TrimEnd('\0', ' ');

                        // Unprintable characters are converted only for PM files; other types keep
                        // the decoded text.
                        sb.Append((Su.FileType == FileDirectoryBase.EFileType.PM) ?
                            Ebcdic.ConvertUnprint(s) : s);
                        sb.Append("\r\n");

                        nPosition += nLength;
                    }
                }
            }
            return sb.ToString();
        }
    }
}

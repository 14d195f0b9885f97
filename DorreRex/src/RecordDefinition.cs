/*
 * Builds a table definition from a directory entry buffer: names come from fixed EBCDIC fields,
 * columns from a chain of records read through ske, and the data file and its key files are then
 * looked up across all volumes. IsMatchingRecord then filters decoded rows by each column's
 * Matching pattern, pairing row cell i with Columns[i], so row cells must follow Columns order,
 * ROW_NO included.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static DorreRex.Ebcdic;
using System.Text.RegularExpressions;

namespace DorreRex
{
    /// <summary>
    /// レコード長固定のファイルのレコードの定義
    /// </summary>
    public class RecordDefinition
    {
        public string TableName;  // テーブル名(英字)
        public string TableNameJ; // テーブル名(漢字)
        public List<UDRecord> Columns; // データファイルの、各カラムの性質の定義
        public List<FileDirectoryI> Keys;// キー(NonDup)I0ファイルから見つけられるI1ファイル類
        public FileDirectory Data; // データ本体

        /// <param name="ddf">TABLE.ROW or COLUMN.ROW</param>
        public bool LoadRecordDefinition(SortedKeyEntryList ske, VolumeCollection vol, FileDirectoryI ddf, byte[] bufT)
        {
            // A null or empty directory returns false and leaves every field as it was.
            if (ddf != null && ddf.RecordCount > 0)
            {
                // Fixed EBCDIC fields with trailing padding trimmed: 17 bytes at offset 1 and 18
                // bytes at offset 31.
                TableName  = EncEbcdicE.GetString(bufT,  1, 17).TrimEnd();
                TableNameJ = EncEbcdicJ.GetString(bufT, 31, 18).TrimEnd();

                byte[] buf = ske.ReadRrecord(ddf, bufT);
                Columns = new List<UDRecord>();

                // The byte at offset 26 picks which record chain describes the columns; any other
                // value leaves Columns with no entries, not even ROW_NO. Both branches put a
                // synthetic ROW_NO column of type '#' at position 0 first, and each chain read
                // takes the previous record until null comes back.
                if (bufT[26] == 0xc2)
                {
                    UDRecord ud = new UDRecord("U");
                    ud.ColumnName = "ROW_NO";
                    ud.ColumnJName = "行番号";
                    ud.Position = 0;
                    ud.Type = '#';
                    ud.Width1 = 0;
                    ud.Width2 = 0;
                    Columns.Add(ud);

                    byte[] b = ske.ReadSrecord(ddf, bufT);
                    for (byte[] buf2 = ske.ReadUrecord(ddf, bufT, b); buf2 != null; buf2 = ske.ReadUrecord(ddf, bufT, buf2))
                    {
                        UDRecord udr = new UDRecord("U");
                        udr.Update(buf2);
                        Columns.Add(udr);
                    }
                }
                else if (bufT[26] == 0xe5)
                {
                    UDRecord ud = new UDRecord("D");
                    ud.ColumnName = "ROW_NO";
                    ud.ColumnJName = "行番号";
                    ud.Position = 0;
                    ud.Type = '#';
                    ud.Width1 = 0;
                    ud.Width2 = 0;
                    Columns.Add(ud);

                    byte[] b = ske.ReadVrecord(ddf, bufT);
                    for (byte[] buf2 = ske.ReadDrecord(ddf, bufT, b); buf2 != null; buf2 = ske.ReadDrecord(ddf, bufT, buf2))
                    {
                        UDRecord udr = new UDRecord("D");
                        udr.Update(buf2);
                        Columns.Add(udr);
                    }
                }

                // The data file name comes from the record returned by ReadRrecord, not from bufT.
                string szDataFileName = EncEbcdicJ.GetString(buf, 35, 17).Trim();
                Keys = null;
                // The first volume holding that file wins; Keys stays null when no volume has it
                // or its I0 file is missing, and the method still returns true.
                foreach (Volume v in vol.Values)
                {
                    FileDirectory fd = v.GetFileDirectory(new FullFileName("", szDataFileName, "")) as FileDirectory;
                    if (fd != null)
                    {
                        Data = fd;

                        FileDirectoryI0 fileI0 = v.GetFileDirectory(new FullFileName("", Data.ID.FileName, "I0")) as FileDirectoryI0;
                        if (fileI0 == null)
                        {
                            break;
                        }
                        Keys = new List<FileDirectoryI>();
                        // Empty slots in the I0 key table are skipped, so an index into Keys need
                        // not equal the slot number in KeyFileTable.
                        for (int i = 0; i < fileI0.KeyFileTable.Length; i++)
                        {
                            if (fileI0.KeyFileTable[i] != null)
                            {
                                Keys.Add(v.GetFileDirectory(fileI0.KeyFileTable[i].ID) as FileDirectoryI);
                            }
                        }
                        break;
                    }
                }

                return true;
            }

            return false;
        }

        public bool IsMatchingRecord(System.Object[] row, string strQuote)
        {
            bool bMatching = true;

            int length = Math.Min(row.Length, Columns.Count);
            for (int i = 0; i < length; i++)
            {
                // A null cell rejects the row even when its column has no pattern; cells or
                // columns past the shorter of the two lists are not checked.
                if (row[i] == null)
                {
                    bMatching = false;
                    break;
                }
                UDRecord ud = Columns[i];
                if (ud.Matching.Length > 0)
                {
                    string t = row[i].ToString();
                    int nEncasementChars = strQuote.Length;
                    if (nEncasementChars > 0)
                    {
                        // Quotes are stripped only when something lies between them: with strQuote
                        // "'" the text 'ab' becomes ab, while '' stays as is because nMid is 0.
                        int nMid = t.Length - nEncasementChars - nEncasementChars;
                        if (nMid > 0 && t.StartsWith(strQuote) && t.EndsWith(strQuote))
                        {
                            t = t.Substring(nEncasementChars, nMid);
                        }
                    }

                    // The pattern is unanchored, so a match anywhere in the text passes, and
                    // Singleline lets '.' span line breaks; columns with an empty pattern accept
                    // any non-null value.
                    Regex reg = new Regex(ud.Matching, RegexOptions.Singleline);
                    Match m = reg.Match(t);
                    if (!m.Success)
                    {
                        bMatching = false;
                        break;
                    }
                }
            }

            return bMatching;
        }
    }
}

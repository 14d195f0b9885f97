/*
 * Adds index-file fields read from the entry buffer: a duplicate-key flag, up to four key position
 * and length pairs, and the data file's name and volume. Both lookups reread the whole index
 * through GetKeyEntries on every call. One loads every entry into a SortedKeyEntryList, and the
 * other scans for the first match.
 */
using System.Collections.Generic;

namespace DorreRex
{
    /// <summary>
    /// 索引順編成ファイル (複数索引順編成のキーファイル、DDF)
    /// </summary>
    public class FileDirectoryI : FileDirectory
    {
        public FileDirectoryI(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }

        /// <summary>
        /// Only 0xFF in this byte counts as set.
        /// </summary>
        public bool IsDuplicateKey { get { return m_buf[118] == 0xFF; } }

        /// <summary>
        /// キーの位置と長さ (位置は1から)
        /// </summary>
        public List<KeyPositionLength> KeyDefinitionTable
        {
            get
            {
                List<KeyPositionLength> kpls = new List<KeyPositionLength>();
                // Reads four two-byte position and length pairs from offset 120. A pair whose
                // position is 0 is skipped, and later pairs are still read.
                for (int i = 0; i < 4; i++)
                {
                    int nPosition = (int)GetValue(120 + i * 4, 2);
                    if (nPosition > 0)
                    {
                        kpls.Add(new KeyPositionLength(nPosition, (int)GetValue(122 + i * 4, 2)));
                    }
                }
                return kpls;
            }
        }

        public FullFileName DataFileID { get { return new FullFileName(Ebcdic.EncEbcdicE.GetString(m_buf, 136, 21)); } }
        public string DataFileVolumeName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 157, 6); } }

        public SortedKeyEntryList GetSortedKeyEntryList()
        {
            SortedKeyEntryList ske = new SortedKeyEntryList();
            foreach (KeyEntry ke in GetKeyEntries())
            {
                ske.Add(ke);
            }
            return ske;
        }

        /// <summary>
        /// キー (前方一致) のエントリ、無ければ null
        /// </summary>
        public KeyEntry SearchKeyEntry(byte[] btKey)
        {
            // A linear scan in index order that returns the first entry whose CompareKey gives 0,
            // or null when none does.
            return GetKeyEntries().Find(ke => ke.CompareKey(btKey) == 0);
        }
    }
}

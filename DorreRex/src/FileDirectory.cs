/*
 * Reads directory entry fields from fixed byte offsets in the entry buffer. It uses the extent
 * table to map a file's content onto byte positions in the volume image. Up to five extents are
 * joined in slot order, with starts and sizes stored in 256-byte units and scaled here. Block and
 * record addresses are resolved through ExtentStart. GetBytes and GetKeyEntries set Vol.Position
 * and read, so they move the volume's position as a side effect.
 */
using System;
using System.Collections.Generic;

namespace DorreRex
{
    /// <summary>
    /// 領域 (エクステント) を持つファイルのディレクトリエントリ。形式は Volume.cs の先頭を参照。
    /// </summary>
    public class FileDirectory : FileDirectoryBase
    {
        public const int ExtentCount = 5;

        public FileDirectory(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }

        protected long GetValue(int nOffset, int nLength)
        {
            // Every numeric field is a big-endian unsigned value, read fresh from the entry buffer
            // on each access.
            return Ebcdic.GetLong(m_buf, nOffset, nLength);
        }

        public long RecordLength { get { return GetValue(30, 4); } }
        public long BlockLength { get { return GetValue(34, 4); } }
        public long RecordCount { get { return GetValue(38, 4); } }
        public long Length { get { return GetValue(42, 4); } }
        public string AllocateDate { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 46, 6); } }
        public string ExpirationDate { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 52, 6); } }
        public string CreateDate { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 58, 6); } }
        public string UpdateDate { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 64, 6); } }

        /// <summary>
        /// エクステントの先頭 (イメージ上のバイト位置、無ければ -1)
        /// </summary>
        public long ExtentStart(int i)
        {
            // An index outside 0-4, or a stored start of 0xFFFFFFFF, means no extent.
            if (i < 0 || i >= ExtentCount || GetValue(70 + i * 8, 4) == 0xFFFFFFFF)
            {
                return -1;
            }
            // The start is stored in 256-byte units, so a stored 0x20 gives byte position 0x2000.
            return GetValue(70 + i * 8, 4) * 256;
        }

        /// <summary>
        /// エクステントの終わり (次のバイト位置、無ければ -1)
        /// </summary>
        public long ExtentEnd(int i)
        {
            long lStart = ExtentStart(i);
            // The size follows the start within each eight-byte extent entry and is also in
            // 256-byte units.
            return (lStart == -1) ? -1 : lStart + GetValue(74 + i * 8, 4) * 256;
        }

        public long AllocatedSectorSize
        {
            get
            {
                long l = 0;
                for (int i = 0; i < ExtentCount; i++)
                {
                    // Every slot is checked, so an absent extent between present ones is skipped
                    // rather than ending the sum.
                    if (ExtentStart(i) != -1) l += (ExtentEnd(i) - ExtentStart(i)) / 256;
                }
                return l;
            }
        }

        public long AllocatedRecordCount
        {
            get
            {
                if (RecordLength <= 0 || BlockLength <= 0) return 0;
                // Counts only whole blocks and whole records per block. Example: 10 sectors with
                // 512-byte blocks and 100-byte records give 2560 / 512 = 5 blocks times 5 records
                // = 25.
                return AllocatedSectorSize * 256 / BlockLength * (BlockLength / RecordLength);
            }
        }

        /// <summary>
        /// ファイル内のバイト位置のイメージ上の位置 (領域外は -1)
        /// </summary>
        public long GetPosition(long lOffset)
        {
            // Extents are treated as one run in slot order, stopping at the first absent one.
            // Example: if extent 0 holds 0x1000 bytes, offset 0x1200 falls at extent 1's start
            // plus 0x200.
            for (int i = 0; i < ExtentCount && ExtentStart(i) != -1; i++)
            {
                long lSize = ExtentEnd(i) - ExtentStart(i);
                if (lOffset < lSize)
                {
                    return ExtentStart(i) + lOffset;
                }
                lOffset -= lSize;
            }
            return -1;
        }

        /// <summary>
        /// アドレスのファイル内のバイト位置
        /// </summary>
        protected long GetOffset(E1S5R2 e)
        {
            long lOffset = 0;
            for (int i = 0; i < e.E1; i++)
            {
                lOffset += ExtentEnd(i) - ExtentStart(i);
            }
            // Inverse of GetPosition for an address: the sizes of all extents before E1, plus the
            // address's distance from the start of its own extent.
            return lOffset + e.Position(this) - ExtentStart((int)e.E1);
        }

        /// <summary>
        /// ファイルの先頭から使用バイト数分
        /// </summary>
        public byte[] GetBytes()
        {
            // The buffer is Length bytes long; if the extents hold less, the tail stays zero.
            byte[] buf = new byte[Length];
            int n = 0;
            for (int i = 0; i < ExtentCount && ExtentStart(i) != -1 && n < buf.Length; i++)
            {
                // Each extent is read from its start, for no more than the bytes still needed.
                int nLength = (int)Math.Min(buf.Length - n, ExtentEnd(i) - ExtentStart(i));
                Vol.Position = ExtentStart(i);
                n += Vol.Read(buf, n, nLength);
            }
            return buf;
        }

        public bool IsValidE1S5R2(E1S5R2 e)
        {
            long lStart = ExtentStart((int)e.E1);
            // An address is valid only when E1 names an extent, S5 is below the number of whole
            // blocks in it, and R2 is below the records per block. Zero lengths make every address
            // invalid.
            return lStart != -1 && BlockLength > 0 && RecordLength > 0
                && e.S5 < (ExtentEnd((int)e.E1) - lStart) / BlockLength
                && e.R2 < BlockLength / RecordLength;
        }

        // 索引 (I・L・P)
        public long IndexKeyLength { get { return GetValue(110, 2); } }
        public long IndexKeyBlockLength { get { return GetValue(112, 2); } }
        public E1S5R2 FirstLevelIndexBlockAddress { get { return new E1S5R2(m_buf, 114); } }

        /// <summary>
        /// 最下位の索引ブロックをたどって、全エントリをキー順に得る
        /// </summary>
        public List<KeyEntry> GetKeyEntries()
        {
            List<KeyEntry> kes = new List<KeyEntry>();
            int nKeyLength = (int)IndexKeyLength;
            byte[] buf = new byte[IndexKeyBlockLength];
            E1S5R2 e = FirstLevelIndexBlockAddress;
            // 循環したブロックでも止まるよう、ブロック数を上限にする
            for (long n = AllocatedSectorSize; e.E1 != 15 && n > 0; n--)
            {
                // Each pass moves Vol.Position to the block and reads IndexKeyBlockLength bytes. A
                // failed read ends the walk with the entries collected so far.
                Vol.Position = e.Position(this);
                if (!Vol.Read(buf)) break;
                // A block whose first byte is 0x00 gives no entries. The walk follows the address
                // just after its first key, at 9 + key length, and keeps going until it reaches a
                // block of entries.
                if (buf[0] == 0x00)
                {
                    e = new E1S5R2(buf, 9 + nKeyLength);
                    continue;
                }
                // Entries start at offset 9, each a key followed by a four-byte address. They end
                // at a key starting with 0xFF, or at the last whole entry that fits.
                for (int nOffset = 9; nOffset + nKeyLength + E1S5R2.Length <= buf.Length && buf[nOffset] != 0xFF; nOffset += nKeyLength + E1S5R2.Length)
                {
                    kes.Add(new KeyEntry(buf, nOffset, nKeyLength));
                }
                // The address at offset 5 links to the next block, and an E1 of 15 there ends the
                // walk.
                e = new E1S5R2(buf, 5);
            }
            return kes;
        }

        public override PropertyTable PropertyTbl()
        {
            PropertyTable t = base.PropertyTbl();
            const string strCategory = "詳細項目";
            CMisc.PropertyTableAdd(t, "レコード長", strCategory, "1レコードのバイト数", RecordLength);
            CMisc.PropertyTableAdd(t, "ブロック長", strCategory, "1ブロックのバイト数", BlockLength);
            CMisc.PropertyTableAdd(t, "有効レコード数", strCategory, "書き込まれているレコード数", RecordCount);
            CMisc.PropertyTableAdd(t, "使用バイト数", strCategory, "書き込まれているバイト数", Length);
            CMisc.PropertyTableAdd(t, "アロケートセクタ数", strCategory, "割り当てられているセクタ数", AllocatedSectorSize);
            CMisc.PropertyTableAdd(t, "アロケート日", strCategory, "割り当てた日", CMisc.DateString(AllocateDate));
            CMisc.PropertyTableAdd(t, "満了日", strCategory, "保存期限の日", CMisc.DateString(ExpirationDate));
            CMisc.PropertyTableAdd(t, "作成日", strCategory, "作成した日", CMisc.DateString(CreateDate));
            CMisc.PropertyTableAdd(t, "更新日", strCategory, "最後に更新した日", CMisc.DateString(UpdateDate));
            // Extents are listed in slot order up to the first absent one, each as hexadecimal
            // start and end byte positions.
            for (int i = 0; i < ExtentCount && ExtentStart(i) != -1; i++)
            {
                CMisc.PropertyTableAdd(t, "エクステント" + i.ToString(), strCategory, "領域の先頭と終わり (バイト位置)",
                    string.Format("{0:X8} - {1:X8}", ExtentStart(i), ExtentEnd(i)));
            }
            return t;
        }
    }
}

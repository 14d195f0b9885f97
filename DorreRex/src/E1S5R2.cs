/*
 * Packs an extent number, a block number within that extent and a record number within that block
 * into one 32-bit address. Position turns it into a byte position in the volume image using a
 * FileDirectory's extents and lengths.
 */
namespace DorreRex
{
    /// <summary>
    /// ブロック・レコードのアドレス (4バイト)
    /// </summary>
    /// <remarks>
    /// 上位から エクステント番号 E1 (4ビット)、エクステント内のブロック番号 S5 (20ビット)、
    /// ブロック内のレコード番号 R2 (8ビット)。E1 が 15 (0xFFFFFFFF) は「なし」を示す。
    /// </remarks>
    public class E1S5R2
    {
        public const int Length = 4;

        public long Value;

        public E1S5R2(long lValue)
        {
            // Only the low 32 bits are kept, so any wider value still yields fields in range.
            Value = lValue & 0xFFFFFFFF;
        }

        public E1S5R2(byte[] buf, int nOffset)
            : this(Ebcdic.GetLong(buf, nOffset, Length))
        {
        }

        public E1S5R2(long e1, long s5, long r2)
            : this((e1 << 28) | (s5 << 8) | r2)
        {
        }

        public long E1 { get { return (Value >> 28) & 0x0F; } }
        public long S5 { get { return (Value >> 8) & 0xFFFFF; } }
        public long R2 { get { return Value & 0xFF; } }

        /// <summary>
        /// ファイルの先頭ブロック (最上位の索引ブロック) を指しているか
        /// </summary>
        public bool IsTopIndexBlock { get { return Value == 0; } }

        /// <summary>
        /// イメージ上の位置 (エクステントが無ければ -1)
        /// </summary>
        public long Position(FileDirectory fd)
        {
            long lStart = fd.ExtentStart((int)E1);
            // An E1 of 15 lies outside the five extent slots, and an absent extent is also marked
            // -1. In either case ExtentStart gives -1, which is passed on as no position.
            if (lStart == -1)
            {
                return -1;
            }
            // Example: extent start 0x2000, S5 = 3, R2 = 2, with 512-byte blocks and 128-byte
            // records, gives 0x2000 + 1536 + 256 = 0x2700.
            return lStart + S5 * fd.BlockLength + R2 * fd.RecordLength;
        }

        public string ToHexString()
        {
            return Value.ToString("X8");
        }

        public override string ToString()
        {
            return ToHexString();
        }
    }
}

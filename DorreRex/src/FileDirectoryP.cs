/*
 * Sizes a member of a partitioned file by converting addresses to file offsets. The size is the
 * distance from the member's start to the nearest later member start, or to the file's used
 * length.
 */
namespace DorreRex
{
    /// <summary>
    /// 待機区分編成ファイル
    /// </summary>
    public class FileDirectoryP : FileDirectory
    {
        public FileDirectoryP(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }

        /// <summary>
        /// メンバーのバイト数 (次のメンバーまで、最後は使用バイト数まで)
        /// </summary>
        public long GetBytesCount(KeyEntry ke)
        {
            long lStart = GetOffset(ke.Pointer);
            long lEnd = Length;
            foreach (KeyEntry k in GetKeyEntries())
            {
                long l = GetOffset(k.Pointer);
                // Example: a member at 0x100, with others at 0x80, 0x300 and 0x500 and a Length of
                // 0x800, ends at 0x300 and so has 0x200 bytes.
                if (lStart < l && l < lEnd) lEnd = l;
            }
            return lEnd - lStart;
        }
    }
}

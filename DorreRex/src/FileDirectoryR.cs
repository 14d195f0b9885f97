/*
 * Turns a zero-based record number into a block and record address by walking the extents in slot
 * order.
 */
namespace DorreRex
{
    /// <summary>
    /// 相対編成ファイル (複数索引順編成のデータ部、ログファイル)
    /// </summary>
    public class FileDirectoryR : FileDirectory
    {
        public FileDirectoryR(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }

        /// <summary>
        /// レコード番号 (0から) のアドレス
        /// </summary>
        public E1S5R2 GetE1S5R2(long lRecordNo)
        {
            // Example: 512-byte blocks of 128-byte records hold 4 records each, so record 10 is
            // record 2 of block 2. If extent 0 holds 2 blocks, that is block 0 of extent 1.
            long lPerBlock = BlockLength / RecordLength;
            long lBlock = lRecordNo / lPerBlock;
            for (int i = 0; i < ExtentCount && ExtentStart(i) != -1; i++)
            {
                long lBlocks = (ExtentEnd(i) - ExtentStart(i)) / BlockLength;
                if (lBlock < lBlocks)
                {
                    return new E1S5R2(i, lBlock, lRecordNo % lPerBlock);
                }
                lBlock -= lBlocks;
            }
            // Past the last extent the result is all ones, whose E1 of 15 means none, so Position
            // gives -1.
            return new E1S5R2(0xFFFFFFFF);
        }
    }
}

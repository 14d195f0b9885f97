/*
 * A directory entry with no members beyond those of FileDirectory.
 */
namespace DorreRex
{
    /// <summary>
    /// 順編成ファイル
    /// </summary>
    public class FileDirectoryS : FileDirectory
    {
        public FileDirectoryS(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }
    }
}

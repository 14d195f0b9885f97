/*
 * Reads the key file table from the directory entry: four 28-byte slots from offset 128, each
 * turned into a KeyFile unless empty. The filled slots are added to the property table after the
 * FileDirectory fields.
 */
namespace DorreRex
{
    /// <summary>
    /// 複数索引順編成のキーファイル表 (区分 "I0")
    /// </summary>
    public class FileDirectoryI0 : FileDirectory
    {
        public FileDirectoryI0(Volume vol, byte[] buf)
            : base(vol, buf)
        {
        }

        /// <summary>
        /// キーファイル (空きは null)
        /// </summary>
        public KeyFile[] KeyFileTable
        {
            get
            {
                KeyFile[] kfs = new KeyFile[4];
                for (int i = 0; i < kfs.Length; i++)
                {
                    // A slot whose first byte is 0xFF is empty and stays null in the array.
                    if (m_buf[128 + i * 28] != 0xFF)
                    {
                        kfs[i] = new KeyFile(m_buf, 128 + i * 28);
                    }
                }
                return kfs;
            }
        }

        public override PropertyTable PropertyTbl()
        {
            PropertyTable t = base.PropertyTbl();
            // KeyFileTable builds a new array on each access. Slots are numbered from 1, and empty
            // slots leave gaps in the numbering.
            for (int i = 0; i < KeyFileTable.Length; i++)
            {
                if (KeyFileTable[i] != null)
                {
                    KeyFileTable[i].PropertyTbl(t, "キーファイル表", i + 1);
                }
            }
            return t;
        }
    }
}

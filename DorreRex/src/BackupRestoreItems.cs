/*
 * Lists the volumes of one name group for backup or restore. Each volume in the VolumeCollection
 * becomes an item holding its file name and folder, its byte length, its count of 256-byte sectors
 * and the sum of flag-0 data block sizes taken from its SYS@FSDF directory; every item starts
 * selected. If opening or reading throws, the list is rebuilt with one item per MsdName, a fixed
 * size and no volume. A null group gives an empty list.
 */
using System.Collections.Generic;
using System.IO;

namespace DorreRex
{
    public class BackupRestoreItem
    {
        /// <summary>need to save pri</summary>
        public bool IsSave { get; set; }
        /// <summary>ボリューム名</summary>
        public string Name { get; set; }
        public string Path { get; set; }
        public long Size { get; set; }
        public int UsedSectorCount { get; set; }
        public int SectorCount { get; set; }
        public Volume Vol { get; set; }

        private BackupRestoreBlockItems m_brbis { get; set; }
        /// <summary>
        /// The block list is built on first read from Vol. With Vol null, as in the fallback items,
        /// it comes out empty.
        /// </summary>
        public BackupRestoreBlockItems Brbis
        {
            get
            {
                if (m_brbis == null)
                {
                    m_brbis = new BackupRestoreBlockItems(Vol);
                }
                return m_brbis;
            }
            set
            {
                m_brbis = value;
            }
        }

    }

    /// <summary>
    ///Volume.Fsをオープンして使用するクラス
    /// </summary>
    public class BackupRestoreItems : List<BackupRestoreItem>
    {
        public BackupRestoreItems(FenvinixName an)
        {
            if (an != null)
            {
                try
                {
                    long lUsedSectorCount = 0;
                    VolumeCollection volumes = new VolumeCollection(an);
                    // Each volume goes through the same SYS@FSDF read as BackupRestoreBlockItems,
                    // but only the total of the flag-0 block sizes is kept.
                    foreach (Volume vol in volumes.Values)
                    {
                        BackupRestoreItem item = new BackupRestoreItem();

                        FileDirectory fd = vol.GetFileDirectory(new FullFileName("", "SYS@FSDF", "")) as FileDirectory;
                        if (fd != null)
                        {
                            long lPriPos = fd.GetPosition(0);
                            if (lPriPos >= 0)
                            {
                                vol.Position = lPriPos;
                                byte[] src = new byte[fd.Length];
                                int size = vol.Read(src, 0, src.Length);
                                if (size == src.Length)
                                {
                                    FileBlockItems fbises = new FileBlockItems(src);
                                    long lUsedSectorCount1 = vol.Length / 256;
                                    foreach (FileBlockItem fbi in fbises.Values)
                                    {
                                        lUsedSectorCount1 -= fbi.Size;
                                    }
                                    lUsedSectorCount += lUsedSectorCount1;

                                    FileBlockItems fbises1 = fbises.GetDataBlocks(
                                        (int)(vol.Length / 256));
                                    // This is set only after a full directory read; otherwise
                                    // UsedSectorCount keeps its default of 0.
                                    item.UsedSectorCount = 0;
                                    foreach (FileBlockItem fbi in fbises1.Values)
                                    {
                                        if (fbi.Flag == 0)
                                        {
                                            item.UsedSectorCount += fbi.Size;
                                        }
                                    }
                                }
                            }
                        }

                        item.IsSave = true;
                        // Name and Path split the volume's file path; for example, dir\VOL1.img
                        // gives Name VOL1 and Path dir.
                        item.Name = Path.GetFileNameWithoutExtension(vol.Fs.Name);
                        item.Path = Path.GetDirectoryName(vol.Fs.Name);
                        item.Size = vol.Length;
                        // The sector count is in 256-byte units, cast to int.
                        item.SectorCount = (int)(vol.Length / 256);
                        item.Vol = vol;
                        // Left null so that Brbis builds the block list from Vol only when it is
                        // read.
                        item.Brbis = null;
                        Add(item);
                    }
                }
                catch
                {
                    // Items of the volumes read before the failure give way to the fallback list.
                    Clear();
                    //1GB*8c
                    foreach (MsdName mn in an)
                    {
                        // Each fallback item takes its name and folder from ImagePathName, has no
                        // Vol, and so gets an empty block list.
                        BackupRestoreItem item = new BackupRestoreItem();
                        item.IsSave = true;
                        item.Name = Path.GetFileNameWithoutExtension(mn.ImagePathName);
                        item.Path = Path.GetDirectoryName(mn.ImagePathName);
                        // 17179869184 / 2 is 8589934592 bytes, which gives a SectorCount of
                        // 33554432.
                        item.Size = 17179869184 / 2;
                        item.SectorCount = (int)(item.Size / 256);
                        item.Vol = null;
                        item.Brbis = null;
                        Add(item);
                    }
                }
            }
        }
    }
}

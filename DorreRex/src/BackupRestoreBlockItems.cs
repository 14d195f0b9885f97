/*
 * Reads a volume's SYS@FSDF directory content into FileBlockItems and lists the data blocks that
 * GetDataBlocks returns, numbered from 1, with their flag, address and size. SectorSize totals all
 * block sizes and UsedSectorSize totals only those with flag 0. GetBrbi uses these totals to turn
 * a progress percentage into the block reached at that share. A null volume, a missing directory,
 * a negative first position or a short read leaves the list empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorreRex
{
    //当面リストビュー表示用プロパティ
    public class BackupRestoreBlockItem
    {
        public int Number { get; set; }
        public int Flag { get; set; }
        public int Address { get; set; }
        public int Size { get; set; }
    }

    public class BackupRestoreBlockItems : List<BackupRestoreBlockItem>
    {
        public BackupRestoreBlockItems(Volume vol)
        {
            if (vol != null)
            {
                long lUsedSectorCount = 0;

                FileDirectory fd = vol.GetFileDirectory(new FullFileName("", "SYS@FSDF", "")) as FileDirectory;
                if (fd != null)
                {
                    long lPriPos = fd.GetPosition(0);
                    if (lPriPos >= 0)
                    {
                        vol.Position = lPriPos;
                        // The whole SYS@FSDF content, fd.Length bytes, is read from the
                        // directory's first position. Parsing happens only when every byte
                        // arrived.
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

                            // vol.Length / 256 is the volume size in 256-byte sectors, and it is
                            // passed to GetDataBlocks.
                            FileBlockItems fbises1 = fbises.GetDataBlocks((int)(vol.Length / 256));
                            BackupRestoreBlockItem item;
                            {
                                int kNumber = 0;
                                foreach (FileBlockItem fbi in fbises1.Values)
                                {
                                    item = new BackupRestoreBlockItem();
                                    item.Address = fbi.Address;
                                    // The pre-increment numbers the blocks from 1, in the order
                                    // GetDataBlocks yields them.
                                    item.Number = ++kNumber;
                                    item.Flag = fbi.Flag;
                                    item.Size = fbi.Size;
                                    Add(item);
                                }
                            }
                        }
                    }
                }
            }
        }

        //最終Size
        public Int32 SectorSize
        {
            get
            {
                Int32 n = 0;
                foreach (BackupRestoreBlockItem b in this)
                {
                    n += b.Size;
                }
                return n;
            }
        }

        //実使用Size
        public Int32 UsedSectorSize
        {
            get
            {
                Int32 n = 0;
                foreach (BackupRestoreBlockItem b in this)
                {
                    if (b.Flag == 0)
                    {
                        n += b.Size;
                    }
                }
                return n;
            }
        }

        /// <summary>
        /// フェイズ中の割り合いからブロックデバイス情報を取り出す
        /// </summary>
        /// <param name="nProgress">進捗（％）</param>
        /// <param name="bAll"></param>
        /// <returns></returns>
        public BackupRestoreBlockItem GetBrbi(Int32 nProgress, bool bAll)
        {
            // The target sector count comes from integer division. Example: sizes 10 (flag 0), 20
            // (flag 1) and 30 (flag 0), with bAll false and nProgress 50, give UsedSectorSize 40
            // and a target of 20. The loop sums 10, skips the flagged block, reaches 40 at the
            // third block and returns it. At 0% the first counted block is returned.
            int nProgressPart = (bAll ? SectorSize : UsedSectorSize) * nProgress / 100;

            int nSum = 0;
            foreach (BackupRestoreBlockItem brbi in this)
            {//加算値が規定値を超えたら終わる
                if (bAll || brbi.Flag == 0)
                {
                    nSum += brbi.Size;
                    if (nProgressPart <= nSum)
                    {
                        return brbi;
                    }
                }
            }
            // This is reached when the target exceeds the running sum, as with progress above 100.
            // An empty list gives null.
            if (Count > 0)
            {
                return this.Last();
            }
            return null;
        }
    }
}

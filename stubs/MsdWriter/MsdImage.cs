// Stand-in for the A-VX system that makes disks: builds MSD images in the layout written at the
// top of DorreRex/src/Volume.cs (volume label, file directory, extents, E1S5R2 addresses,
// index and library blocks, SYS@FSDF).
using System;
using System.Collections.Generic;
using System.IO;
using DorreRex;

namespace MsdWriter
{
    /// <summary>One volume image in memory.</summary>
    public class MsdImage
    {
        public const int DirectoryStart = 1;
        public const int DirectorySlots = 32;
        public readonly byte[] Image;
        int m_nextSector = DirectoryStart + DirectorySlots;

        public MsdImage(string volumeName, int cylinders, int tracks, int sectors, int sectorLength)
        {
            Image = new byte[(long)cylinders * tracks * sectors * sectorLength];
            Text(0, 4, "VOL1");
            Text(4, 12, volumeName);
            Number(16, 2, cylinders);
            Number(18, 2, tracks);
            Number(20, 2, sectors);
            Number(22, 2, sectorLength);
            Number(24, 4, DirectoryStart);
            Number(28, 4, DirectorySlots);
        }

        MsdImage(byte[] image)
        {
            Image = image;
        }

        public static MsdImage Load(string path)
        {
            return new MsdImage(File.ReadAllBytes(path));
        }

        /// <summary>Writes the bytes over the file in place, so an open reader sees the change.</summary>
        public void Save(string path)
        {
            using (var fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write, FileShare.ReadWrite))
            {
                fs.Write(Image, 0, Image.Length);
            }
        }

        public int SectorTotal { get { return Image.Length / 256; } }

        public void Bytes(long pos, byte[] b) { Array.Copy(b, 0, Image, pos, b.Length); }

        public void Number(long pos, int len, long value)
        {
            for (int i = len - 1; i >= 0; i--, value >>= 8) Image[pos + i] = (byte)value;
        }

        /// <summary>EBCDIC text (kanji allowed), blank padded or cut to len.</summary>
        public void Text(long pos, int len, string s)
        {
            Bytes(pos, Field(s, len));
        }

        public static byte[] Field(string s, int len)
        {
            byte[] b = Ebcdic.EncEbcdicJ.GetBytes(s);
            byte[] f = new byte[len];
            for (int i = 0; i < len; i++) f[i] = i < b.Length ? b[i] : (byte)0x40;
            return f;
        }

        public int Allocate(int sectors)
        {
            int start = m_nextSector;
            m_nextSector += sectors;
            if (m_nextSector > SectorTotal) throw new InvalidOperationException("volume full");
            return start;
        }

        /// <summary>Adds a directory entry with one extent per element of extentSectors.</summary>
        public FileEntry AddFile(string name, string suffix, char organization, byte fileType, int recordLength, int blockLength, params int[] extentSectors)
        {
            long slot = -1;
            for (int i = 0; i < DirectorySlots && slot < 0; i++)
            {
                long p = (DirectoryStart + i) * 256L;
                if (Image[p + 6] == 0) slot = p;
            }
            var e = new FileEntry(this, slot);
            Text(slot + 6, 21, "  " + name.PadRight(17) + suffix);
            Text(slot + 27, 1, "P");
            Text(slot + 28, 1, organization.ToString());
            Image[slot + 29] = fileType;
            Number(slot + 30, 4, recordLength);
            Number(slot + 34, 4, blockLength);
            Text(slot + 46, 6, "261201");
            Text(slot + 52, 6, "991231");
            Text(slot + 58, 6, "261201");
            Text(slot + 64, 6, "261210");
            for (int i = 0; i < FileDirectory.ExtentCount; i++)
            {
                if (i < extentSectors.Length)
                {
                    Number(slot + 70 + i * 8, 4, Allocate(extentSectors[i]));
                    Number(slot + 74 + i * 8, 4, extentSectors[i]);
                }
                else
                {
                    Number(slot + 70 + i * 8, 4, 0xFFFFFFFF);
                }
            }
            return e;
        }

        public FileEntry Find(string name, string suffix = "")
        {
            for (int i = 0; i < DirectorySlots; i++)
            {
                long p = (DirectoryStart + i) * 256L;
                if (Image[p] != 0xFF && Ebcdic.EncEbcdicE.GetString(Image, (int)p + 6, 21) == "  " + name.PadRight(17) + suffix.PadRight(2))
                    return new FileEntry(this, p);
            }
            return null;
        }

        /// <summary>
        /// Writes SYS@FSDF: the free areas of the volume (the given freed extents, then the
        /// unallocated rest), as pairs of start sector and sector count.
        /// </summary>
        public void WriteFreeSpaceMap(params int[] freed)
        {
            var fsdf = Find("SYS@FSDF") ?? AddFile("SYS@FSDF", "", 'S', 0x0F, 8, 256, 1);
            var areas = new List<int>(freed) { m_nextSector, SectorTotal - m_nextSector };
            var map = new List<byte>();
            for (int i = 0; i < areas.Count; i += 2)
            {
                int start = areas[i], size = areas[i + 1];
                map.AddRange(new byte[] { (byte)((size >> 24) & 0x0F), (byte)(size >> 16), (byte)(size >> 8), (byte)size });
                map.AddRange(new byte[] { (byte)(start >> 24), (byte)(start >> 16), (byte)(start >> 8), (byte)start });
            }
            map.AddRange(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF });
            fsdf.Write(0, map.ToArray());
            fsdf.Length = map.Count;
            fsdf.RecordCount = map.Count / 8;
        }
    }

    /// <summary>A directory entry and the file it describes.</summary>
    public class FileEntry
    {
        readonly MsdImage m_img;
        public readonly long Slot;

        public FileEntry(MsdImage img, long slot)
        {
            m_img = img;
            Slot = slot;
        }

        long Get(int off, int len) { return Ebcdic.GetLong(m_img.Image, (int)(Slot + off), len); }

        public int RecordLength { get { return (int)Get(30, 4); } }
        public int BlockLength { get { return (int)Get(34, 4); } }
        public long RecordCount { get { return Get(38, 4); } set { m_img.Number(Slot + 38, 4, value); } }
        public long Length { get { return Get(42, 4); } set { m_img.Number(Slot + 42, 4, value); } }
        public bool Deleted { set { m_img.Image[Slot] = value ? (byte)0xFF : (byte)0; } }

        public long ExtentStart(int i) { return Get(70 + i * 8, 4) * 256; }
        public long ExtentSize(int i) { return Get(74 + i * 8, 4) * 256; }

        /// <summary>Image position of a byte offset of the file (extents joined in order).</summary>
        public long Position(long offset)
        {
            for (int i = 0; i < FileDirectory.ExtentCount && Get(70 + i * 8, 4) != 0xFFFFFFFF; i++)
            {
                if (offset < ExtentSize(i)) return ExtentStart(i) + offset;
                offset -= ExtentSize(i);
            }
            throw new ArgumentOutOfRangeException("offset");
        }

        /// <summary>E1S5R2 value of a record: extent, block in the extent, record in the block.</summary>
        public uint Address(int extent, int block, int record)
        {
            return (uint)((extent << 28) | (block << 8) | record);
        }

        /// <summary>Image position of an E1S5R2 value.</summary>
        public long Position(uint e1s5r2)
        {
            return ExtentStart((int)(e1s5r2 >> 28)) + ((e1s5r2 >> 8) & 0xFFFFF) * BlockLength + (e1s5r2 & 0xFF) * RecordLength;
        }

        public void Write(long offset, byte[] data)
        {
            for (int i = 0; i < data.Length; i++) m_img.Image[Position(offset + i)] = data[i];
        }

        public void Write(uint e1s5r2, byte[] data) { m_img.Bytes(Position(e1s5r2), data); }

        public void Index(int keyLength, int indexBlockLength, bool duplicate = false)
        {
            m_img.Number(Slot + 110, 2, keyLength);
            m_img.Number(Slot + 112, 2, indexBlockLength);
            m_img.Number(Slot + 114, 4, 0);   // the top index block is the file's first block
            m_img.Image[Slot + 118] = duplicate ? (byte)0xFF : (byte)0;
        }

        public void KeyDefinition(int i, int position, int length)
        {
            m_img.Number(Slot + 120 + i * 4, 2, position);
            m_img.Number(Slot + 122 + i * 4, 2, length);
        }

        public void DataFile(string name, string volume)
        {
            m_img.Text(Slot + 136, 21, "  " + name);
            m_img.Text(Slot + 157, 6, volume);
        }

        /// <summary>Key file table of an "I0" file: key files by name, the rest empty.</summary>
        public void KeyFileTable(string volume, params string[] keyFileIds)
        {
            for (int i = 0; i < 4; i++)
            {
                long p = Slot + 128 + i * 28;
                if (i < keyFileIds.Length)
                {
                    m_img.Text(p, 21, keyFileIds[i]);
                    m_img.Text(p + 21, 6, volume);
                    m_img.Image[p + 27] = 0x80;
                }
                else
                {
                    for (int j = 0; j < 28; j++) m_img.Image[p + j] = 0xFF;
                }
            }
        }

        /// <summary>
        /// Writes the index of sorted keys in blocks 0.. of the first extent: one lowest-level
        /// block if all entries fit, else an upper block 0 over lowest-level blocks 1... Returns
        /// the number of blocks used.
        /// </summary>
        public int WriteIndex(List<KeyValuePair<byte[], uint>> entries)
        {
            int keyLength = (int)Get(110, 2), blockLength = (int)Get(112, 2);
            int perBlock = (blockLength - 9) / (keyLength + 4);
            int leaves = Math.Max(1, (entries.Count + perBlock - 1) / perBlock);
            int first = leaves == 1 ? 0 : 1;
            var upper = new List<KeyValuePair<byte[], uint>>();
            for (int n = 0; n < leaves; n++)
            {
                var part = entries.GetRange(n * perBlock, Math.Min(perBlock, entries.Count - n * perBlock));
                uint prev = n == 0 ? 0xFFFFFFFF : Address(0, first + n - 1, 0);
                uint next = n == leaves - 1 ? 0xFFFFFFFF : Address(0, first + n + 1, 0);
                WriteIndexBlock(first + n, 0x80, prev, next, part);
                if (part.Count > 0) upper.Add(new KeyValuePair<byte[], uint>(part[0].Key, Address(0, first + n, 0)));
            }
            if (leaves > 1) WriteIndexBlock(0, 0x00, 0xFFFFFFFF, 0xFFFFFFFF, upper);
            return first + leaves;
        }

        void WriteIndexBlock(int block, byte level, uint prev, uint next, List<KeyValuePair<byte[], uint>> entries)
        {
            int blockLength = (int)Get(112, 2);
            var b = new byte[blockLength];
            for (int i = 0; i < b.Length; i++) b[i] = 0xFF;
            b[0] = level;
            Put(b, 1, prev);
            Put(b, 5, next);
            int off = 9;
            foreach (var kv in entries)
            {
                Array.Copy(kv.Key, 0, b, off, kv.Key.Length);
                Put(b, off + kv.Key.Length, kv.Value);
                off += kv.Key.Length + 4;
            }
            m_img.Bytes(ExtentStart(0) + (long)block * blockLength, b);
        }

        public static void Put(byte[] b, int off, uint v)
        {
            b[off] = (byte)(v >> 24); b[off + 1] = (byte)(v >> 16); b[off + 2] = (byte)(v >> 8); b[off + 3] = (byte)v;
        }
    }
}

/*
 * Parses a table of fixed 8-byte extent descriptors into FileBlockItem records and keeps them in
 * FileBlockItems, sorted by starting sector address. GetDataBlocks then walks that sorted order to
 * build a second list that marks the gaps between used extents and flags the used extents
 * themselves. SectorCount and ToString(flag) total the Size fields of whichever list they are
 * called on.
 */
using System.Collections.Generic;
using System.Text;

namespace DorreRex {
    // ファイル記述子ブロックエントリー情報
    public class FileBlockItem {
        // =80:データブロック ≠80データブロックのリンク
        public int Flag;
        // データブロックのセクター数
        public int Size;
        // データブロック先頭のセクターアドレス
        public int Address;

        /// <summary>
        /// Decodes one 8-byte entry starting at offset: byte 0 carries the flag in its high nibble
        /// and size bits in its low nibble, bytes 1-3 hold the rest of the size, and bytes 4-7 hold
        /// the address. With no buffer, all fields stay 0 so callers can fill them in.
        /// </summary>
        public FileBlockItem(byte[] buf = null, int offset = 0) {
            if (buf != null) {
                var data = buf[offset];
                if (data == 0xFF) {
                    Size = Address = 0;    // 末端
                } else {
                    // The low nibble of byte 0 becomes bits 24-27 of the sector count, so a first
                    // byte of 0x12 adds 0x2 << 24 = 33,554,432 to the three-byte value read by
                    // Ebcdic.GetLong.
                    Size = (int)Ebcdic.GetLong(buf, offset + 1, 3) + ((data & 0x0F) << 24);
                    Address = (int)Ebcdic.GetLong(buf, offset + 4, 4);
                }
                // This is set even for the 0xFF terminator, which therefore gets Flag 0xF0, the
                // value the list constructor skips.
                Flag = (data & 0xF0);
            }
        }

        public string ToString() {
            return string.Format("Flag:{0:X02} Address:{1:#,##0} Size:{2:#,##0}\r\n", Flag, Address, Size);
        }
    }

    // ファイルブロックの管理
    public class FileBlockItems : SortedList<long, FileBlockItem> {
        /// <summary>
        /// Reads the buffer 8 bytes per entry and keys each entry by Address, so the list is in
        /// ascending address order and two entries with the same address make Add throw.
        /// </summary>
        public FileBlockItems(byte[] fsdfbuf = null) {
            Clear();
            if (fsdfbuf != null) {
                for (int i = 0; i < fsdfbuf.Length; i += 8) {
                    var fi = new FileBlockItem(fsdfbuf, i);
                    if (fi.Flag != 0xF0) {
                        Add(fi.Address, fi);
                    }
                }
            }
        }

        // データブロック情報を取得する
        public FileBlockItems GetDataBlocks(int size) {
            // Gaps are added with Flag 0 and the source's Flag 0 entries are re-added with Flag
            // 0xFF, so the flags swap meaning. For example, entries (10,5) and (20,5) with size 40
            // give gaps (0,10), (15,5) and (25,15), plus used (10,5) and (20,5).
            var dataBlocks = new FileBlockItems();
            var nextAddress = 0;
            foreach (var fi in Values) {
                if (fi.Flag == 0) {
                    var gap = new FileBlockItem();
                    gap.Size = fi.Address - nextAddress;
                    if (gap.Size != 0) {
                        gap.Address = nextAddress;
                        gap.Flag = 0;
                        dataBlocks.Add(gap.Address, gap);
                    }
                    // 次のエントリー
                    nextAddress = fi.Address + fi.Size;
                }
            }
            {
                // 最終ブロック
                var gap = new FileBlockItem();
                // The tail gap runs from the end of the last Flag 0 entry up to the size argument;
                // a zero-length tail is not added.
                gap.Size = size - nextAddress;
                if (gap.Size != 0) {
                    gap.Address = nextAddress;
                    gap.Flag = 0;
                    dataBlocks.Add(gap.Address, gap);
                }
                // 空の記述子を追加する
                foreach (var fi in Values) {
                    // The flag test runs on this list's own entries, not on the gap list being
                    // built.
                    if (fi.Flag == 0) {
                        var used = new FileBlockItem();
                        used.Size = fi.Size;
                        used.Address = fi.Address;
                        used.Flag = 0xFF;
                        dataBlocks.Add(used.Address, used);
                    }
                }
                return dataBlocks;
            }
        }

        /// <summary>
        /// Sums Size over every entry regardless of Flag.
        /// </summary>
        public int SectorCount {
            get {
                var total = 0;
                foreach (var fi in Values) {
                    total += fi.Size;
                }
                return total;
            }
        }

        // フラグが指定したデータを出力する
        public string ToString(int flag = -1) {
            var sbuf = new StringBuilder();
            long total = 0;
            foreach (var fi in Values) {
                sbuf.Append(fi.ToString());
                // Every entry is printed, but only entries whose Flag matches count toward the
                // total; -1 counts all of them.
                if (flag == -1 || fi.Flag == flag) {
                    total += fi.Size;
                }
            }
            sbuf.AppendFormat("Total:{0:#,##0}\r\n", total);
            return sbuf.ToString();
        }

    }
}

// Stand-in for the A-VX system that makes disks: writes a sample registration of two volume
// images (fenvinix000, VOL001) holding one file of each kind that the viewer reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using DorreRex;

namespace MsdWriter
{
    public static class SampleDisk
    {
        public const string Registration = "SAMPLE";
        public const string SystemVolume = "fenvinix000";
        public const string DataVolume = "VOL001";

        /// <summary>A column of the sample table: name, Japanese name, type, widths.</summary>
        public class Column
        {
            public string Name, JName;
            public char Type;
            public int Width1, Width2, Position;
            public int Bytes
            {
                get
                {
                    switch (Type)
                    {
                        case 'J': return Width1 * 2;
                        case 'P': return (Width1 + Width2) / 2 + 1;
                        case 'N': case 'S': return Width1 + Width2;
                        default: return Width1;
                    }
                }
            }
        }

        public static readonly Column[] Columns = MakeColumns(
            "CUSTNO", "顧客番号", 'C', 6, 0,
            "CUSTNAME", "顧客名", 'J', 8, 0,
            "SALES", "売上金額", 'S', 7, 2,
            "QTY", "数量", 'P', 5, 0,
            "AREA", "地区", 'N', 2, 0,
            "MEMO", "備考", 'C', 4, 0);

        /// <summary>Rows of the sample table in the order they stand in the data file.</summary>
        public static readonly object[][] Rows =
        {
            new object[] { "C00005", "北海道商事", -1234.5m, 12, 1, "A" },
            new object[] { "C00001", "東京物産", 98765.43m, 3, 13, "B" },
            new object[] { "C00007", "大阪工業", 0m, 0, 27, "" },
            new object[] { "C00003", "名古屋販売", 500m, 125, 23, "C" },
            new object[] { "C00002", "福岡電機", -0.01m, 7, 40, "D" },
            new object[] { "C00006", "仙台食品", 1000000m, 99999, 4, "E" },
            new object[] { "C00004", "広島運輸", 42.42m, 1, 34, "F" },
        };

        public const string SpoolTitle = "売上一覧表";

        static Column[] MakeColumns(params object[] v)
        {
            var cols = new List<Column>();
            int pos = 1;
            for (int i = 0; i < v.Length; i += 5)
            {
                var c = new Column { Name = (string)v[i], JName = (string)v[i + 1], Type = (char)v[i + 2], Width1 = (int)v[i + 3], Width2 = (int)v[i + 4], Position = pos };
                pos += c.Bytes;
                cols.Add(c);
            }
            return cols.ToArray();
        }

        public static int RecordLength { get { var c = Columns[Columns.Length - 1]; return c.Position - 1 + c.Bytes; } }

        /// <summary>Writes both images into the folder.</summary>
        public static void Write(string folder)
        {
            Directory.CreateDirectory(folder);

            var sys = new MsdImage(SystemVolume, 40, 2, 16, 512);
            sys.AddFile("SYS@FSDF", "", 'S', 0x0F, 8, 256, 1);
            WriteSpoolDirectory(sys);
            var log = sys.AddFile("JOBLOG", "", 'R', 0x10, 256, 1024, 16);
            AppendJobLog(log, 5);
            WriteLibrary(sys, "SRCLIB", 0x01,
                new Member("PROG01", "CBL", "売上集計プログラム",
                    "000100 IDENTIFICATION DIVISION.",
                    "000200 PROGRAM-ID. PROG01.",
                    "000300 DATA DIVISION.",
                    "000400 WORKING-STORAGE SECTION.",
                    "000500 COPY CPYMEM.",
                    "000600 PROCEDURE DIVISION.",
                    "000700     DISPLAY \"売上集計\".",
                    "000800     STOP RUN."),
                new Member("TEXT01", "TXT", "説明", "ソースユニットの説明", "SECOND LINE"));
            WriteLibrary(sys, "CPYLIB", 0x01,
                new Member("CPYMEM", "CBL", "作業領域",
                    "000100 01  WK-AREA.",
                    "000200     05  WK-NAME      PIC X(10)."));
            WriteLibrary(sys, "PRMLIB", 0x05,
                new Member("PARM01", "PRM", "パラメータ", "PARAM=1\tEND", "漢字のパラメータ"));
            WriteLibrary(sys, "JOBLIB", 0x06,
                new Member("JOB001", "JS", "日次処理", "//JOB001 JOB", "//STEP1 EXEC PROG01", "//END"));
            WritePartitioned(sys);
            var old = sys.AddFile("OLDFILE", "", 'S', 0x00, 80, 240, 2);
            old.Deleted = true;
            sys.WriteFreeSpaceMap((int)(old.ExtentStart(0) / 256), 2);
            sys.Save(Path.Combine(folder, SystemVolume));

            var data = new MsdImage(DataVolume, 40, 2, 16, 512);
            data.AddFile("SYS@FSDF", "", 'S', 0x0F, 8, 256, 1);
            WriteDictionary(data);
            WriteTable(data);
            WriteSequential(data);
            WriteSpool(data, "SPL0001", SpoolLines());
            WriteSpool(data, "SPL0002", new[] { "SECOND SPOOL", "", "", "END" });
            data.WriteFreeSpaceMap();
            data.Save(Path.Combine(folder, DataVolume));
        }

        /// <summary>The registration lines of Settings.FenvinixNames for the folder.</summary>
        public static string FenvinixNames(string folder)
        {
            return string.Format("FenvinixName.00000\t{0}\t{1}\tuser\tpassword\t{2}\r\n" +
                                 "FenvinixName.00001\t{0}\t{1}\tuser\tpassword\t{3}\r\n",
                                 Registration, folder, SystemVolume, DataVolume);
        }

        // ---- libraries (L) ----------------------------------------------------------------

        public class Member
        {
            public string Name, Type, Title;
            public string[] Lines;
            public Member(string name, string type, string title, params string[] lines)
            {
                Name = name; Type = type; Title = title; Lines = lines;
            }

            /// <summary>Header (248 bytes) and lines (length byte counting itself, then the text).</summary>
            public byte[] Data()
            {
                var d = new List<byte>(new byte[248]);
                Action<int, int, string> text = (off, len, s) => { var f = MsdImage.Field(s, len); for (int i = 0; i < len; i++) d[off + i] = f[i]; };
                text(0, 6, Name);
                text(9, 4, " 001");
                text(14, 4, Type);
                text(18, 6, "261201");
                text(25, 6, "261210");
                text(81, 30, Title);
                d[240] = (byte)(Lines.Length >> 8); d[241] = (byte)Lines.Length;
                foreach (string line in Lines)
                {
                    byte[] b = Ebcdic.EncEbcdicJ.GetBytes(line);
                    d.Add((byte)(b.Length + 1));
                    d.AddRange(b);
                }
                d.Add(0);
                int blocks = (d.Count + 247) / 248;
                d[246] = (byte)(blocks >> 8); d[247] = (byte)blocks;
                while (d.Count % 248 != 0) d.Add(0);
                return d.ToArray();
            }
        }

        static void WriteLibrary(MsdImage img, string name, byte fileType, params Member[] members)
        {
            var datas = Array.ConvertAll(members, m => m.Data());
            int blocks = 1;
            foreach (var d in datas) blocks += d.Length / 248;
            var f = img.AddFile(name, "", 'L', fileType, 256, 256, blocks);
            f.Index(6, 256);
            var entries = new List<KeyValuePair<byte[], uint>>();
            int block = 1;
            for (int m = 0; m < members.Length; m++)
            {
                entries.Add(new KeyValuePair<byte[], uint>(MsdImage.Field(members[m].Name, 6), f.Address(0, block, 0)));
                int n = datas[m].Length / 248;
                for (int i = 0; i < n; i++, block++)
                {
                    var b = new byte[256];
                    FileEntry.Put(b, 0, i == n - 1 ? 0xFFFFFFFF : f.Address(0, block + 1, 0));
                    FileEntry.Put(b, 4, f.Address(0, block, 0));
                    Array.Copy(datas[m], i * 248, b, 8, 248);
                    f.Write(f.Address(0, block, 0), b);
                }
            }
            entries.Sort((a, b) => Compare(a.Key, b.Key));
            f.WriteIndex(entries);
            f.RecordCount = members.Length;
            f.Length = blocks * 256;
        }

        static int Compare(byte[] a, byte[] b)
        {
            for (int i = 0; i < Math.Min(a.Length, b.Length); i++)
                if (a[i] != b[i]) return a[i].CompareTo(b[i]);
            return a.Length.CompareTo(b.Length);
        }

        // ---- partitioned file (P) ------------------------------------------------------

        static void WritePartitioned(MsdImage img)
        {
            var f = img.AddFile("PARTLIB", "", 'P', 0x03, 256, 256, 4);
            f.Index(8, 256);
            var m1 = MsdImage.Field(new StringBuilder().Insert(0, "MEMBER1 DATA ", 20).ToString(), 300);
            var m2 = new byte[100];
            for (int i = 0; i < m2.Length; i++) m2[i] = (byte)i;
            f.Write(256, m1);
            f.Write(768, m2);
            f.WriteIndex(new List<KeyValuePair<byte[], uint>>
            {
                new KeyValuePair<byte[], uint>(MsdImage.Field("MEMBER1", 8), f.Address(0, 1, 0)),
                new KeyValuePair<byte[], uint>(MsdImage.Field("MEMBER2", 8), f.Address(0, 3, 0)),
            });
            f.RecordCount = 2;
            f.Length = 768 + m2.Length;
        }

        // ---- job log (R) ----------------------------------------------------------------

        /// <summary>Adds records to the job log of an image file, in place.</summary>
        public static void AppendJobLog(string imagePath, int count)
        {
            var img = MsdImage.Load(imagePath);
            AppendJobLog(img.Find("JOBLOG"), count);
            img.Save(imagePath);
        }

        static void AppendJobLog(FileEntry log, int count)
        {
            for (int i = 0; i < count; i++)
            {
                long n = log.RecordCount;
                log.Write(n * log.RecordLength, JobLogRecord((int)n + 1, log.RecordLength));
                log.RecordCount = n + 1;
                log.Length = (n + 1) * log.RecordLength;
            }
        }

        public static byte[] JobLogRecord(int n, int length)
        {
            var r = new byte[length];
            var img = new Action<int, int, string>((off, len, s) => Array.Copy(MsdImage.Field(s, len), 0, r, off, len));
            Action<int, int, long> num = (off, len, v) => { for (int i = len - 1; i >= 0; i--, v >>= 8) r[off + i] = (byte)v; };
            string hms = string.Format("10{0:00}{1:00}", n, n * 7 % 60);
            img(0, 6, "");
            img(6, 2, "00");
            img(8, 2, "01");
            img(18, 12, "261213" + hms);
            img(30, 2, "02");
            num(32, 2, 5);
            img(34, 4, "R5.1");
            img(38, 6, "STN001");
            img(44, 3, "OPR");
            img(47, 2, "CB");
            img(52, 2, "PG");
            num(54, 2, n);
            num(56, 2, n);
            img(58, 6, hms);
            img(64, 6, string.Format("11{0:00}00", n));
            img(70, 6, "PGM" + n.ToString("000"));
            img(76, 6, DataVolume);
            img(82, 17, "PROGLIB");
            num(99, 4, 16 * n);
            num(103, 2, 4);
            num(105, 1, 3);
            img(106, 1, "B");
            r[107] = 0xA0;
            r[108] = 0x50;
            r[114] = 1;
            r[115] = 2;
            img(116, 8, "00000000");
            img(124, 8, "00000001");
            img(132, 2, "00");
            r[134] = 1;
            r[135] = 0;
            r[136] = 1;
            r[137] = 0x99;
            img(138, 6, "JSPM01");
            img(144, 6, SystemVolume);
            img(150, 17, "JOBLIB");
            return r;
        }

        // ---- data dictionary (DDF) and its table --------------------------------------

        static byte[] DdfRecord(string key, params object[] fields)
        {
            var r = MsdImage.Field(key, 128);
            for (int i = 0; i < fields.Length; i += 3)
            {
                int off = (int)fields[i], len = (int)fields[i + 1];
                var b = fields[i + 2] as byte[] ?? MsdImage.Field((string)fields[i + 2], len);
                Array.Copy(b, 0, r, off, len);
            }
            return r;
        }

        static void WriteDictionary(MsdImage img)
        {
            const string table = "CUSTOMER", rec = "CUSTREC";
            var records = new List<byte[]>();
            records.Add(DdfRecord("A", 84, 17, table, 101, 17, ""));
            records.Add(DdfRecord("T" + table.PadRight(22), 26, 1, new byte[] { 0xC2 }, 31, 18, "顧客マスタ", 101, 10, rec, 111, 17, ""));
            records.Add(DdfRecord("R" + rec.PadRight(22), 35, 17, "CUSTMAST", 61, 4, RecordLength.ToString("0000")));
            records.Add(DdfRecord("S" + rec.PadRight(20) + "0 ", 118, 10, Columns[0].Name));
            for (int i = 0; i < Columns.Length; i++)
            {
                var c = Columns[i];
                records.Add(DdfRecord("U" + rec.PadRight(10) + c.Name.PadRight(10) + "0 ",
                    26, 4, c.Position.ToString("0000"), 30, 1, c.Type.ToString(),
                    31, 2, c.Width1.ToString("00"), 33, 2, c.Width2 > 0 ? c.Width2.ToString("00") : "",
                    47, 18, c.JName, 118, 10, i + 1 < Columns.Length ? Columns[i + 1].Name : ""));
            }

            // 128-byte blocks: the index first (four entries a block), then one record a block
            int perLeaf = (128 - 9) / (23 + 4), leaves = (records.Count + perLeaf - 1) / perLeaf;
            int indexBlocks = leaves == 1 ? 1 : leaves + 1;
            var f = img.AddFile("DDFSAMP", "", 'I', 0x0B, 128, 128, (indexBlocks + records.Count + 1) / 2);
            f.Index(23, 128);
            f.KeyDefinition(0, 1, 23);
            var entries = new List<KeyValuePair<byte[], uint>>();
            for (int i = 0; i < records.Count; i++)
            {
                uint a = f.Address(0, indexBlocks + i, 0);
                f.Write(a, records[i]);
                var key = new byte[23];
                Array.Copy(records[i], key, 23);
                entries.Add(new KeyValuePair<byte[], uint>(key, a));
            }
            entries.Sort((a, b) => Compare(a.Key, b.Key));
            f.WriteIndex(entries);
            f.RecordCount = records.Count;
            f.Length = (indexBlocks + records.Count) * 128;
        }

        /// <summary>One row of the sample table as the data file holds it.</summary>
        public static byte[] TableRecord(object[] row)
        {
            var r = new byte[RecordLength];
            for (int i = 0; i < Columns.Length; i++)
            {
                var c = Columns[i];
                byte[] b;
                switch (c.Type)
                {
                    case 'J': b = MsdImage.Field((string)row[i], c.Bytes); break;
                    case 'S': case 'N': b = Zoned(Convert.ToDecimal(row[i]), c.Width1 + c.Width2, c.Width2); break;
                    case 'P': b = Packed(Convert.ToDecimal(row[i]), c.Width1 + c.Width2, c.Width2); break;
                    default: b = MsdImage.Field((string)row[i], c.Bytes); break;
                }
                Array.Copy(b, 0, r, c.Position - 1, b.Length);
            }
            return r;
        }

        static string Digits(decimal v, int digits, int decimals)
        {
            decimal a = Math.Abs(v);
            for (int i = 0; i < decimals; i++) a *= 10;
            return ((long)a).ToString().PadLeft(digits, '0');
        }

        /// <summary>Zoned decimal: F-zone digits, the sign in the zone of the last one (C or D).</summary>
        public static byte[] Zoned(decimal v, int digits, int decimals)
        {
            string s = Digits(v, digits, decimals);
            var b = new byte[digits];
            for (int i = 0; i < digits; i++) b[i] = (byte)(0xF0 | (s[i] - '0'));
            b[digits - 1] = (byte)((v < 0 ? 0xD0 : 0xC0) | (s[digits - 1] - '0'));
            return b;
        }

        /// <summary>Packed decimal: two digits a byte, the sign (C or D) in the last half byte.</summary>
        public static byte[] Packed(decimal v, int digits, int decimals)
        {
            int bytes = digits / 2 + 1;
            string s = Digits(v, bytes * 2 - 1, decimals) + (v < 0 ? "D" : "C");
            var b = new byte[bytes];
            for (int i = 0; i < bytes; i++) b[i] = Convert.ToByte(s.Substring(i * 2, 2), 16);
            return b;
        }

        static void WriteTable(MsdImage img)
        {
            // the data part: relative, two extents (one block, then two)
            var data = img.AddFile("CUSTMAST", "", 'R', 0x0A, RecordLength, 5 * RecordLength, 1, 2);
            int perBlock = 5;
            var keys = new List<KeyValuePair<byte[], uint>>();
            for (int n = 0; n < Rows.Length; n++)
            {
                int ext = n < perBlock ? 0 : 1, k = n < perBlock ? n : n - perBlock;
                uint a = data.Address(ext, k / perBlock, k % perBlock);
                data.Write(a, TableRecord(Rows[n]));
                keys.Add(new KeyValuePair<byte[], uint>(MsdImage.Field((string)Rows[n][0], 6), a));
            }
            data.RecordCount = Rows.Length;
            data.Length = Rows.Length * RecordLength;

            var i0 = img.AddFile("CUSTMAST", "I0", 'I', 0x0A, 28, 256, 1);
            i0.KeyFileTable(DataVolume, "  CUSTMAST         I1");

            var i1 = img.AddFile("CUSTMAST", "I1", 'I', 0x0A, 10, 256, 1);
            i1.Index(6, 256);
            i1.KeyDefinition(0, 1, 6);
            i1.DataFile("CUSTMAST", DataVolume);
            keys.Sort((a, b) => Compare(a.Key, b.Key));
            i1.WriteIndex(keys);
            i1.RecordCount = keys.Count;
            i1.Length = 256;
        }

        // ---- sequential data, spool files and the spool directory ---------------------

        static void WriteSequential(MsdImage img)
        {
            var f = img.AddFile("SEQDATA", "", 'S', 0x00, 80, 240, 2);
            for (int i = 0; i < 5; i++)
                f.Write(i * 80, MsdImage.Field(string.Format("RECORD {0:000} 順編成のデータ", i + 1), 80));
            f.RecordCount = 5;
            f.Length = 400;
        }

        /// <summary>The lines of the sample spool: a kanji title, a ruled line, a set column and data.</summary>
        static byte[][] SpoolLines()
        {
            var lines = new List<byte[]>();
            lines.Add(Ebcdic.EncEbcdicJ.GetBytes("    " + SpoolTitle + "    PAGE 1"));
            // ruled line: JIS row 0x2C, columns 0x24 up (the 76 characters of the ruled-line settings)
            var rule = new List<byte>();
            for (int i = 0; i < 10; i++) { rule.Add(0x0E); rule.Add(Ebcdic.EncEbcdicE.GetBytes(((char)(0x24 + (i % 2))).ToString())[0]); }
            lines.Add(rule.ToArray());
            foreach (var row in Rows)
            {
                var b = new List<byte>(Ebcdic.EncEbcdicJ.GetBytes((string)row[0]));
                // 0x27, prefix 'P' (0x50) and column '@'+19 set the next character to column 20
                b.AddRange(new byte[] { 0x27, 0xD7, 0xE2 });
                b.AddRange(Ebcdic.EncEbcdicJ.GetBytes((string)row[1]));
                lines.Add(b.ToArray());
            }
            lines.Add(new byte[0]);
            lines.Add(new byte[0]);
            lines.Add(Ebcdic.EncEbcdicJ.GetBytes("END OF REPORT"));
            return lines.ToArray();
        }

        static void WriteSpool(MsdImage img, string name, string[] lines)
        {
            WriteSpool(img, name, Array.ConvertAll(lines, l => Ebcdic.EncEbcdicJ.GetBytes(l)));
        }

        static void WriteSpool(MsdImage img, string name, byte[][] lines)
        {
            var s = new List<byte>(MsdImage.Field("SP", 512));
            foreach (var l in lines)
            {
                // records hold at most 100 bytes; a longer line continues (type 128)
                for (int i = 0; i == 0 || i < l.Length; i += 100)
                {
                    int n = Math.Min(100, l.Length - i);
                    s.Add((byte)n);
                    s.Add((byte)(i + n < l.Length ? 128 : 0));
                    s.Add(0);
                    for (int j = 0; j < n; j++) s.Add(l[i + j]);
                }
            }
            s.AddRange(new byte[] { 0, 0xFF, 0xFF });
            var f = img.AddFile(name, "", 'S', 0x04, 256, 256, (s.Count + 255) / 256);
            f.Write(0, s.ToArray());
            f.RecordCount = lines.Length;
            f.Length = s.Count;
        }

        /// <summary>SYS@SPDIR: records at 0x100, 0x80 apart, ended by a record whose second byte is 0xFF.</summary>
        static void WriteSpoolDirectory(MsdImage img)
        {
            var d = new byte[0x100 + 3 * 0x80];
            Action<int, int, int, string> put = (rec, off, len, s) => Array.Copy(MsdImage.Field(s, len), 0, d, 0x100 + rec * 0x80 + off, len);
            string[][] items = { new[] { "JOB001", "SPL0001", SpoolTitle, "2", "261212" }, new[] { "JOB002", "SPL0002", "二番目", "1", "261213" } };
            for (int i = 0; i < items.Length; i++)
            {
                put(i, 2, 6, items[i][0]);
                put(i, 10, 10, items[i][1]);
                put(i, 29, 6, DataVolume);
                put(i, 38, 6, items[i][0]);
                put(i, 44, 6, items[i][4]);
                put(i, 72, 6, items[i][3]);
                put(i, 82, 16, items[i][2]);
            }
            d[0x100 + 0x80] = 0xFF;          // the second output has been removed
            d[0x100 + 2 * 0x80 + 1] = 0xFF;  // end
            var f = img.AddFile("SYS@SPDIR", "", 'S', 0x0F, 128, 256, (d.Length + 255) / 256);
            f.Write(0, d);
            f.RecordCount = items.Length;
            f.Length = d.Length;
        }
    }
}

/*
 * Tests the field decoders and the registration list on their own. UDRecord columns decode EBCDIC
 * text, kana, kanji, zoned numbers and packed numbers from a byte buffer. Settings parses and
 * rewrites the tab-separated FenvinixNames text. The registration tests first replace the static
 * Ebcdic.ThisSettings, so values left by other tests do not reach the parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorreRex;
using MsdWriter;
using Xunit;

namespace Tests
{
    public class EbcdicTests
    {
        [Fact]
        public void AlphanumericKanaAndKanjiColumnsDecode()
        {
            // "AB1ｱ" in EBCDIC, then 漢字 (JIS 3441 3B7A: row bytes 17 and 1E, point bytes C1 'A' and B9 'z')
            var buf = new byte[] { 0xC1, 0xC2, 0xF1, 0x81, 0x17, 0xC1, 0x1E, 0xB9 };
            // Position is 1-based: the C column reads bytes 0 to 3, and the J column at Position 5
            // starts at index 4, which the last assert confirms by comparing from buf.Skip(4).
            var c = new UDRecord("U") { Type = 'C', Position = 1, Width1 = 4 };
            var j = new UDRecord("U") { Type = 'J', Position = 5, Width1 = 2 };
            Assert.Equal("\"AB1ｱ\"", c.GetString(buf, 0));
            Assert.Equal("\"漢字\"", j.GetString(buf, 0));
            Assert.Equal(buf.Skip(4).ToArray(), Ebcdic.EncEbcdicJ.GetBytes("漢字"));
        }

        [Fact]
        public void ZonedAndPackedNumbersKeepSignAndDecimals()
        {
            // Width1 integer digits plus Width2 decimals make five zoned bytes; with the D zone on
            // the last byte the result is -012.34, with the C zone it is 12.34.
            var zoned = new UDRecord("U") { Type = 'S', Position = 1, Width1 = 3, Width2 = 2 };
            // Four digits and a sign nibble fill three packed bytes: 00 12 3D reads as -0123 and
            // 00 12 3C as 123.
            var packed = new UDRecord("U") { Type = 'P', Position = 1, Width1 = 4, Width2 = 0 };
            Assert.Equal("-012.34", zoned.GetString(new byte[] { 0xF0, 0xF1, 0xF2, 0xF3, 0xD4 }, 0));
            Assert.Equal(12.34, zoned.GetObject(new byte[] { 0xF0, 0xF1, 0xF2, 0xF3, 0xC4 }, 0, true, ""));
            Assert.Equal("-0123", packed.GetString(new byte[] { 0x00, 0x12, 0x3D }, 0));
            Assert.Equal(123, packed.GetObject(new byte[] { 0x00, 0x12, 0x3C }, 0, true, ""));
            // A field made only of EBCDIC blanks (0x40) yields null rather than zero.
            Assert.Null(zoned.GetObject(new byte[] { 0x40, 0x40, 0x40, 0x40, 0x40 }, 0, true, ""));
        }
    }

    public class RegistrationTests
    {
        [Fact]
        public void FenvinixNamesRoundTrip()
        {
            Ebcdic.ThisSettings = new Settings();
            // Consecutive lines that share the second field form one entry, so A gets IMG0 and
            // IMG1 and B gets IMG2.
            Ebcdic.ThisSettings.FenvinixNames =
                "FenvinixName.00000\tA\t/p1\tu\tpw\tIMG0\r\n" +
                "FenvinixName.00001\tA\t/p2\tu\tpw\tIMG1\r\n" +
                "FenvinixName.00002\tB\t/p3\tu\tpw\tIMG2\r\n";
            var ans = Ebcdic.ThisSettings.GetFenvinixNames();
            Assert.Equal(new[] { "A", "B" }, ans.Select(a => a.Name));
            Assert.Equal(new[] { "IMG0", "IMG1" }, ans[0].Select(m => m.ImageName));
            string text = Ebcdic.ThisSettings.FenvinixNames;
            // Writing the parsed list back must give the same text, numbering and CRLFs included.
            Ebcdic.ThisSettings.SetFenvinixNames(ans);
            Assert.Equal(text, Ebcdic.ThisSettings.FenvinixNames);
        }

        [Fact]
        public void OutOfSequenceLineEndsTheList()
        {
            Ebcdic.ThisSettings = new Settings();
            Ebcdic.ThisSettings.FenvinixNames =
                "FenvinixName.00000\tA\t/p1\tu\tpw\tIMG0\r\n" +
                "FenvinixName.00005\tB\t/p3\tu\tpw\tIMG2\r\n";
            // The number jumps from 00000 to 00005, so parsing stops after the first line and only
            // A is returned.
            Assert.Single(Ebcdic.ThisSettings.GetFenvinixNames());
        }

        [Fact]
        public void IsExistsOnlyWhenEveryImageIsReachable()
        {
            using (var s = new SampleImage())
            {
                Assert.True(s.Disk.IsExists);
                var missing = s.Disk.Clone();
                // The clone gets an extra image under a folder that does not exist, so it reports
                // false while the original stays true.
                missing.Add(new MsdName(missing, s.Folder + "-gone", "u", "pw", "VOL001"));
                Assert.False(missing.IsExists);
            }
        }
    }
}

/*
 * Checks the volume reader against a freshly written sample disk. Each test gets its own
 * SampleImage folder and a VolumeCollection opened on it in the constructor, since xUnit builds a
 * new class instance for every test. Dispose closes the volumes before the folder is deleted,
 * because open image files would keep the deletion from succeeding. The tests go from volume names
 * to file directories, then to records by extent address, then through the data dictionary to
 * table definitions and key walks, then to library members, and last to an image that cannot be
 * opened.
 */
using System;
using System.Linq;
using DorreRex;
using MsdWriter;
using Xunit;

namespace Tests
{
    public class ImageTests : IDisposable
    {
        readonly SampleImage m_s = new SampleImage();
        readonly VolumeCollection m_vols;

        public ImageTests() { m_vols = new VolumeCollection(m_s.Disk); }

        /// <summary>
        /// The order matters: the images must be released before the folder is removed, and
        /// SampleImage.Dispose swallows a failed delete.
        /// </summary>
        public void Dispose() { m_vols.CloseAll(); m_s.Dispose(); }

        [Fact]
        public void DirectoryReadsBackNamesKindsAndFlags()
        {
            Assert.Equal(new[] { "fenvinix000", "VOL001" }, m_vols.Keys);
            var vol = m_vols["fenvinix000"];
            Assert.Equal(40, vol.CylinderCount);
            var fds = vol.GetFileDirectories();
            // Directories come back in on-disk order with deleted entries included, yet
            // GetFileDirectory returns null for the deleted OLDFILE below.
            Assert.Equal(new[] { "SYS@FSDF", "SYS@SPDIR", "JOBLOG", "SRCLIB", "CPYLIB", "PRMLIB", "JOBLIB", "PARTLIB", "OLDFILE" },
                fds.Select(f => f.ID.FileName));
            Assert.Equal(new[] { "OLDFILE" }, fds.Where(f => f.IsDeleted).Select(f => f.ID.FileName));
            var log = Assert.IsType<FileDirectoryR>(fds[2]);
            Assert.Equal(FileDirectoryBase.EFileType.LOG, log.FileType);
            // The log length is five 256-byte units: 5 * 256 = 1280.
            Assert.Equal(5 * 256, log.Length);
            Assert.IsType<FileDirectoryL>(fds[3]);
            Assert.IsType<FileDirectoryP>(fds[7]);
            Assert.Null(vol.GetFileDirectory(new FullFileName("", "OLDFILE", "")));
            // The SU filter can return more than one entry; only SRCLIB must match among them.
            Assert.Single(vol.GetFileDirectories(FileDirectoryBase.EFileType.SU), f => f.ID.FileName == "SRCLIB");

            var data = m_vols["VOL001"];
            Assert.IsType<FileDirectoryI0>(data.GetFileDirectory(new FullFileName("", "CUSTMAST", "I0")));
            var key = Assert.IsType<FileDirectoryI>(data.GetFileDirectory(new FullFileName("", "CUSTMAST", "I1")));
            // The I1 key file names the volume that holds its data file.
            Assert.Equal("VOL001", key.DataFileVolumeName);
        }

        [Fact]
        public void RelativeRecordInSecondExtent()
        {
            // The unsuffixed CUSTMAST holds 15 allocated records; E1S5R2(1, 0, 1) must be valid
            // for it and (0, 1, 0) must not.
            var fd = (FileDirectoryR)m_vols["VOL001"].GetFileDirectory(new FullFileName("", "CUSTMAST", ""));
            Assert.Equal(15, fd.AllocatedRecordCount);
            var e = new E1S5R2(1, 0, 1);
            Assert.True(fd.IsValidE1S5R2(e));
            Assert.False(fd.IsValidE1S5R2(new E1S5R2(0, 1, 0)));
            var buf = new byte[fd.RecordLength];
            // Position is set on the volume stream shared by the directory before Read, which
            // fills buf and reports success; the bytes must equal sample row 6 encoded as a table
            // record.
            fd.Vol.Position = e.Position(fd);
            Assert.True(fd.Vol.Read(buf));
            Assert.Equal(SampleDisk.TableRecord(SampleDisk.Rows[6]), buf);
        }

        [Fact]
        public void DictionaryTableDefinitionAndKeys()
        {
            var dd = new DataDictionary(m_vols, "DDFSAMP");
            var ske = dd.Ddf.GetSortedKeyEntryList();
            // The A record leads to the first T record, and LoadRecordDefinition builds the
            // columns, data file and keys from it; ReadNextTrecord returning null shows that no
            // second table follows.
            byte[] bufT = ske.Read1stTrecord(dd.Ddf, ske.ReadArecord(dd.Ddf));
            var rd = new RecordDefinition();
            Assert.True(rd.LoadRecordDefinition(ske, m_vols, dd.Ddf, bufT));
            Assert.Equal("CUSTOMER", rd.TableName);
            Assert.Equal("顧客マスタ", rd.TableNameJ);
            // A ROW_NO column precedes the sample's own columns, and names are trimmed before
            // comparing.
            Assert.Equal(new[] { "ROW_NO" }.Concat(SampleDisk.Columns.Select(c => c.Name)), rd.Columns.Select(c => c.ColumnName.Trim()));
            Assert.Equal("CUSTMAST", rd.Data.ID.FileName);
            Assert.Equal("I1", Assert.Single(rd.Keys).ID.Suffix);
            Assert.Null(ske.ReadNextTrecord(dd.Ddf, bufT));
        }

        [Fact]
        public void KeyWalkDeliversRowsInKeyOrder()
        {
            var dd = new DataDictionary(m_vols, "DDFSAMP");
            var ske = dd.Ddf.GetSortedKeyEntryList();
            var rd = new RecordDefinition();
            rd.LoadRecordDefinition(ske, m_vols, dd.Ddf, ske.Read1stTrecord(dd.Ddf, ske.ReadArecord(dd.Ddf)));
            var keys = new System.Collections.Generic.List<string>();
            // The callback returns false, and the walk still visits every row, so the collected
            // keys equal the first sample column sorted.
            new RecordKey().LoadRecord(m_vols, rd, 0, 0, (v, r, k) => { keys.Add(k.KeyString); return false; });
            Assert.Equal(SampleDisk.Rows.Select(r => (string)r[0]).OrderBy(s => s), keys);

            // a walk from a start index begins at that record, through a key file or the data file's own index
            var nos = new System.Collections.Generic.List<int>();
            // Starting at index 2 yields record numbers 2 through 6, five records.
            new RecordKey().LoadRecord(m_vols, rd, 0, 2, (v, r, k) => { nos.Add(k.RecordNo); return false; });
            Assert.Equal(Enumerable.Range(2, 5), nos);
            nos.Clear();
            // With key index -1 and a definition holding only Data, the walk still begins at
            // record 2.
            new RecordKey().LoadRecord(m_vols, new RecordDefinition { Data = dd.Ddf }, -1, 2, (v, r, k) => { nos.Add(k.RecordNo); return false; });
            Assert.Equal(2, nos.First());
        }

        [Fact]
        public void LibraryMemberText()
        {
            var su = new SourceUnit(m_vols, "SRCLIB");
            Assert.Equal(new[] { "PROG01", "TEXT01" }, su.Keys);
            Assert.Equal("売上集計プログラム", su["PROG01"].Title);
            Assert.Equal("CBL", su["PROG01"].Type.Trim());
            // Steps is the member's line count as stored in its entry; the text below is read
            // separately by ReadText.
            Assert.Equal(8, su["PROG01"].Steps);
            string text = su.ReadText("PROG01");
            Assert.StartsWith("000100 IDENTIFICATION DIVISION.\r\n", text);
            Assert.Contains("000700     DISPLAY \"売上集計\".\r\n", text);
            // Parameter members read back with CRLF line ends and their kanji intact.
            Assert.Equal("PARAM=1?END\r\n漢字のパラメータ\r\n", new SourceUnit(m_vols, "PRMLIB").ReadText("PARM01"));

            // an image cut short inside the last member's record: that member is an empty item, the other reads as before
            long cut = su.Values.Max(i => i.Key.Pointer.Position(su.Su)) + 8;
            // The volumes must be closed before the file can be shortened; the same m_vols is then
            // reused, and the SourceUnit below still reads through it.
            m_vols.CloseAll();
            using (var fs = new System.IO.FileStream(m_s.ImagePath("fenvinix000"), System.IO.FileMode.Open)) fs.SetLength(cut);
            Assert.Equal(new[] { "", "PROG01" }, new SourceUnit(m_vols, "SRCLIB").Keys);
        }

        [Fact]
        public void ImageThatCannotBeOpened()
        {
            // The registration names an image file, NOSUCH, that does not exist in the folder; the
            // constructor throws a plain Exception with this exact message.
            var an = new FenvinixName("X");
            an.Add(new MsdName(an, m_s.Folder, "u", "pw", "NOSUCH"));
            var ex = Assert.Throws<Exception>(() => new VolumeCollection(an));
            Assert.Equal("FileStream.Position Set Error", ex.Message);
        }
    }
}

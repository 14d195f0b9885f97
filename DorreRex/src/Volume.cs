/*
 * MSD イメージ (A-VX のディスクを1ファイルにしたもの) の形式
 *
 * 数値はビッグエンディアンの2進数、文字は EBCDIC (Ebcdic.EncEbcdicE/J)。
 * セクタは 256 バイトで、ラベル、エクステント、SYS@FSDF のアドレスと大きさはセクタ単位。
 *
 * ボリュームラベル (セクタ 0)
 *   0- 3  "VOL1"                 16-17  シリンダ数          24-27  ファイルディレクトリの先頭セクタ
 *   4-15  ボリューム名 (12)      18-19  トラック数/シリンダ 28-31  ファイルディレクトリのエントリ数
 *                                20-21  セクタ数/トラック
 *                                22-23  セクタ長 (バイト)
 *
 * ファイルディレクトリ: 256 バイトのエントリが並ぶ。名前 (6-26) が全て 0x00 のエントリは未使用。
 *   0      0xFF なら削除済み                   46- 51  アロケート日 (yymmdd)
 *   1- 5   フラグ                              52- 57  満了日
 *   6-26   ファイルID (FullFileName、21)       58- 63  作成日
 *   27     保存形式 'R' 'P'                    64- 69  更新日
 *   28     編成 'S' 'R' 'I' 'L' 'P' 'G'        70-109  エクステント 5個 (先頭セクタ 4、セクタ数 4。
 *   29     ファイルタイプ (EFileType)                  先頭が 0xFFFFFFFF なら無し)
 *   30-33  レコード長                          I・L・P (索引を持つファイル)
 *   34-37  ブロック長                          110-111 キー長   112-113 索引ブロック長
 *   38-41  有効レコード数                      114-117 最上位の索引ブロック (E1S5R2)
 *   42-45  使用バイト数 (Length)               118     0xFF なら重複キーあり
 *                                              120-135 キー定義 4個 (位置 2、長さ 2。位置 0 は無し)
 *                                              136-156 データファイルID   157-162 そのボリューム名
 *                                              (複数索引順編成のキーファイル)
 *   区分 "I0" のキーファイル表: 128-239 に KeyFile が4個 (ID 21、ボリューム名 6、フラグ 1。先頭 0xFF は空き)
 *
 * アドレス E1S5R2: エクステント E1 の先頭 + S5 × ブロック長 + R2 × レコード長 (E1S5R2.Position)。
 * ファイル内のバイト位置はエクステントを順につないだもの (FileDirectory.GetPosition)。
 *
 * 索引ブロック (I・L・P、索引ブロック長): 0 が 0x00 なら上位 (エントリは下位ブロックを指す)、
 *   0x80 なら最下位 (エントリはレコード・メンバーを指す)。1-4 前のブロック、5-8 次のブロック
 *   (同じ段、0xFFFFFFFF で終わり)、9- にエントリ (キー + E1S5R2)、先頭 0xFF のエントリで終わり。
 *   最上位の索引ブロックはファイルの先頭ブロック (E1S5R2 が 0)。
 * L (待機結合) のメンバー: ブロックの連鎖。ブロックの 0-3 が次のブロック、4-7 がそのブロック自身の
 *   アドレスで、8- がデータ。データの 0-247 がメンバーの見出し (名称 0-5、ﾘﾋﾞｼﾞｮﾝ 9-12、ﾀｲﾌﾟ 14-17、
 *   作成日 18-23、更新日 25-30、表題 81-110、ｽﾃｯﾌﾟ 240-241、ｾｸﾀｰ 246-247)、248- が行
 *   (長さ 1 (自身を含む) + 文字。長さ 0 で終わり)。
 * P (待機区分) のメンバー: メンバーの先頭からの連続した領域で、次のメンバー (無ければ使用バイト数)
 *   までがそのメンバー。
 * SYS@FSDF: ボリュームの空き領域。8 バイトのエントリ (0: 上位4ビットがフラグ 0 で空き、
 *   下位4ビット+1-3 がセクタ数、4-7 が先頭セクタ)、先頭 0xFF で終わり。
 * スプール (SPOOL): 0-1 "SP"、512- にレコード (長さ 1、種別 2、データ)。FenvinixSpool を参照。
 * SYS@SPDIR: 0x100 から 0x80 バイトごとのレコード。SysSpdirItem を参照。
 * DDF: キー長 23、レコード長 128 の索引順ファイル。A・T・R・S・U・V・D レコードは
 *   SortedKeyEntryList、RecordDefinition、UDRecord を参照。
 * ログ (LOG): 相対編成。レコードは JobLogItem を参照。
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DorreRex
{
    /// <summary>
    /// MSD イメージ1ファイル (1ボリューム)
    /// </summary>
    public class Volume
    {
        public const int DirectoryEntryLength = 256;

        public FileStream Fs;
        public string DefineName;
        private byte[] m_label;
        private string m_strImagePathName;

        public Volume(MsdName msd)
        {
            DefineName = msd.DefineName != null ? msd.DefineName.Name : "";
            m_strImagePathName = msd.ImagePathName.Replace('\\', Path.DirectorySeparatorChar);
            try
            {
                Fs = new FileStream(m_strImagePathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            }
            catch
            {
                // 開けない時は、最初の位置設定で "FileStream.Position Set Error" になる
                Fs = null;
            }
        }

        private byte[] Label
        {
            get
            {
                if (m_label == null)
                {
                    byte[] buf = new byte[256];
                    Position = 0;
                    Read(buf);
                    m_label = buf;
                }
                return m_label;
            }
        }

        public string VolumeName { get { return Ebcdic.EncEbcdicE.GetString(Label, 4, 12).Trim(); } }
        public int CylinderCount { get { return (int)Ebcdic.GetLong(Label, 16, 2); } }
        public int TrackCount { get { return (int)Ebcdic.GetLong(Label, 18, 2); } }
        public int SectorCount { get { return (int)Ebcdic.GetLong(Label, 20, 2); } }
        public int SectorLength { get { return (int)Ebcdic.GetLong(Label, 22, 2); } }

        public long Length { get { return Fs.Length; } }

        public long Position
        {
            get { return Fs.Position; }
            set
            {
                try
                {
                    if (!Fs.CanSeek)
                    {
                        // Close (VolumeCollection.CloseAll) の後は開き直す
                        Fs = new FileStream(m_strImagePathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
                    }
                    Fs.Position = value;
                }
                catch
                {
                    throw new Exception("FileStream.Position Set Error");
                }
            }
        }

        public int Read(byte[] buf, int nOffset, int nLength)
        {
            int nTotal = 0;
            while (nTotal < nLength)
            {
                int n = Fs.Read(buf, nOffset + nTotal, nLength - nTotal);
                if (n <= 0) break;
                nTotal += n;
            }
            return nTotal;
        }

        public bool Read(byte[] buf)
        {
            return Read(buf, 0, buf.Length) == buf.Length;
        }

        public void Close()
        {
            if (Fs != null)
            {
                Fs.Close();
            }
        }

        /// <summary>
        /// ファイルディレクトリの全エントリ (削除済みを含む)
        /// </summary>
        public FileDirectoryBase[] GetFileDirectories()
        {
            List<FileDirectoryBase> fds = new List<FileDirectoryBase>();
            long lCount = Ebcdic.GetLong(Label, 28, 4);
            byte[] buf = new byte[DirectoryEntryLength * lCount];
            Position = Ebcdic.GetLong(Label, 24, 4) * 256;
            Read(buf);
            for (int n = 0; n < buf.Length; n += DirectoryEntryLength)
            {
                if (Ebcdic.GetLong(buf, n + 6, 7) == 0 && Ebcdic.GetLong(buf, n + 13, 7) == 0 && Ebcdic.GetLong(buf, n + 20, 7) == 0)
                {
                    continue;   // 未使用
                }
                byte[] entry = new byte[DirectoryEntryLength];
                Array.Copy(buf, n, entry, 0, entry.Length);
                fds.Add(CreateFileDirectory(entry));
            }
            return fds.ToArray();
        }

        /// <summary>
        /// 指定タイプのエントリ (削除済みを除く)
        /// </summary>
        public FileDirectoryBase[] GetFileDirectories(FileDirectoryBase.EFileType fileType)
        {
            return Array.FindAll(GetFileDirectories(), fd => !fd.IsDeleted && fd.FileType == fileType);
        }

        /// <summary>
        /// 名前の一致するエントリ (削除済みを除く)、無ければ null
        /// </summary>
        public FileDirectoryBase GetFileDirectory(FullFileName ffn)
        {
            return Array.Find(GetFileDirectories(), fd => !fd.IsDeleted && fd.ID.Equals(ffn));
        }

        private FileDirectoryBase CreateFileDirectory(byte[] entry)
        {
            FileDirectoryBase fdb = new FileDirectoryBase(this, entry);
            switch (fdb.FileOrganization)
            {
                case FileDirectoryBase.EFileOrganization.S: return new FileDirectoryS(this, entry);
                case FileDirectoryBase.EFileOrganization.R: return new FileDirectoryR(this, entry);
                case FileDirectoryBase.EFileOrganization.L: return new FileDirectoryL(this, entry);
                case FileDirectoryBase.EFileOrganization.P: return new FileDirectoryP(this, entry);
                case FileDirectoryBase.EFileOrganization.I:
                    return (fdb.ID.Suffix == "I0") ? (FileDirectoryBase)new FileDirectoryI0(this, entry) : new FileDirectoryI(this, entry);
                default: return fdb;
            }
        }

        /// <summary>
        /// ボリューム項目をプロパティテーブルに加える
        /// </summary>
        public PropertyTable PropertyTbl(PropertyTable t)
        {
            const string strCategory = "ボリューム項目";
            CMisc.PropertyTableAdd(t, "ボリューム名", strCategory, "ボリュームラベルのボリューム名", VolumeName);
            CMisc.PropertyTableAdd(t, "登録名", strCategory, "MSDイメージの登録名", DefineName);
            CMisc.PropertyTableAdd(t, "イメージファイル", strCategory, "MSDイメージのファイル", Fs.Name);
            CMisc.PropertyTableAdd(t, "シリンダ数", strCategory, "ボリュームのシリンダ数", CylinderCount);
            CMisc.PropertyTableAdd(t, "トラック数", strCategory, "1シリンダのトラック数", TrackCount);
            CMisc.PropertyTableAdd(t, "セクタ数", strCategory, "1トラックのセクタ数", SectorCount);
            CMisc.PropertyTableAdd(t, "セクタ長", strCategory, "1セクタのバイト数", SectorLength);
            CMisc.PropertyTableAdd(t, "イメージサイズ", strCategory, "MSDイメージのバイト数", Length);
            return t;
        }
    }
}

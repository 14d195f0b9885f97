/*
 * Decodes one fixed-layout job log record held as raw bytes, reading every field from a set byte
 * offset each time its property is read. Text fields are decoded with Ebcdic.EncEbcdicE and some
 * are right-trimmed. Numeric fields go through Ebcdic.GetLong, and time fields are passed through
 * CMisc formatting. CommandStatus and ThreadStatus turn the top three or four bits of a byte into
 * a "0"/"1" string, so 0xA0 gives "101" and "1010". IsValidated treats a first byte of 0xff as not
 * checked. TotalRecordNo combines the stored record number with the revision field.
 */
using System;
using System.Text;

namespace DorreRex
{
    /// <summary>
    /// ジョブログ情報電文
    /// </summary>
    public class JobLogItem
    {
        /// <summary>
        /// バッファ
        /// </summary>
        private byte[] m_buf;
        /// <summary>
        /// レコード番号(改版番号0の時)
        /// </summary>
        private long m_nRecordNo;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="nRecordNo">レコード番号</param>
        /// <param name="buf">バイトデータ</param>
        public JobLogItem(long nRecordNo, byte[] buf)
        {
            // The record number is not read from the buffer; it is supplied by the caller and used
            // only by RecordNo and TotalRecordNo.
            m_nRecordNo = nRecordNo;
            // The array is kept by reference and nothing is decoded here, so later changes to it
            // show up in every property. A buffer that is too short fails only when a property
            // reads past its end; the last field ends at byte 167.
            m_buf = buf;
        }
        /// <summary>
        /// 改版番号
        /// </summary>
        public string RevisionNo { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 6, 2); } }
        /// <summary>
        /// 対区分
        /// </summary>
        public string Daikubun { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 8, 2); } }
        /// <summary>
        /// JOB開始日時
        /// </summary>
        public string JobDateTime { get { return CMisc.DateTimeString(Ebcdic.EncEbcdicE.GetString(m_buf, 18, 12)); } }
        /// <summary>
        /// 初区分
        /// </summary>
        public string Syokubun { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 30, 2); } }
        /// <summary>
        /// 優先校
        /// </summary>
        public int Yukocyo { get { return (int)Ebcdic.GetLong(m_buf, 32, 2); } }
        /// <summary>
        /// OSリリース番号
        /// </summary>
        public string OSRevision { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 34, 4); } }
        /// <summary>
        /// 局名
        /// </summary>
        public string StationNo { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 38, 6); } }
        /// <summary>
        /// ORUIGINATION ID
        /// </summary>
        public string OID { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 44, 3); } }
        /// <summary>
        /// COMPILER ID
        /// </summary>
        public string CID { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 47, 2); } }
        /// <summary>
        /// ジョブステップ情報区分
        /// </summary>
        public string JobStepJyohokubun { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 52, 2).TrimEnd(); } }
        /// <summary>
        /// スレッド順序番号
        /// </summary>
        public int ThreadSeqNo { get { return (int)Ebcdic.GetLong(m_buf, 54, 2); } }
        /// <summary>
        /// プログラム順序番号
        /// </summary>
        public int ProgramSeqNo { get { return (int)Ebcdic.GetLong(m_buf, 56, 2); } }
        /// <summary>
        /// プログラム開始時刻
        /// </summary>
        public string ProgramStartTime { get { return CMisc.TimeString(Ebcdic.EncEbcdicE.GetString(m_buf, 58, 6)); } }
        /// <summary>
        /// プログラム終了時刻
        /// </summary>
        public string ProgramEndTime { get { return CMisc.TimeString(Ebcdic.EncEbcdicE.GetString(m_buf, 64, 6)); } }
        /// <summary>
        /// プログラム名
        /// </summary>
        public string ProgramName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 70, 6).TrimEnd(); } }
        /// <summary>
        /// デバイス名
        /// </summary>
        public string DeviceName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 76, 6).TrimEnd(); } }
        /// <summary>
        /// プログラムファイル名
        /// </summary>
        public string ProgramFileName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 82, 17).TrimEnd(); } }
        /// <summary>
        /// プログラムサイズ
        /// </summary>
        public int ProgramSize { get { return (int)Ebcdic.GetLong(m_buf, 99, 4); } }
        /// <summary>
        /// ダイナミックメモリーページ数
        /// </summary>
        public int DMASize { get { return (int)Ebcdic.GetLong(m_buf, 103, 2); } }
        /// <summary>
        /// プログラム優先順位
        /// </summary>
        public int ProgramPriority { get { return (int)Ebcdic.GetLong(m_buf, 105, 1); } }
        /// <summary>
        /// 起動方式
        /// </summary>
        public string StartEntry { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 106, 1); } }
        /// <summary>
        /// コマンドステータス
        /// </summary>
        public string CommandStatus { get { byte c = (byte)Ebcdic.GetLong(m_buf, 107, 1); return ((c & 0x80) == 0 ? "0" : "1") + ((c & 0x40) == 0 ? "0" : "1") + ((c & 0x20) == 0 ? "0" : "1"); } }
        /// <summary>
        /// スレッドステータス
        /// </summary>
        public string ThreadStatus { get { byte c = (byte)Ebcdic.GetLong(m_buf, 108, 1); return ((c & 0x80) == 0 ? "0" : "1") + ((c & 0x40) == 0 ? "0" : "1") + ((c & 0x20) == 0 ? "0" : "1") + ((c & 0x10) == 0 ? "0" : "1"); } }
        /// <summary>
        /// 開始時システムコンソールスイッチ
        /// </summary>
        public int StartJobCtrlVariable { get { return (int)Ebcdic.GetLong(m_buf, 114, 1); } }
        /// <summary>
        /// 終了時システムコンソールスイッチ
        /// </summary>
        public int EndJobCtrlVariable { get { return (int)Ebcdic.GetLong(m_buf, 115, 1); } }
        /// <summary>
        /// 開始時センススイッチ
        /// </summary>
        public string StartSenseSwitch { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 116, 8); } }
        /// <summary>
        /// 終了時センススイッチ
        /// </summary>
        public string EndSenseSwitch { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 124, 8); } }
        /// <summary>
        /// 終了ステータス
        /// </summary>
        public string EndStatus { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 132, 2); } }
        /// <summary>
        /// RDSの数
        /// </summary>
        public int RdsCounter { get { return (int)Ebcdic.GetLong(m_buf, 134, 1); } }
        /// <summary>
        /// JSSの数
        /// </summary>
        public int JssCounter { get { return (int)Ebcdic.GetLong(m_buf, 135, 1); } }
        /// <summary>
        /// SYSIN 種別
        /// </summary>
        public int SysinType { get { return (int)Ebcdic.GetLong(m_buf, 136, 1); } }
        /// <summary>
        /// Gives a labelled form of the SysinType byte. Code 153 is labelled "99" because the label
        /// shows the byte in hex (153 = 0x99), while codes 0 to 3 read the same in either base.
        /// </summary>
        public string SysinTypeString
        {
            get
            {
                // SysinType decodes the byte again from the buffer on each access, so an unmatched
                // code is read twice.
                switch (SysinType)
                {
                    case 0: return "00:STN";
                    case 1: return "01:JSL";
                    case 2: return "02:PML";
                    case 3: return "03:CRD";
                    case 153: return "99:MEM";
                }
                // Any other code comes back as plain decimal text without the "NN:" prefix, for
                // example 7 gives "7".
                return SysinType.ToString();
            }
        }
        /// <summary>
        /// SIU 種別
        /// </summary>
        public int SiuType { get { return (int)Ebcdic.GetLong(m_buf, 137, 1); } }
        /// <summary>
        /// Uses the same code table as SysinTypeString but applies it to the SiuType byte at offset
        /// 137. The two tables are separate copies, so editing one does not change the other.
        /// </summary>
        public string SiuTypeString
        {
            get
            {
                switch (SiuType)
                {
                    case 0: return "00:STN";
                    case 1: return "01:JSL";
                    case 2: return "02:PML";
                    case 3: return "03:CRD";
                    case 153: return "99:MEM";
                }
                // Unlisted SIU codes fall back to their decimal value, the same way as
                // SysinTypeString.
                return SiuType.ToString();
            }
        }
        /// <summary>
        /// JS プロセスマネージャ名
        /// </summary>
        public string JsPmName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 138, 6).TrimEnd(); } }
        /// <summary>
        /// JSL/PML デバイス名
        /// </summary>
        public string JslPmlDeviceName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 144, 6).TrimEnd(); } }
        /// <summary>
        /// JSL/PML ファイル名
        /// </summary>
        public string JslPmlFileName { get { return Ebcdic.EncEbcdicE.GetString(m_buf, 150, 17).TrimEnd(); } }
        /// <summary>
        /// 検査済フラグ
        /// </summary>
        public bool IsValidated { get { return m_buf[0] != 0xff; } }
        /// <summary>
        /// ダンプ表示文字列
        /// </summary>
        public string DumpString { get { return Ebcdic.GetDumpString('E', m_buf, 0, m_buf.Length, '.'); } }
        /// <summary>
        /// レコード番号
        /// </summary>
        public long RecordNo { get { return m_nRecordNo; } }
        /// <summary>
        /// 全レコード番号
        /// </summary>
        public long TotalRecordNo
        {
            get
            {
                // If RevisionNo is not all digits, no revision offset is added and the result is
                // just RecordNo.
                long lValue = 0;
                // Each revision is given a block of 100000 record numbers, starting one block up.
                // For example, RevisionNo "01" gives (1+1)*100000 = 200000. Record numbers of
                // 100000 or more would overlap the next block.
                if (CMisc.IsDigit(RevisionNo)) lValue = (Convert.ToInt32(RevisionNo) + 1) * 100000;
                // Continuing the example, RecordNo 42 gives 200042. With revision "00" the same
                // record gives 100042.
                return lValue + RecordNo;
            }
        }
    }
}

/*
 * Wraps one fixed-length directory entry and turns its fields into readable values. The
 * constructor copies Volume.DirectoryEntryLength bytes into m_buf, and every property then reads
 * fixed offsets in that private copy. Byte 0 marks deletion, bytes 0-5 form the flag string, bytes
 * 6-26 the EBCDIC name, byte 27 the save type, byte 28 the organization and byte 29 the file type.
 * Each enum property has a matching *String property that adds a Japanese label. PropertyTbl
 * builds on the name's own property table and adds those three labels; it is virtual so that
 * subclasses can append more rows.
 */
using System;
using System.Text;

namespace DorreRex
{
    public class FileDirectoryBase
    {
        // ファイル保存形式
        public enum EFileSaveType
        {
            /// <summary>
            /// Byte 27 is decoded as a single EBCDIC character; 'R' and 'P' map here, and anything
            /// else, including blank, falls to U.
            /// </summary>
            R = 0,      // 'R' 常駐ファイル
            P = 1,      // 'P' 永久常駐ファイル
                        // 'U' '00'=(Blank) save_infoがblankの場合は常駐無しとして扱う
            U = 2       // UNDEFINE
        }
        // ファイル編成
        public enum EFileOrganization
        {
            /// <summary>
            /// The enum names match the single character stored at byte 28, so the switch in
            /// FileOrganization maps letter to member one to one.
            /// </summary>
            S = 0,      // 'S' 順編成
            R = 1,      // 'R' 相対編成
            I = 2,      // 'I' 索引順編成
            L = 3,      // 'L' 待機結合編成
            P = 4,      // 'P' 待機区分編成
            G = 5,      // 'G' 世代ファイルラベル
                        // なお、複数索引順編成ファイルのデータ部は相対編成'R'、キー部は索引順編成'I'により構成される
            U = 6,      // UNDEFINE
        }
        public enum EFileType
        {
            /*
            // ファイルの種類を示す
            '00' データファイル (DATA)
            '01' ソースユニット (SU)
            '02' コンパイルユニット (CU)
            '03' ロードモジュール (LM)
            '04' スプールファイル (SPOOL)
            '05' パラメータ (PM)
            '06' ジョブストリーム (JS)
            '07' オペレータコントロール (OCF)
            '0A' 複数索引順編成 (MIX)
            '0B' データディクショナリ (DDF)
            '0C' フォームオブジェクト (FO)
            '0D' ドキュメントファイル (DOC)
            '0E' 辞書ファイル (DIC)
            '10' ログファイル (LOG)
            '11' 音声単語ファイル (VOW)
            '12' 音声パターンファイル (VOP)
            '13' アボートパターンファイル (DUMP)
            '14' 表データファイル (DBDIR)
            '15' イメージデータファイル (IMD)
            '16' イメージキーファイル (IMK)
            '17' 仕様ライブラリ (SPC)
            '18' MFDオブジェクト (MFD)
            '0F' システムファイル (OTHER)
            */
            DATA     = 0,
            /// <summary>
            /// Enum values equal the hex codes in the list above read as numbers, so code '0A' is
            /// 10 (MIX) and '10' is 16 (LOG); byte 29 is cast straight to this type.
            /// </summary>
            SU       = 1,
            CU       = 2,
            LM       = 3,
            SPOOL    = 4,
            PM       = 5,
            JS       = 6,
            OCF      = 7,
            /// <summary>
            /// PLAN (8) has no case in FileTypeString, so an entry with byte 29 = 8 is shown with
            /// the undefined label.
            /// </summary>
            PLAN     = 8,
            MIX      = 10,
            DDF      = 11,
            FO       = 12,
            DOC      = 13,
            DIC      = 14,
            LOG      = 16,
            VOW      = 17,
            VOP      = 18,
            DUMP     = 19,
            DBDIR    = 20,
            IMD      = 21,
            IMK      = 22,
            SPC      = 23,
            MFD      = 24,
            OTHER    = 15,
            /// <summary>
            /// Returned by FileType only from its catch branch; a raw byte with no named member,
            /// such as 0x19, is cast as is and also gets the undefined label from FileTypeString.
            /// </summary>
            UNDEFINE = 255
        }

        public Volume Vol;
        /// <summary>
        /// This is a private copy, so later changes to the buffer passed to the constructor do not
        /// alter this entry.
        /// </summary>
        protected byte[] m_buf;      // FDLMの実態
        protected FullFileName m_id;

        // インスタンス生成
        public FileDirectoryBase(Volume vol, byte[] buf) {
            // The source buffer must hold at least DirectoryEntryLength bytes; a shorter one makes
            // Array.Copy throw.
            m_buf = new byte[Volume.DirectoryEntryLength];      // 固定長
            Array.Copy(buf, m_buf, m_buf.Length);
            // Cleared here so that ID parses the name lazily on first access.
            m_id = null;
            Vol = vol;
        }

        public override string ToString() {
            // Decodes the whole entry, including binary fields, as EBCDIC text.
            return Ebcdic.EncEbcdicE.GetString(m_buf, 0, m_buf.Length);
        }

        public bool IsDeleted {
            // A first byte of 0xFF marks the entry as deleted; the other fields are still
            // readable.
            get { return (m_buf[0] == 0xFF); }
        }

        public string FlagString {
            // Gives the first six bytes as twelve hex digits, for example bytes 01 02 0A 00 FF 10
            // become "01020A00FF10".
            get { return string.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}", m_buf[0], m_buf[1], m_buf[2], m_buf[3], m_buf[4], m_buf[5]); }
        }

        public FullFileName ID {
            get {
                // The name is built once and cached in m_id. If byte 6 is 0xFF, the name is
                // treated as empty instead of decoding the 21 bytes.
                if (m_id == null) {
                    m_id = (m_buf[6] == 0xFF) ? new FullFileName("") : new FullFileName(Ebcdic.EncEbcdicE.GetString(m_buf, 6, 21));
                }
                return m_id;
            }
        }

        public EFileSaveType FileSaveType {
            get {
                // Reads one byte as a one-character string, so only an exact "R" or "P" matches.
                switch (Ebcdic.EncEbcdicE.GetString(m_buf, 27, 1)) {
                    case "R": return EFileSaveType.R;
                    case "P": return EFileSaveType.P;
                    default: return EFileSaveType.U; // 未定義
                }
            }
        }

        public string FileSaveTypeString {
            get {
                switch (FileSaveType) {
                    case EFileSaveType.R: return "R:常駐ファイル";      // 'R' 常駐ファイル
                    case EFileSaveType.P: return "P:永久常駐ファイル";  // 'P' 永久常駐ファイル
                    default: return "未定義";
                }
            }
        }

        public EFileOrganization FileOrganization {
            get {
                // Byte 28 is the organization letter; letters not listed give U.
                switch (Ebcdic.EncEbcdicE.GetString(m_buf, 28, 1)) {
                    case "S": return EFileOrganization.S;  //   'S' 順編成
                    case "R": return EFileOrganization.R;  //   'R' 相対編成
                    case "I": return EFileOrganization.I;  //   'I' 索引順編成
                    case "L": return EFileOrganization.L;  //   'L' 待機結合編成
                    case "P": return EFileOrganization.P;  //   'P' 待機区分編成
                    case "G": return EFileOrganization.G;  //   'G' 世代ファイルラベル
                    default: return EFileOrganization.U; // 未定義
                }
            }
        }

        public string FileOrganizationString {
            get {
                switch (FileOrganization) {
                    case EFileOrganization.S: return "S:順編成";                // 'S' 順編成
                    case EFileOrganization.R: return "R:相対編成";              //   'R' 相対編成
                    case EFileOrganization.I: return "I:索引順編成";            //   'I' 索引順編成
                    case EFileOrganization.L: return "L:待機結合編成";          //   'L' 待機結合編成
                    case EFileOrganization.P: return "P:待機区分編成";          //   'P' 待機区分編成
                    case EFileOrganization.G: return "G:世代ファイルラベル";    //  'G' 世代ファイルラベル
                    default: return "未定義";
                }
            }
        }

        public EFileType FileType {
            get {
                try {
                    // The raw byte becomes the enum value unchanged, so 0x0A yields MIX and 0x0F
                    // yields OTHER.
                    return (EFileType)m_buf[29];
                }
                catch {
                    return EFileType.UNDEFINE;
                }
            }
        }

        public string FileTypeString {
            get {
                // Only named members with a case get a label. Other values, including PLAN and
                // unnamed bytes, fall to the default text.
                switch (FileType) {
                    case EFileType.DATA: return "00:データファイル (DATA)";      // 'DATA'
                    case EFileType.SU: return "01:ソースユニット (SU)";        // 'SU'
                    case EFileType.CU: return "02:コンパイルユニット (CU)";      // 'CU'
                    case EFileType.LM: return "03:ロードモジュール (LM)";       // 'LM'
                    case EFileType.SPOOL: return "04:スプールファイル (SPOOL)";    // 'SPOOL'
                    case EFileType.PM: return "05:パラメータ (PM)";          // 'PM'
                    case EFileType.JS: return "06:ジョブストリーム (JS)";       // 'JS'
                    case EFileType.OCF: return "07:オペレータコントロール (OCF)";   // 'OCF'
                    case EFileType.MIX: return "0A:複数索引順編成 (MIX)";       // 'MIX'
                    case EFileType.DDF: return "0B:データディクショナリ (DDF)";   // 'DDF'
                    case EFileType.FO: return "0C:フォームオブジェクト (FO)";     // 'FO'
                    case EFileType.DOC: return "0D:ドキュメントファイル (DOC)";    // 'DOC'
                    case EFileType.DIC: return "0E:辞書ファイル (DIC)";        // 'DIC'
                    case EFileType.LOG: return "10:ログファイル (LOG)";        // 'LOG'
                    case EFileType.VOW: return "11:音声単語ファイル (VOW)";      // 'VOW'
                    case EFileType.VOP: return "12:音声パターンファイル (VOP)";    // 'VOP'
                    case EFileType.DUMP: return "13:アボートパターンファイル (DUMP)";// 'DUMP'
                    case EFileType.DBDIR: return "14:表データファイル (DBDIR)";    // 'DBDIR'
                    case EFileType.IMD: return "15:イメージデータファイル (IMD)";  // 'IMD'
                    case EFileType.IMK: return "16:イメージキーファイル (IMK)";    // 'IMK'
                    case EFileType.SPC: return "17:仕様ライブラリ (SPC)";      // 'SPC'
                    case EFileType.MFD: return "18:MFDオブジェクト (MFD)";       // 'MFD'
                    case EFileType.OTHER: return "0F:システムファイル (OTHER)";    // 'OTHER'
                    default: return "未定義 (UNDEFINE)";
                }
            }
        }


        // プロパティを提供する
        public virtual PropertyTable PropertyTbl() {
            // Starts from the table the name object builds, so name rows come first, followed by
            // save type, organization and file type.
            var t = ID.PropertyTbl();
            CMisc.PropertyTableAdd(t, "ファイル保存形式", "基本項目", "ファイルの保存形式を示す。\r\n" +
                "   'R' 常駐ファイル\r\n" +
                "   'P' 永久常駐ファイル", FileSaveTypeString);
            // The description lines are shown as help text beside the value; the value itself
            // comes from FileOrganizationString.
            CMisc.PropertyTableAdd(t, "ファイル編成", "基本項目", "ファイル編成を示す。" +
                "   'S' 順編成\r\n" +
                "   'R' 相対編成\r\n" +
                "   'I' 索引順編成\r\n" +
                "   'L' 待機結合編成\r\n" +
                "   'P' 待機区分編成\r\n" +
                "  ('G' 世代ファイルラベル)\r\n" +
                "   なお、複数索引順編成ファイルのデータ部は相対編成'R'、キー部は索引順編成'I'により構成される", FileOrganizationString);
            CMisc.PropertyTableAdd(t, "ファイルタイプ", "基本項目", "ファイルの種類を示す。\r\n" +
                "   '00' データファイル (DATA)\r\n" +
                "   '01' ソースユニット (SU)\r\n" +
                "   '02' コンパイルユニット (CU)\r\n" +
                "   '03' ロードモジュール (LM)\r\n" +
                "   '04' スプールファイル (SPOOL)\r\n" +
                "   '05' パラメータ (PM)\r\n" +
                "   '06' ジョブストリーム (JS)\r\n" +
                "   '07' オペレータコントロール (OCF)\r\n" +
                "   '0A' 複数索引順編成 (MIX)\r\n" +
                "   '0B' データディクショナリ (DDF)\r\n" +
                "   '0C' フォームオブジェクト (FO)\r\n" +
                "   '0D' ドキュメントファイル (DOC)\r\n" +
                "   '0E' 辞書ファイル (DIC)\r\n" +
                "   '10' ログファイル (LOG)\r\n" +
                "   '11' 音声単語ファイル (VOW)\r\n" +
                "   '12' 音声パターンファイル (VOP)\r\n" +
                "   '13' アボートパターンファイル (DUMP)\r\n" +
                "   '14' 表データファイル (DBDIR)\r\n" +
                "   '15' イメージデータファイル (IMD)\r\n" +
                "   '16' イメージキーファイル (IMK)\r\n" +
                "   '17' 仕様ライブラリ (SPC)\r\n" +
                "   '18' MFDオブジェクト (MFD)\r\n" +
                "   '0F' システムファイル (OTHER)", FileTypeString);
            // The same table returned by ID.PropertyTbl is returned with the rows added, so
            // overrides can add further rows to it.
            return t;
        }
    }
}

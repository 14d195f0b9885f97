/*
 * Holds the application's user settings as public fields with virtual property wrappers, and
 * derives working values from them: the heading ruled-line pattern and the Shift_JIS code of each
 * of its characters, a 100-entry year table, the list of registered names parsed from a
 * tab-separated text block, and backup paths built from format strings. The derived members read
 * and write through Ebcdic.ThisSettings rather than through the instance they are called on, so a
 * call on any instance sees the shared object's values. Two caches live here: the parsed name
 * list, built on the first read of FenvinixMsd, and the code array behind SplKeisenDefInt32,
 * rebuilt whenever the pattern text changes. GetFenvinixNames and SetFenvinixNames convert between
 * the text block and the list using the same line format.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using DorreRex;

namespace DorreRex
{
    /**
     * @brief 設定
     */
    public class Settings
    {
        /// <summary>
        /// Every heading pattern must be exactly this long; SplKeisenNormalize discards text of any
        /// other length instead of padding or cutting it.
        /// </summary>
        private const int cnKeisenDefCharCount = 76;            ///< 罫線定義の字数

        /// <summary>
        /// Cache behind FenvinixMsd, where null means not yet parsed; SetFenvinixNames does not
        /// clear it, so after new text is written the old list stays in use until FenvinixMsd is
        /// assigned.
        /// </summary>
        List<FenvinixName> m_fenvinixMsd;
        public bool m_isSpoolMultiCrLfToSingleCrLf = true;
        public string m_cobolFileFormat = "{0}-LST";
        public string m_cobolStartFormat = " {1}:{2} Start ";
        public string m_cobolEndFormat = " {1}:{2} End ";
        public char m_cobolLineChar = '=';
        public string m_sulCobolExt = ".cbl";
        public bool m_isSaveFileExtTxt = true;
        public bool m_isDdfZeroSuppress = true;
        public bool m_isDdfIndexEntryHosei = true;
        public string m_saveTableFolderName = "";
        public bool m_isDataGridVerticalScrollBarCapture = true;
        public bool m_isDispDeletedFile = true;
        public bool m_isDdfZeroNoDisp = false;
        public bool m_isSplNullToSpace = false;
        public bool m_isSetDdfMatchColor = false;
        public bool m_isDispFdfDetails = false;
        public bool m_isDispFdfVolumeDetails = false;
        public bool m_isTabFdfCountDisp = false;
        // 見出し
        private string m_strOldSplKeisenDef = "";               // 見出し罫線を解析済?
        /// <summary>
        /// Holds one code per pattern character and is built together with m_strOldSplKeisenDef,
        /// which records the pattern text the array came from; it starts null so that the first
        /// SplKeisenDefInt32 call builds it.
        /// </summary>
        private int[] m_nSplKeisenDefInt32;                     // 見出し罫線
        public int m_ddfTableKensu = 500;
        public Color m_ddfMatchBackColor = Color.White;
        public Color m_ddfUnmatchBackColor = Color.Gray;
        public string m_outputFiles = "";                       // 出力先
        public string m_inputFiles = "";                        // 入力先
        public string m_validFileNameChar = "_";                // 保存には使用できないが代替できる文字
        /// <summary>
        /// Space-separated text of at least 100 years, read and written by ConvertYearInteger; the
        /// empty default yields a table filled with 2000.
        /// </summary>
        public string m_convertYear = "";                       // 保存時に西暦化する場合に使用する。
        public ESPLKEISENMODE m_splKeisenMode = ESPLKEISENMODE.DEFAULT; // 見出し罫線を変更?
        public string m_splKeisenTeigi = "";                    // 定義モードの見出し罫線
        public bool m_updateRequired = true;
        /// <summary>
        /// Text block of CRLF-terminated lines with six tab-separated fields each, parsed by
        /// GetFenvinixNames and rewritten by SetFenvinixNames.
        /// </summary>
        public string m_fenvinixNames = "";
        public string m_defineSysSpdir = "";
        public bool m_isSpdirAutoClose = false;  // 自動クローズを行うか
        /// <summary>
        /// Expanded by GetBackupRestoreFormat: with this default, {0} is the desktop folder, {3}
        /// the weekday number and {2} the name passed in, so each weekday gets its own folder.
        /// </summary>
        public string m_backupRestorePath = "{0}\\A-VX_BKUP\\{3}\\{2}";
        public bool m_isBackupGzip = true;
        public bool m_isAutoBackup = false;     // 自動バックアップする？
        /// <summary>
        /// This default uses only {0}, so every log lands in one desktop folder whatever the
        /// weekday or name.
        /// </summary>
        public string m_backupRestoreLogPath = "{0}\\A-VX_BKUP\\log";    // ﾛｸﾞﾌｧｲﾙの存在位置
        public int m_backupRestoreHistoryCount = 1;
        public int m_backupRestoreIntervalHour = 4;   // 保存間隔（時間単位）
        public string m_strUnprintCharFormat = "?";
        public string m_strSaveCharCodeSet = "";

        /**
         * FenvinixName.nnnnnﾚﾍﾞﾙのﾘｽﾄ
         */
        public List<FenvinixName> FenvinixMsd
        {
            get
            {
                // The list is parsed from FenvinixNames only on first use; later edits to FenvinixNames are
                // not seen until the list is cleared or reassigned.
                if (m_fenvinixMsd == null)
                {
                    // GetFenvinixNames writes three template lines into FenvinixNames when that
                    // text is empty, so this first read can change the settings.
                    m_fenvinixMsd = GetFenvinixNames();
                }
                return m_fenvinixMsd;
            }
            // Assigning null makes the next read parse FenvinixNames again; assigning a list does
            // not rewrite the text block.
            set { m_fenvinixMsd = value; }
        }

        /// <summary>
        /// Key for each line of the name block, built from a running number padded to five digits,
        /// so index 7 gives FenvinixName.00007.
        /// </summary>
        private string m_cstrFenvinixNameFormat = @"FenvinixName.{0:00000}";
        /**
         * 見出し行に塗りつぶす見出し背景罫線を得る
         */
        public string SplKeisenDef
        {
            get 
            {
                string strKeisenDef = "";

                // The mode and, for user-defined patterns, the text come from the shared settings
                // object, not from this instance.
                switch (Ebcdic.ThisSettings.SplKeisenMode)
                {
                case ESPLKEISENMODE.DOT: // ﾄﾞｯﾄ罫線
                    // DOT and NONE are built by padding to the required length, and the three
                    // fixed strings are 76 characters each, so only a user-defined pattern can be
                    // replaced by normalization.
                    strKeisenDef = "".PadLeft(cnKeisenDefCharCount, '・');
                    break;
                case ESPLKEISENMODE.FUTOSEN:    // 太線
                    strKeisenDef = "━━┃┃━━┃┃━━┃┃┏┏┏┏┓┓┓┓┗┗┗┗┛┛┛┛┣┣┣┣┣┣┣┣┫┫┫┫┫┫┫┫┳┳┳┳┳┳┳┳┻┻┻┻┻┻┻┻╋╋╋╋╋╋╋╋╋╋╋╋╋╋╋╋";
                    break;
                case ESPLKEISENMODE.HOSOSEN:    // 細線
                    strKeisenDef = "──││──││──││┌┌┌┌┐┐┐┐└└└└┘┘┘┘├├├├├├├├┤┤┤┤┤┤┤┤┬┬┬┬┬┬┬┬┴┴┴┴┴┴┴┴┼┼┼┼┼┼┼┼┼┼┼┼┼┼┼┼";
                    break;
                case ESPLKEISENMODE.NONE:       // 見出し罫線なし
                    strKeisenDef = "".PadLeft(cnKeisenDefCharCount, '　');
                    break;
                case ESPLKEISENMODE.DEFAULT:
                    strKeisenDef = "─━│┃─━│┃─━│┃┌┌┌┏┐┐┐┓└└└┗┘┘┘┛├├├├┠├├┣┤┤┤┤┨┤┤┫┬┬┬┯┬┬┬┳┴┴┴┷┴┴┴┻┼┼┼┿┼┼┼╋┼┼┼┿┼┼┼╋";
                    break;
                // Any mode not listed above, TEIGI included, uses the user-defined pattern text.
                default:
                    strKeisenDef = Ebcdic.ThisSettings.SplKeisenTeigi;
                    break;
                }

                return SplKeisenNormalize(strKeisenDef); ;
            }

            // In any other mode the assigned value is dropped without error, and when it is kept
            // it goes to the shared settings object.
            set
            {
                // 定義モードのときだけ設定する。
                if (Ebcdic.ThisSettings.SplKeisenMode == ESPLKEISENMODE.TEIGI)
                {
                    Ebcdic.ThisSettings.SplKeisenTeigi = value;
                }
            }
        }

        // 見出し用
        /**
         * 罫線定義の字数が合わなければ全角空白で埋める
         */
        private string SplKeisenNormalize(string strKeisenDef)
        {
            // A 75- or 77-character pattern is replaced whole by 76 full-width spaces, which is
            // the same result as mode NONE.
            if (strKeisenDef.Length != cnKeisenDefCharCount)
            {
                strKeisenDef = "".PadRight(cnKeisenDefCharCount, '　');
            }

            return strKeisenDef;
        }
        /**
         * (見出し)罫線指定
         * 
         * - SplKeisenDef の各罫線記号をShift_JISのｺｰﾄﾞで得る
         */
        public int SplKeisenDefInt32(int nIndex)
        {
            // Rebuilds on first use and whenever the current pattern text differs from the text
            // the array was built from; SplKeisenDef is recomputed on every check, so a mode
            // change is picked up on the next call.
            if (m_nSplKeisenDefInt32 == null ||
                 m_strOldSplKeisenDef != SplKeisenDef)
            {
                m_nSplKeisenDefInt32 = new int[cnKeisenDefCharCount];
                // Assumes every character encodes to exactly two Shift_JIS bytes, so 76 characters
                // give 152 bytes and character i sits at bytes 2i and 2i+1.
                byte[] buf = Ebcdic.EncShiftJis.GetBytes(SplKeisenDef);
                for (int i = 0; i < m_nSplKeisenDefInt32.Length; i++)
                {
                    // Joins each byte pair big-endian: bytes 0x12 and 0x34 give 0x1234, which is
                    // 4660.
                    m_nSplKeisenDefInt32[i] = ((int)buf[i + i] << 8) + buf[i + i + 1];
                }
                m_strOldSplKeisenDef = SplKeisenDef;
            }
            // nIndex must lie between 0 and 75, or an IndexOutOfRangeException is raised.
            return m_nSplKeisenDefInt32[nIndex];
        }
        /**
         * \brief ConvertYear から100件分格納した、int型配列
         */
        public int[] ConvertYearInteger
        {
            get
            {
                // Parses the shared ConvertYear text split on single spaces; only the first 100
                // tokens are used, and each one must be an integer or Convert.ToInt32 throws.
                int[] an = new int[100];
                string strYear = Ebcdic.ThisSettings.ConvertYear;
                string[] astrYear = strYear.Split(' ');
                // With fewer than 100 tokens the whole table falls back to 2000, which includes
                // the empty default: it splits into one empty token.
                if (astrYear.Length >= 100)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        an[i] = Convert.ToInt32(astrYear[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < 100; i++)
                    {
                        an[i] = 2000;
                    }
                }
                return an;
            }

            set
            {
                // Each year is written as four digits plus a space, so 1989 becomes "1989 " and 5
                // becomes "0005 "; the text then splits into 100 numbers and one empty last token,
                // which the getter ignores.
                StringBuilder sb = new StringBuilder();
                // An array shorter than 100 is replaced by 100 copies of 2000, and entries past
                // index 99 are dropped.
                if (value.Length >= 100)
                {
                    for (int i = 0; i < 100; i++)
                    {
                        sb.Append(value[i].ToString("0000"));
                        sb.Append(" ");
                    }
                }
                else
                {
                    for (int i = 0; i < 100; i++)
                    {
                        sb.Append("2000 ");
                    }
                }
                Ebcdic.ThisSettings.ConvertYear = sb.ToString();
            }
        }
        /**
         * 登録名一覧をリストへ展開する
         */
        public List<FenvinixName> GetFenvinixNames()
        {
            // Each line holds six fields: key, registration name, path, user id, password and
            // image name; the last four become one MsdName under the FenvinixName for that name.
            List<FenvinixName> ans = new List<FenvinixName>();

            // The template lines share one name and carry keys 00000 to 00002, so empty input
            // returns one FenvinixName holding three MsdName entries.
            if (Ebcdic.ThisSettings.FenvinixNames.Length == 0)
            {
                Ebcdic.ThisSettings.FenvinixNames =
                    "FenvinixName.00000\t登録名\t\\\\servernameorip\\e\tuserid\tpassword\tPAMSD000\r\n" +
                    "FenvinixName.00001\t登録名\t\\\\servernameorip\\f\tuserid\tpassword\tPAMSD001\r\n" +
                    "FenvinixName.00002\t登録名\t\\\\servernameorip\\g\tuserid\tpassword\tPAMSD002\r\n";
            }

            // RemoveEmptyEntries drops blank lines before the key counter runs, so a blank line
            // between entries does not break the sequence.
            string[] lines = Ebcdic.ThisSettings.FenvinixNames.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            int n = 0;
            foreach (var s in lines)
            {
                // Keys must run FenvinixName.00000, FenvinixName.00001 and so on in order; the first line
                // whose key is out of sequence or whose field count is not six ends parsing, and
                // later lines are dropped.
                string strKey = string.Format(m_cstrFenvinixNameFormat, n++);
                string[] items = s.Split('\t');
                if (items.Length != 6 || strKey != items[0])
                {
                    break;
                }

                // name が同じかどうか
                bool isHit = false;
                // Lines that share a registration name are merged into one FenvinixName holding several
                // MsdName entries, in file order.
                foreach (FenvinixName an in ans)
                {
                    if (an.Name == items[1])
                    {
                        an.Add(new MsdName(an, items[2], items[3], items[4], items[5]));
                        isHit = true;
                        break;
                    }
                }
                if (isHit == false) // アイテムなし?
                {
                    FenvinixName an = new FenvinixName(items[1]);
                    an.Add(new MsdName(an, items[2], items[3], items[4], items[5]));
                    ans.Add(an);
                }
            }

            return ans;
        }
        /**
         * 指定リストを登録名一覧に書き込む
         */
        public void SetFenvinixNames(List<FenvinixName> ans)
        {
            // Numbering restarts at zero and runs across all names, so the written keys always
            // match the sequence GetFenvinixNames expects.
            int n = 0;
            // Each MsdName of each FenvinixName becomes one line, with names in list order; no
            // field may contain a tab or CRLF, because GetFenvinixNames splits on them.
            StringBuilder sb = new StringBuilder();

            foreach (var v in ans)
            {
                foreach (var w in v)
                {
                    sb.Append(string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\r\n",
                        string.Format(m_cstrFenvinixNameFormat, n++),
                        v.Name,
                        w.Path,
                        w.UserId,
                        w.PassWord,
                        w.ImageName));
                }
            }
            // An empty list writes an empty block, which the next GetFenvinixNames call replaces
            // with the three template lines.
            Ebcdic.ThisSettings.FenvinixNames = sb.ToString();
        }
        /**
         * Backupのﾌｫｰﾏｯﾄの結果
         */
        public static string GetBackupRestoreFormat(string strRName, string strFormat = "")
        {
            // An empty strFormat selects the saved BackupRestorePath.
            string strPathFormat = strFormat.Length == 0 ? Ebcdic.ThisSettings.BackupRestorePath : strFormat;
            // The format arguments are: {0} the desktop folder, {1} the Personal folder, {2}
            // strRName, {3} the weekday from 0 for Sunday to 6 for Saturday, {4} the matching
            // kanji from the seven-character string, and {5} the current DateTime. With the
            // default path, name "X" on a Wednesday gives <desktop>\A-VX_BKUP\3\X.
            return string.Format(strPathFormat,
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    strRName,
                    (int)DateTime.Today.DayOfWeek,
                    "日月火水木金土"[(int)DateTime.Today.DayOfWeek],
                    DateTime.Now);
        }
        /**
         * LogのﾌｫｰﾏｯﾄのFormat
         */
        public static string GetBackupRestoreLogFormat(string strRName, string strFormat = "")
        {
            // Takes the same arguments in the same order as GetBackupRestoreFormat, so a log
            // format can use any of the placeholders a backup path uses.
            string strLogPathFormat = strFormat.Length == 0 ? Ebcdic.ThisSettings.BackupRestoreLogPath : strFormat;
            return string.Format(strLogPathFormat,
                    Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory),
                    Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                    strRName,
                    (int)DateTime.Today.DayOfWeek,
                    "日月火水木金土"[(int)DateTime.Today.DayOfWeek],
                    DateTime.Now);            
        }
        /// @brief バックアップﾌｧｲﾙの拡張子
        public static string BackupRestoreExtension
        {
            get
            {
                // The setting is read from the shared object, so this static property needs no
                // instance.
                if (Ebcdic.ThisSettings.IsBackupGzip == false)
                {
                    return ".az";
                }
                else
                {
                    return ".gz";
                }
            }
        }
        /// <summary>
        /// Each virtual property from here down reads and writes its public field without checks,
        /// so setting the field directly and setting the property change the same state.
        /// </summary>
        public virtual bool IsSpoolMultiCrLfToSingleCrLf
        {
            get { return m_isSpoolMultiCrLfToSingleCrLf; }
            set { m_isSpoolMultiCrLfToSingleCrLf = value; }
        }
        public virtual string CobolFileFormat
        {
            get { return m_cobolFileFormat; }
            set { m_cobolFileFormat = value; }
        }
        public virtual string CobolStartFormat
        {
            get { return m_cobolStartFormat; }
            set { m_cobolStartFormat = value; }
        }
        public virtual string CobolEndFormat
        {
            get { return m_cobolEndFormat; }
            set { m_cobolEndFormat = value; }
        }
        public virtual char CobolLineChar
        {
            get { return m_cobolLineChar; }
            set { m_cobolLineChar = value; }
        }
        public virtual string SulCobolExt
        {
            get { return m_sulCobolExt; }
            set { m_sulCobolExt = value; }
        }
        public virtual bool IsSaveFileExtTxt
        {
            get { return m_isSaveFileExtTxt; }
            set { m_isSaveFileExtTxt = value; }
        }
        public virtual bool IsDdfZeroSuppress
        {
            get { return m_isDdfZeroSuppress; }
            set { m_isDdfZeroSuppress = value; }
        }
        public virtual bool IsDdfZeroNoDisp
        {
            get { return m_isDdfZeroNoDisp; }
            set { m_isDdfZeroNoDisp = value; }
        }
        public virtual bool IsDdfIndexEntryHosei
        {
            get { return m_isDdfIndexEntryHosei; }
            set { m_isDdfIndexEntryHosei = value; }
        }
        public virtual bool IsSplNullToSpace
        {
            get { return m_isSplNullToSpace; }
            set { m_isSplNullToSpace = value; }
        }
        public virtual string SaveTableFolderName
        {
            get { return m_saveTableFolderName; }
            set { m_saveTableFolderName = value; }
        }
        public virtual bool IsDataGridVerticalScrollBarCapture
        {
            get { return m_isDataGridVerticalScrollBarCapture; }
            set { m_isDataGridVerticalScrollBarCapture = value; }
        }
        public virtual bool IsDispDeletedFile
        {
            get { return m_isDispDeletedFile; }
            set { m_isDispDeletedFile = value; }
        }
        public virtual int DdfTableKensu
        {
            get { return m_ddfTableKensu; }
            set { m_ddfTableKensu = value; }
        }
        public virtual bool IsSetDdfMatchColor
        {
            get { return m_isSetDdfMatchColor; }
            set { m_isSetDdfMatchColor = value; }
        }
        public virtual System.Drawing.Color DdfMatchBackColor
        {
            get { return m_ddfMatchBackColor; }
            set { m_ddfMatchBackColor = value; }
        }
        public virtual System.Drawing.Color DdfUnmatchBackColor
        {
            get { return m_ddfUnmatchBackColor; }
            set { m_ddfUnmatchBackColor = value; }
        }
        public virtual string OutputFiles
        {
            get { return m_outputFiles; }
            set { m_outputFiles = value; }
        }
        public virtual string InputFiles
        {
            get { return m_inputFiles; }
            set { m_inputFiles = value; }
        }
        public virtual string ValidFileNameChar
        {
            get { return m_validFileNameChar; }
            set { m_validFileNameChar = value; }
        }
        public virtual bool IsDispFdfDetails
        {
            get { return m_isDispFdfDetails; }
            set { m_isDispFdfDetails = value; }
        }
        public virtual bool IsDispFdfVolumeDetails
        {
            get { return m_isDispFdfVolumeDetails; }
            set { m_isDispFdfVolumeDetails = value; }
        }
        public virtual string ConvertYear
        {
            get { return m_convertYear; }
            set { m_convertYear = value; }
        }
        public virtual bool IsTabFdfCountDisp
        {
            get { return m_isTabFdfCountDisp; }
            set { m_isTabFdfCountDisp = value; }
        }
        public virtual ESPLKEISENMODE SplKeisenMode
        {
            get { return m_splKeisenMode; }
            set { m_splKeisenMode = value; }
        }
        public virtual string SplKeisenTeigi
        {
            get { return m_splKeisenTeigi; }
            set { m_splKeisenTeigi = value; }
        }
        public virtual bool UpdateRequired
        {
            get { return m_updateRequired; }
            set { m_updateRequired = value; }
        }
        public virtual string FenvinixNames
        {
            get { return m_fenvinixNames; }
            set { m_fenvinixNames = value; }
        }
        public virtual string DefineSysSpdir
        {
            get { return m_defineSysSpdir; }
            set { m_defineSysSpdir = value; }
        }
        public virtual bool IsSpdirAutoClose
        {
            get { return m_isSpdirAutoClose; }
            set { m_isSpdirAutoClose = value; }
        }
        public virtual string BackupRestorePath
        {
            get { return m_backupRestorePath; }
            set { m_backupRestorePath = value; }
        }
        public virtual bool IsBackupGzip
        {
            get { return m_isBackupGzip; }
            set { m_isBackupGzip = value; }
        }
        public virtual bool IsAutoBackup
        {
            get { return m_isAutoBackup; }
            set { m_isAutoBackup = value; }
        }
        public virtual string BackupRestoreLogPath
        {
            get { return m_backupRestoreLogPath; }
            set { m_backupRestoreLogPath = value; }
        }
        public virtual int BackupRestoreHistoryCount
        {
            get { return m_backupRestoreHistoryCount; }
            set { m_backupRestoreHistoryCount = value; }
        }
        public virtual int BackupRestoreIntervalHour
        {
            get { return m_backupRestoreIntervalHour; }
            set { m_backupRestoreIntervalHour = value; }
        }
        public virtual string UnprintCharFormat
        {
            get { return m_strUnprintCharFormat; }
            set { m_strUnprintCharFormat = value; }
        }
        public virtual string SaveCharCodeSet
        {
            get { return m_strSaveCharCodeSet; }
            set { m_strSaveCharCodeSet = value; }
        }
    }
} // namespace DorreRex

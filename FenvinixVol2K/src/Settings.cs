/*
 * Implements the library's settings contract by sending every overridden property getter and
 * setter straight to the per-user store, Properties.Settings.Default. This class keeps no fields
 * or cache, so each read comes from the store and each write changes the store at once. Only
 * FenvinixNames alters data on the way out, by rewriting its line breaks. Every other property
 * passes values through unchanged in both directions.
 */
using System;
using System.Drawing;
using DorreRex;

namespace FenvinixVol2K
{
    /// <summary>
    /// 環境設定。値は Properties.Settings (ユーザー設定) に置き、Save() で次回の起動に引き継ぐ。
    /// </summary>
    /// <remarks>
    /// IsAutoBackup は自動バックアップ中かどうかのその回限りの印なので、保存しない (基本クラスのまま)。
    /// </remarks>
    public class Settings : DorreRex.Settings
    {
        /// <summary>
        /// Properties.Settings.Default is one shared instance, so every object of this class reads
        /// and writes the same values, and a write through one object is seen at once through any
        /// other.
        /// </summary>
        public override bool IsSpoolMultiCrLfToSingleCrLf
        {
            get { return Properties.Settings.Default.IsSpoolMultiCrLfToSingleCrLf; }
            set { Properties.Settings.Default.IsSpoolMultiCrLfToSingleCrLf = value; }
        }
        /// <summary>
        /// The three COBOL format strings pass through unchanged, and nothing here checks that they
        /// are non-null or well formed, so whatever a caller sets is exactly what later reads
        /// return.
        /// </summary>
        public override string CobolFileFormat
        {
            get { return Properties.Settings.Default.CobolFileFormat; }
            set { Properties.Settings.Default.CobolFileFormat = value; }
        }
        public override string CobolStartFormat
        {
            get { return Properties.Settings.Default.CobolStartFormat; }
            set { Properties.Settings.Default.CobolStartFormat = value; }
        }
        public override string CobolEndFormat
        {
            get { return Properties.Settings.Default.CobolEndFormat; }
            set { Properties.Settings.Default.CobolEndFormat = value; }
        }
        /// <summary>
        /// The store keeps this as a char, so the value is exactly one UTF-16 code unit.
        /// </summary>
        public override char CobolLineChar
        {
            get { return Properties.Settings.Default.CobolLineChar; }
            set { Properties.Settings.Default.CobolLineChar = value; }
        }
        public override string SulCobolExt
        {
            get { return Properties.Settings.Default.SulCobolExt; }
            set { Properties.Settings.Default.SulCobolExt = value; }
        }
        public override bool IsSaveFileExtTxt
        {
            get { return Properties.Settings.Default.IsSaveFileExtTxt; }
            set { Properties.Settings.Default.IsSaveFileExtTxt = value; }
        }
        public override bool IsDdfZeroSuppress
        {
            get { return Properties.Settings.Default.IsDdfZeroSuppress; }
            set { Properties.Settings.Default.IsDdfZeroSuppress = value; }
        }
        public override bool IsDdfZeroNoDisp
        {
            get { return Properties.Settings.Default.IsDdfZeroNoDisp; }
            set { Properties.Settings.Default.IsDdfZeroNoDisp = value; }
        }
        public override bool IsDdfIndexEntryHosei
        {
            get { return Properties.Settings.Default.IsDdfIndexEntryHosei; }
            set { Properties.Settings.Default.IsDdfIndexEntryHosei = value; }
        }
        public override bool IsSplNullToSpace
        {
            get { return Properties.Settings.Default.IsSplNullToSpace; }
            set { Properties.Settings.Default.IsSplNullToSpace = value; }
        }
        public override string SaveTableFolderName
        {
            get { return Properties.Settings.Default.SaveTableFolderName; }
            set { Properties.Settings.Default.SaveTableFolderName = value; }
        }
        public override bool IsDataGridVerticalScrollBarCapture
        {
            get { return Properties.Settings.Default.IsDataGridVerticalScrollBarCapture; }
            set { Properties.Settings.Default.IsDataGridVerticalScrollBarCapture = value; }
        }
        public override bool IsDispDeletedFile
        {
            get { return Properties.Settings.Default.IsDispDeletedFile; }
            set { Properties.Settings.Default.IsDispDeletedFile = value; }
        }
        /// <summary>
        /// Any int, including zero or a negative number, is stored as given, because this property
        /// applies no range limit.
        /// </summary>
        public override int DdfTableKensu
        {
            get { return Properties.Settings.Default.DdfTableKensu; }
            set { Properties.Settings.Default.DdfTableKensu = value; }
        }
        public override bool IsSetDdfMatchColor
        {
            get { return Properties.Settings.Default.IsSetDdfMatchColor; }
            set { Properties.Settings.Default.IsSetDdfMatchColor = value; }
        }
        /// <summary>
        /// Each Color is handed to the store as given, and the match and unmatch back colors are
        /// two separate entries, so changing one leaves the other as it was.
        /// </summary>
        public override Color DdfMatchBackColor
        {
            get { return Properties.Settings.Default.DdfMatchBackColor; }
            set { Properties.Settings.Default.DdfMatchBackColor = value; }
        }
        public override Color DdfUnmatchBackColor
        {
            get { return Properties.Settings.Default.DdfUnmatchBackColor; }
            set { Properties.Settings.Default.DdfUnmatchBackColor = value; }
        }
        /// <summary>
        /// Each of these is kept as one plain string, and unlike FenvinixNames no line-break or
        /// other conversion is applied on read.
        /// </summary>
        public override string OutputFiles
        {
            get { return Properties.Settings.Default.OutputFiles; }
            set { Properties.Settings.Default.OutputFiles = value; }
        }
        public override string InputFiles
        {
            get { return Properties.Settings.Default.InputFiles; }
            set { Properties.Settings.Default.InputFiles = value; }
        }
        public override string ValidFileNameChar
        {
            get { return Properties.Settings.Default.ValidFileNameChar; }
            set { Properties.Settings.Default.ValidFileNameChar = value; }
        }
        public override bool IsDispFdfDetails
        {
            get { return Properties.Settings.Default.IsDispFdfDetails; }
            set { Properties.Settings.Default.IsDispFdfDetails = value; }
        }
        public override bool IsDispFdfVolumeDetails
        {
            get { return Properties.Settings.Default.IsDispFdfVolumeDetails; }
            set { Properties.Settings.Default.IsDispFdfVolumeDetails = value; }
        }
        /// <summary>
        /// Held as a string rather than a number, so no parsing or range check happens when it is
        /// set.
        /// </summary>
        public override string ConvertYear
        {
            get { return Properties.Settings.Default.ConvertYear; }
            set { Properties.Settings.Default.ConvertYear = value; }
        }
        public override bool IsTabFdfCountDisp
        {
            get { return Properties.Settings.Default.IsTabFdfCountDisp; }
            set { Properties.Settings.Default.IsTabFdfCountDisp = value; }
        }
        /// <summary>
        /// Any value of the enum type is passed to the store unchanged, including a number with no
        /// named member.
        /// </summary>
        public override ESPLKEISENMODE SplKeisenMode
        {
            get { return Properties.Settings.Default.SplKeisenMode; }
            set { Properties.Settings.Default.SplKeisenMode = value; }
        }
        public override string SplKeisenTeigi
        {
            get { return Properties.Settings.Default.SplKeisenTeigi; }
            set { Properties.Settings.Default.SplKeisenTeigi = value; }
        }
        public override bool UpdateRequired
        {
            get { return Properties.Settings.Default.UpdateRequired; }
            set { Properties.Settings.Default.UpdateRequired = value; }
        }
        /// <summary>
        /// Replacing CRLF with LF first keeps existing pairs from doubling: "a\r\nb\nc" becomes
        /// "a\nb\nc" and then "a\r\nb\r\nc". A lone CR is left as it is, and a null stored value
        /// makes Replace throw NullReferenceException.
        /// </summary>
        public override string FenvinixNames
        {
            // 行の区切りは CRLF (GetFenvinixNames)。設定ファイルの読込みで LF だけになっていても戻す
            get { return Properties.Settings.Default.FenvinixNames.Replace("\r\n", "\n").Replace("\n", "\r\n"); }
            // The setter stores the text without conversion, so the store may hold LF-only breaks
            // while every read through this property still yields CRLF.
            set { Properties.Settings.Default.FenvinixNames = value; }
        }
        public override string DefineSysSpdir
        {
            get { return Properties.Settings.Default.DefineSysSpdir; }
            set { Properties.Settings.Default.DefineSysSpdir = value; }
        }
        public override bool IsSpdirAutoClose
        {
            get { return Properties.Settings.Default.IsSpdirAutoClose; }
            set { Properties.Settings.Default.IsSpdirAutoClose = value; }
        }
        /// <summary>
        /// Path strings are stored as given, and nothing here checks that the folder or log
        /// location exists or is rooted.
        /// </summary>
        public override string BackupRestorePath
        {
            get { return Properties.Settings.Default.BackupRestorePath; }
            set { Properties.Settings.Default.BackupRestorePath = value; }
        }
        public override bool IsBackupGzip
        {
            get { return Properties.Settings.Default.IsBackupGzip; }
            set { Properties.Settings.Default.IsBackupGzip = value; }
        }
        public override string BackupRestoreLogPath
        {
            get { return Properties.Settings.Default.BackupRestoreLogPath; }
            set { Properties.Settings.Default.BackupRestoreLogPath = value; }
        }
        /// <summary>
        /// Both counts are plain ints with no lower or upper bound enforced here, so zero and
        /// negative values reach the store and every later read.
        /// </summary>
        public override int BackupRestoreHistoryCount
        {
            get { return Properties.Settings.Default.BackupRestoreHistoryCount; }
            set { Properties.Settings.Default.BackupRestoreHistoryCount = value; }
        }
        public override int BackupRestoreIntervalHour
        {
            get { return Properties.Settings.Default.BackupRestoreIntervalHour; }
            set { Properties.Settings.Default.BackupRestoreIntervalHour = value; }
        }
        public override string UnprintCharFormat
        {
            get { return Properties.Settings.Default.UnprintCharFormat; }
            set { Properties.Settings.Default.UnprintCharFormat = value; }
        }
        /// <summary>
        /// Like the rest, this forwards both ways without conversion, so FenvinixNames is the only
        /// property whose read can differ from what was set.
        /// </summary>
        public override string SaveCharCodeSet
        {
            get { return Properties.Settings.Default.SaveCharCodeSet; }
            set { Properties.Settings.Default.SaveCharCodeSet = value; }
        }
    }
}

#pragma warning disable 1591

namespace FenvinixVol2K.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point SplCnvWindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["SplCnvWindowLocation"]));
            }
            set {
                this["SplCnvWindowLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("640, 140")]
        public global::System.Drawing.Size SplCnvWindowSize {
            get {
                return ((global::System.Drawing.Size)(this["SplCnvWindowSize"]));
            }
            set {
                this["SplCnvWindowSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public global::System.Windows.Forms.FormWindowState SplCnvWindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["SplCnvWindowState"]));
            }
            set {
                this["SplCnvWindowState"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("-1, -1")]
        public global::System.Drawing.Point MainWindowLocation {
            get {
                return ((global::System.Drawing.Point)(this["MainWindowLocation"]));
            }
            set {
                this["MainWindowLocation"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Size MainWindowSize {
            get {
                return ((global::System.Drawing.Size)(this["MainWindowSize"]));
            }
            set {
                this["MainWindowSize"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Normal")]
        public global::System.Windows.Forms.FormWindowState MainWindowState {
            get {
                return ((global::System.Windows.Forms.FormWindowState)(this["MainWindowState"]));
            }
            set {
                this["MainWindowState"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsSpoolMultiCrLfToSingleCrLf {
            get {
                return ((bool)(this["IsSpoolMultiCrLfToSingleCrLf"]));
            }
            set {
                this["IsSpoolMultiCrLfToSingleCrLf"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<string>{0}-LST</string>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public string CobolFileFormat {
            get {
                return ((string)(this["CobolFileFormat"]));
            }
            set {
                this["CobolFileFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<string> {1}:{2} Start </string>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public string CobolStartFormat {
            get {
                return ((string)(this["CobolStartFormat"]));
            }
            set {
                this["CobolStartFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<string> {1}:{2} End </string>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public string CobolEndFormat {
            get {
                return ((string)(this["CobolEndFormat"]));
            }
            set {
                this["CobolEndFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<char>61</char>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public char CobolLineChar {
            get {
                return ((char)(this["CobolLineChar"]));
            }
            set {
                this["CobolLineChar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".cbl")]
        public string SulCobolExt {
            get {
                return ((string)(this["SulCobolExt"]));
            }
            set {
                this["SulCobolExt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsSaveFileExtTxt {
            get {
                return ((bool)(this["IsSaveFileExtTxt"]));
            }
            set {
                this["IsSaveFileExtTxt"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsDdfZeroSuppress {
            get {
                return ((bool)(this["IsDdfZeroSuppress"]));
            }
            set {
                this["IsDdfZeroSuppress"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDdfZeroNoDisp {
            get {
                return ((bool)(this["IsDdfZeroNoDisp"]));
            }
            set {
                this["IsDdfZeroNoDisp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsDdfIndexEntryHosei {
            get {
                return ((bool)(this["IsDdfIndexEntryHosei"]));
            }
            set {
                this["IsDdfIndexEntryHosei"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSplNullToSpace {
            get {
                return ((bool)(this["IsSplNullToSpace"]));
            }
            set {
                this["IsSplNullToSpace"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveTableFolderName {
            get {
                return ((string)(this["SaveTableFolderName"]));
            }
            set {
                this["SaveTableFolderName"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsDataGridVerticalScrollBarCapture {
            get {
                return ((bool)(this["IsDataGridVerticalScrollBarCapture"]));
            }
            set {
                this["IsDataGridVerticalScrollBarCapture"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsDispDeletedFile {
            get {
                return ((bool)(this["IsDispDeletedFile"]));
            }
            set {
                this["IsDispDeletedFile"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int DdfTableKensu {
            get {
                return ((int)(this["DdfTableKensu"]));
            }
            set {
                this["DdfTableKensu"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSetDdfMatchColor {
            get {
                return ((bool)(this["IsSetDdfMatchColor"]));
            }
            set {
                this["IsSetDdfMatchColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White")]
        public global::System.Drawing.Color DdfMatchBackColor {
            get {
                return ((global::System.Drawing.Color)(this["DdfMatchBackColor"]));
            }
            set {
                this["DdfMatchBackColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Gray")]
        public global::System.Drawing.Color DdfUnmatchBackColor {
            get {
                return ((global::System.Drawing.Color)(this["DdfUnmatchBackColor"]));
            }
            set {
                this["DdfUnmatchBackColor"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OutputFiles {
            get {
                return ((string)(this["OutputFiles"]));
            }
            set {
                this["OutputFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InputFiles {
            get {
                return ((string)(this["InputFiles"]));
            }
            set {
                this["InputFiles"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<string>_</string>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public string ValidFileNameChar {
            get {
                return ((string)(this["ValidFileNameChar"]));
            }
            set {
                this["ValidFileNameChar"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDispFdfDetails {
            get {
                return ((bool)(this["IsDispFdfDetails"]));
            }
            set {
                this["IsDispFdfDetails"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDispFdfVolumeDetails {
            get {
                return ((bool)(this["IsDispFdfVolumeDetails"]));
            }
            set {
                this["IsDispFdfVolumeDetails"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConvertYear {
            get {
                return ((string)(this["ConvertYear"]));
            }
            set {
                this["ConvertYear"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsTabFdfCountDisp {
            get {
                return ((bool)(this["IsTabFdfCountDisp"]));
            }
            set {
                this["IsTabFdfCountDisp"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("DEFAULT")]
        public global::DorreRex.ESPLKEISENMODE SplKeisenMode {
            get {
                return ((global::DorreRex.ESPLKEISENMODE)(this["SplKeisenMode"]));
            }
            set {
                this["SplKeisenMode"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public string SplKeisenTeigi {
            get {
                return ((string)(this["SplKeisenTeigi"]));
            }
            set {
                this["SplKeisenTeigi"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool UpdateRequired {
            get {
                return ((bool)(this["UpdateRequired"]));
            }
            set {
                this["UpdateRequired"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string FenvinixNames {
            get {
                return ((string)(this["FenvinixNames"]));
            }
            set {
                this["FenvinixNames"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefineSysSpdir {
            get {
                return ((string)(this["DefineSysSpdir"]));
            }
            set {
                this["DefineSysSpdir"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSpdirAutoClose {
            get {
                return ((bool)(this["IsSpdirAutoClose"]));
            }
            set {
                this["IsSpdirAutoClose"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\A-VX_BKUP\\{3}\\{2}")]
        public string BackupRestorePath {
            get {
                return ((string)(this["BackupRestorePath"]));
            }
            set {
                this["BackupRestorePath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsBackupGzip {
            get {
                return ((bool)(this["IsBackupGzip"]));
            }
            set {
                this["IsBackupGzip"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("{0}\\A-VX_BKUP\\log")]
        public string BackupRestoreLogPath {
            get {
                return ((string)(this["BackupRestoreLogPath"]));
            }
            set {
                this["BackupRestoreLogPath"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int BackupRestoreHistoryCount {
            get {
                return ((int)(this["BackupRestoreHistoryCount"]));
            }
            set {
                this["BackupRestoreHistoryCount"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public int BackupRestoreIntervalHour {
            get {
                return ((int)(this["BackupRestoreIntervalHour"]));
            }
            set {
                this["BackupRestoreIntervalHour"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<string>?</string>")]
        [global::System.Configuration.SettingsSerializeAsAttribute(global::System.Configuration.SettingsSerializeAs.Xml)]
        public string UnprintCharFormat {
            get {
                return ((string)(this["UnprintCharFormat"]));
            }
            set {
                this["UnprintCharFormat"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveCharCodeSet {
            get {
                return ((string)(this["SaveCharCodeSet"]));
            }
            set {
                this["SaveCharCodeSet"] = value;
            }
        }
    }
}

#pragma warning restore 1591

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
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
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
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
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
    }
}

#pragma warning restore 1591

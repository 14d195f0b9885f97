/*
 * Hooks the saving event so that, right before each save, every settings property is written back
 * with its own value.
 */
using System.ComponentModel;
using System.Configuration;

namespace FenvinixVol2K.Properties {
    
    public sealed partial class Settings {
        
        public Settings() {
            this.SettingsSaving += this.SettingsSavingEventHandler;
        }
        
        /// <summary>
        /// 保存の前に全ての設定を変更済みにする。Mono は変更されていない設定を空の値で書き出し、
        /// 次の起動で規定値が失われるため。
        /// </summary>
        private void SettingsSavingEventHandler(object sender, CancelEventArgs e) {
            foreach (SettingsProperty property in this.Properties) {
                // Reading yields the current or default value, and assigning it marks the property
                // changed.
                this[property.Name] = this[property.Name];
            }
        }
    }
}

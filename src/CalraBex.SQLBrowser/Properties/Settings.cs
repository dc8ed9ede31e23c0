/*
 * Adds a constructor to the generated Settings class that registers it with KeepDefaultsOnSave.
 * SettingsToolBar registers the same way, so both rewrite every property with its own value in
 * SettingsSaving, just before they are saved.
 */
using System.Configuration;

namespace CalraBex.SQLBrowser.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
            KeepDefaultsOnSave(this);
        }
        
        /// <summary>
        /// Mono の設定プロバイダーは既定値のままの設定を空の値で保存するので、保存の前にすべて設定し直す。
        /// </summary>
        internal static void KeepDefaultsOnSave(ApplicationSettingsBase settings) {
            settings.SettingsSaving += (sender, e) => {
                foreach (SettingsProperty property in settings.Properties) {
                    settings[property.Name] = settings[property.Name];
                }
            };
        }
    }
}

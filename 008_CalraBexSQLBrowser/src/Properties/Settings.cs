using System.Configuration;

namespace CalraBex.SQLBrowser.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
            // Mono の設定プロバイダーは既定値のままの設定を空の値で保存するので、保存の前にすべて設定し直す
            this.SettingsSaving += (sender, e) => {
                foreach (SettingsProperty property in this.Properties) {
                    this[property.Name] = this[property.Name];
                }
            };
        }
    }
}

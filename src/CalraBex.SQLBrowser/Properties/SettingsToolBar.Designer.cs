namespace CalraBex.SQLBrowser.Properties {
    
    
    /// <summary>
    /// ツールバーの表示と位置の設定
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class SettingsToolBar : global::System.Configuration.ApplicationSettingsBase {
        
        private static SettingsToolBar defaultInstance = ((SettingsToolBar)(global::System.Configuration.SettingsBase.Synchronized(new SettingsToolBar())));
        
        public static SettingsToolBar Default {
            get {
                return defaultInstance;
            }
        }
        
        public SettingsToolBar() {
            Settings.KeepDefaultsOnSave(this);
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VisibleToolBarStandard {
            get {
                return ((bool)(this["VisibleToolBarStandard"]));
            }
            set {
                this["VisibleToolBarStandard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VisibleToolBarEdit {
            get {
                return ((bool)(this["VisibleToolBarEdit"]));
            }
            set {
                this["VisibleToolBarEdit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool VisibleToolBarDataBase {
            get {
                return ((bool)(this["VisibleToolBarDataBase"]));
            }
            set {
                this["VisibleToolBarDataBase"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3, 0")]
        public global::System.Drawing.Point LocationToolBarStandard {
            get {
                return ((global::System.Drawing.Point)(this["LocationToolBarStandard"]));
            }
            set {
                this["LocationToolBarStandard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3, 25")]
        public global::System.Drawing.Point LocationToolBarEdit {
            get {
                return ((global::System.Drawing.Point)(this["LocationToolBarEdit"]));
            }
            set {
                this["LocationToolBarEdit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3, 50")]
        public global::System.Drawing.Point LocationToolBarDataBase {
            get {
                return ((global::System.Drawing.Point)(this["LocationToolBarDataBase"]));
            }
            set {
                this["LocationToolBarDataBase"] = value;
            }
        }
    }
}

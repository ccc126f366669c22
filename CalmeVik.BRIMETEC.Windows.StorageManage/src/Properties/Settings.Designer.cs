namespace CalmeVik.BRIMETEC.Windows.StorageManage.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("商品标价签")]
        public string MdcPriceTagTitle {
            get {
                return ((string)(this["MdcPriceTagTitle"]));
            }
            set {
                this["MdcPriceTagTitle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("商品标价签")]
        public string MdcChsPriceTagTitle {
            get {
                return ((string)(this["MdcChsPriceTagTitle"]));
            }
            set {
                this["MdcChsPriceTagTitle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("样式一")]
        public string MdcPriceTagStyle {
            get {
                return ((string)(this["MdcPriceTagStyle"]));
            }
            set {
                this["MdcPriceTagStyle"] = value;
            }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("样式一")]
        public string MdcChsPriceTagStyle
        {
            get
            {
                return ((string)(this["MdcChsPriceTagStyle"]));
            }
            set
            {
                this["MdcChsPriceTagStyle"] = value;
            }
        }
    }
}

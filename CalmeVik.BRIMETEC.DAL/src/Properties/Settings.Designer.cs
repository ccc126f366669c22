namespace CalmeVik.BRIMETEC.DAL.Properties {
    
    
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
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int BaseInfoTime {
            get {
                return ((int)(this["BaseInfoTime"]));
            }
            set {
                this["BaseInfoTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DictionaryMdcTime {
            get {
                return ((int)(this["DictionaryMdcTime"]));
            }
            set {
                this["DictionaryMdcTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int DictionaryMdcChsTime {
            get {
                return ((int)(this["DictionaryMdcChsTime"]));
            }
            set {
                this["DictionaryMdcChsTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InChsStorageTime {
            get {
                return ((int)(this["InChsStorageTime"]));
            }
            set {
                this["InChsStorageTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InChsStorageHistoryTime {
            get {
                return ((int)(this["InChsStorageHistoryTime"]));
            }
            set {
                this["InChsStorageHistoryTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InStorageTime {
            get {
                return ((int)(this["InStorageTime"]));
            }
            set {
                this["InStorageTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InStorageHistoryTime {
            get {
                return ((int)(this["InStorageHistoryTime"]));
            }
            set {
                this["InStorageHistoryTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InterChsPlanTime {
            get {
                return ((int)(this["InterChsPlanTime"]));
            }
            set {
                this["InterChsPlanTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int InterPlanTime {
            get {
                return ((int)(this["InterPlanTime"]));
            }
            set {
                this["InterPlanTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MdcChsRoomTime {
            get {
                return ((int)(this["MdcChsRoomTime"]));
            }
            set {
                this["MdcChsRoomTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int MdcRoomTime {
            get {
                return ((int)(this["MdcRoomTime"]));
            }
            set {
                this["MdcRoomTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int RetailChsTime {
            get {
                return ((int)(this["RetailChsTime"]));
            }
            set {
                this["RetailChsTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int RetailTime {
            get {
                return ((int)(this["RetailTime"]));
            }
            set {
                this["RetailTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int OutRetailTime {
            get {
                return ((int)(this["OutRetailTime"]));
            }
            set {
                this["OutRetailTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int OutRetailChsTime {
            get {
                return ((int)(this["OutRetailChsTime"]));
            }
            set {
                this["OutRetailChsTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CheckChsStorageTime {
            get {
                return ((int)(this["CheckChsStorageTime"]));
            }
            set {
                this["CheckChsStorageTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int CheckStorageTime {
            get {
                return ((int)(this["CheckStorageTime"]));
            }
            set {
                this["CheckStorageTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int UnCheckStorageTime {
            get {
                return ((int)(this["UnCheckStorageTime"]));
            }
            set {
                this["UnCheckStorageTime"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int UnCheckChsStorageTime {
            get {
                return ((int)(this["UnCheckChsStorageTime"]));
            }
            set {
                this["UnCheckChsStorageTime"] = value;
            }
        }
    }
}

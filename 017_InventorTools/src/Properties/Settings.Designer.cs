namespace ITMultiInsert.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner {
            get {
                return ((string)(this["Normteilordner"]));
            }
            set {
                this["Normteilordner"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner0 {
            get {
                return ((string)(this["Normteilordner0"]));
            }
            set {
                this["Normteilordner0"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner1 {
            get {
                return ((string)(this["Normteilordner1"]));
            }
            set {
                this["Normteilordner1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner2 {
            get {
                return ((string)(this["Normteilordner2"]));
            }
            set {
                this["Normteilordner2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner3 {
            get {
                return ((string)(this["Normteilordner3"]));
            }
            set {
                this["Normteilordner3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner4 {
            get {
                return ((string)(this["Normteilordner4"]));
            }
            set {
                this["Normteilordner4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Normteilordner5 {
            get {
                return ((string)(this["Normteilordner5"]));
            }
            set {
                this["Normteilordner5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool NormteilordnerVerwenden {
            get {
                return ((bool)(this["NormteilordnerVerwenden"]));
            }
            set {
                this["NormteilordnerVerwenden"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Bohrungsdurchmesser {
            get {
                return ((int)(this["Bohrungsdurchmesser"]));
            }
            set {
                this["Bohrungsdurchmesser"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool KlemmlängeVerwenden {
            get {
                return ((bool)(this["KlemmlängeVerwenden"]));
            }
            set {
                this["KlemmlängeVerwenden"] = value;
            }
        }
    }
}

namespace ITKomponentenErsetzenMehrereMitZeichnung.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UngefragtÜberschreiben {
            get {
                return ((bool)(this["UngefragtÜberschreiben"]));
            }
            set {
                this["UngefragtÜberschreiben"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Ersetzte_markieren {
            get {
                return ((bool)(this["Ersetzte_markieren"]));
            }
            set {
                this["Ersetzte_markieren"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Sichtbarkeit {
            get {
                return ((bool)(this["Sichtbarkeit"]));
            }
            set {
                this["Sichtbarkeit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NurKopieren_NichtErsetzen {
            get {
                return ((bool)(this["NurKopieren_NichtErsetzen"]));
            }
            set {
                this["NurKopieren_NichtErsetzen"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
        public global::System.Drawing.Point LetztePos {
            get {
                return ((global::System.Drawing.Point)(this["LetztePos"]));
            }
            set {
                this["LetztePos"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("979, 582")]
        public global::System.Drawing.Size LetzteSize {
            get {
                return ((global::System.Drawing.Size)(this["LetzteSize"]));
            }
            set {
                this["LetzteSize"] = value;
            }
        }
    }
}

namespace ITKomponentenErsetzenMehrereMitZeichnung.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ITKomponentenErsetzenMehrereMitZeichnung.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap ICO_Iam {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ICO_Iam")));
            }
        }
        
        internal static System.Drawing.Bitmap ICO_Idw {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ICO_Idw")));
            }
        }
        
        internal static System.Drawing.Bitmap ICO_IdwAktualisieren {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ICO_IdwAktualisieren")));
            }
        }
        
        internal static System.Drawing.Bitmap ICO_Ipt {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ICO_Ipt")));
            }
        }
        
        internal static System.Drawing.Bitmap ICO_UnkownDoucmentIcon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ICO_UnkownDoucmentIcon")));
            }
        }
        
        internal static System.Drawing.Bitmap ICO_Regeln {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("ICO_Regeln")));
            }
        }
        
        internal static System.Drawing.Bitmap GDK_logo_Icon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("GDK_logo_Icon")));
            }
        }
    }
}

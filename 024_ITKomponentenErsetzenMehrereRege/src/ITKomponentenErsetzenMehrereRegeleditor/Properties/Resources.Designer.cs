namespace ITKomponentenErsetzenMehrereRegeleditor.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("ITKomponentenErsetzenMehrereRegeleditor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static System.Drawing.Bitmap PrimaryIcon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("PrimaryIcon")));
            }
        }
        
        internal static System.Drawing.Bitmap SecondaryIcon {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("SecondaryIcon")));
            }
        }
        
        internal static System.Drawing.Bitmap InfoButton {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("InfoButton")));
            }
        }
    }
}

namespace KomponenteErsetzenDurchKopieMitIDW.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    internal class Resources
    {
        private static CultureInfo culture;
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("KomponenteErsetzenDurchKopieMitIDW.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap BitmapA
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("3D_Modell_ersetzen20x20", culture);
            }
        }

        internal static global::System.Drawing.Bitmap BitmapB
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("3D_Modell20x20", culture);
            }
        }

        internal static global::System.Drawing.Bitmap BitmapC
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("Ablauf", culture);
            }
        }

        internal static global::System.Drawing.Bitmap BitmapD
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("Ansicht_ersetzen20x20", culture);
            }
        }

        internal static global::System.Drawing.Bitmap BitmapE
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("Ansicht20x20", culture);
            }
        }

        internal static global::System.Drawing.Bitmap BitmapF
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("DELETE", culture);
            }
        }

        internal static global::System.Drawing.Bitmap BitmapG
        {
            get
            {
                return (global::System.Drawing.Bitmap) ResourceManager.GetObject("REGISTREREN", culture);
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return culture;
            }
            set
            {
                culture = value;
            }
        }
    }

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings) ApplicationSettingsBase.Synchronized(new Settings()));

        private void SettingChangingEventHandler(object sender, SettingChangingEventArgs e)
        {
        }

        private void SettingsSavingEventHandler(object sender, CancelEventArgs e)
        {
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("")]
        public string AuszublendenderPfadteil
        {
            get => ((string) this["AuszublendenderPfadteil"]);
            set => this["AuszublendenderPfadteil"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool Ersetzte_markieren
        {
            get => ((bool) this["Ersetzte_markieren"]);
            set => this["Ersetzte_markieren"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool Fragen_vor_Migration
        {
            get => ((bool) this["Fragen_vor_Migration"]);
            set => this["Fragen_vor_Migration"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool FavoritSichtbar
        {
            get => ((bool) this["FavoritSichtbar"]);
            set => this["FavoritSichtbar"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool IDW_exportieren
        {
            get => ((bool) this["IDW_exportieren"]);
            set => this["IDW_exportieren"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool IDW_kopieren
        {
            get => ((bool) this["IDW_kopieren"]);
            set => this["IDW_kopieren"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0, 0")]
        public Point LetztePos
        {
            get => ((Point) this["LetztePos"]);
            set => this["LetztePos"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool nach_Muster
        {
            get => ((bool) this["nach_Muster"]);
            set => this["nach_Muster"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool NurDateiname
        {
            get => ((bool) this["NurDateiname"]);
            set => this["NurDateiname"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("False")]
        public bool PfadTeilAusblenden
        {
            get => ((bool) this["PfadTeilAusblenden"]);
            set => this["PfadTeilAusblenden"] = value;
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("True")]
        public bool VollständigerPfad
        {
            get => ((bool) this["VollständigerPfad"]);
            set => this["VollständigerPfad"] = value;
        }

        public static Settings Default => defaultInstance;
    }
}

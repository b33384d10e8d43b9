using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace InventorTools.Properties
{
    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0, 0")]
        [DebuggerNonUserCode]
        public Point LetztePos
        {
            get
            {
                return (Point)this[StringResourceCache.GetString(36127)];
            }
            set
            {
                this[StringResourceCache.GetString(36137)] = value;
            }
        }
    }
}

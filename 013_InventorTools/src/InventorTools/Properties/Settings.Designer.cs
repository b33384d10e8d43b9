using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace InventorTools.Properties
{
    internal sealed partial class Settings : ApplicationSettingsBase
    {
    }
}

using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace InventorTools.Properties
{
  internal sealed partial class Settings : ApplicationSettingsBase
  {
    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("0")]
    public int NummerngeneratorHeight
    {
      get => (int) this["NummerngeneratorHeight"];
      set => this["NummerngeneratorHeight"] = (object) value;
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("0")]
    public int NummerngeneratorWidth
    {
      get => (int) this["NummerngeneratorWidth"];
      set => this["NummerngeneratorWidth"] = (object) value;
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("0, 0")]
    public Point LetztePos
    {
      get => (Point) this["LetztePos"];
      set => this["LetztePos"] = (object) value;
    }

    [UserScopedSetting]
    [DebuggerNonUserCode]
    [DefaultSettingValue("487, 815")]
    public Size LetzteSize
    {
      get => (Size) this["LetzteSize"];
      set => this["LetzteSize"] = (object) value;
    }

    public Settings()
    {
    }

    private void MySettingsSettingChanging(object sender, SettingChangingEventArgs e)
    {
    }

    private void MySettingsSettingsSaving(object sender, CancelEventArgs e)
    {
    }
  }
}

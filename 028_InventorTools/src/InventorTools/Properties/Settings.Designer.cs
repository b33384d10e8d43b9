using System.Configuration;
using System.Drawing;

namespace InventorTools.Properties
{
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{
		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string SofortOeffnenText
		{
			get
			{
				return (string)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(21827));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(21786), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool DetailgenauigkeitFragen
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(21764));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(21740), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool AktualisierungIDWFragen
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(21716));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(21692), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ZustandSchaltenIstAufgeklappt
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(21668));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(21642), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("80")]
		public int ZustandSchaltenTransparenz
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(21599));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(21568), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool AuswahlssatzRekursiv
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(22519));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(22478), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string ExemplarEinfaerbenKonfiguration
		{
			get
			{
				return (string)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(22437));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(27947), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
		public Point BrowsernamenIptLetztePos
		{
			get
			{
				return (Point)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(27915));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(27883), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ZustandSchaltenRekursiv
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(27846));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(27822), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ZustandSchaltenAbhängLöschenInkonsitente
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(27798));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(27755), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("0, 0")]
		public Point ZustandSchaltenLetztePos
		{
			get
			{
				return (Point)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(27708));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(27687), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool ZustandSchaltenNurInhaltscenter
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(27662));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28654), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool ZustandSchaltenAbhängLöschenRedundante
		{
			get
			{
				return (bool)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(28622));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28577), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("100")]
		public int LaengeSchrittKlein_X
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(28536));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28519), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("100")]
		public int LaengeSchrittKlein_Y
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(28498));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28473), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("100")]
		public int LaengeSchrittKlein_Z
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(28452));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28425), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("500")]
		public int LaengeSchrittGross_X
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(28404));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28229), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("500")]
		public int LaengeSchrittGross_Y
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(28198));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(28173), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("500")]
		public int LaengeSchrittGross_Z
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(25080));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(25063), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("5")]
		public double WinkelSchrittKlein
		{
			get
			{
				return (double)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(25042));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(25002), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("15")]
		public double WinkelSchrittGross
		{
			get
			{
				return (double)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(24969));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(24954), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("250")]
		public int LaengeRundenBenDef
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(24935));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(24912), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("500")]
		public int LaengeRundenWert
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(24893));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(24876), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("15")]
		public int WinkelRundenWert
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(24858));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(24816), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("90")]
		public int WinkelRundenBenDef
		{
			get
			{
				return (int)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(24789));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(24774), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("mm")]
		public string PP_LengthUnits
		{
			get
			{
				return (string)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(24603));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(25583), (object)value);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
		[global::System.Configuration.DefaultSettingValueAttribute("grd")]
		public string PP_AngleUnits
		{
			get
			{
				return (string)global::SettingsValueGetter.Get(this, global::EmbeddedStringTable.Lookup(25539));
			}
			set
			{
				global::SettingsValueSetter.Set(this, global::EmbeddedStringTable.Lookup(25521), (object)value);
			}
		}
	}
}

using System.CodeDom.Compiler;
using System.Configuration;
using System.Configuration.Internal;
using System.Diagnostics;
using System.Drawing;

namespace SpeichernUnterUndOeffnenMitIDW.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.3.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)ApplicationSettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("True")]
		public bool VollständigerPfad
		{
			get
			{
				return (bool)this["VollständigerPfad"];
			}
			set
			{
				this["VollständigerPfad"] = value;
			}
		}

		[DebuggerNonUserCode]
		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool NurDateiname
		{
			get
			{
				return (bool)this["NurDateiname"];
			}
			set
			{
				this["NurDateiname"] = value;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		[DebuggerNonUserCode]
		public bool PfadTeilAusblenden
		{
			get
			{
				return (bool)this["PfadTeilAusblenden"];
			}
			set
			{
				this["PfadTeilAusblenden"] = value;
			}
		}

		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		[UserScopedSetting]
		public string AuszublendenderPfadteil
		{
			get
			{
				return (string)this["AuszublendenderPfadteil"];
			}
			set
			{
				this["AuszublendenderPfadteil"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0, 0")]
		public Point LetztePos
		{
			get
			{
				return (Point)this["LetztePos"];
			}
			set
			{
				this["LetztePos"] = value;
			}
		}

		public Settings()
		{
		}
	}
}

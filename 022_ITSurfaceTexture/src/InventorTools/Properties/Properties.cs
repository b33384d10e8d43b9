/*
 * Exposes bitmap resources and per-user settings as typed properties. The Resources getters fetch
 * each image by a string key from the resource manager on every access. The Settings properties
 * read and write the ApplicationSettingsBase indexer under a key that repeats the property name.
 * Most settings are strings, and several defaults, such as "2,5 mm", hold a comma decimal and a
 * unit suffix as plain text, so parsing is left to whoever reads them.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;

namespace InventorTools.Properties
{

    internal partial class Resources
    {
        /// <summary>
        /// Each bitmap getter looks its key up under the class's resource culture. If no entry has
        /// that key, GetObject returns null and the cast passes the null on. If the entry is of
        /// another type, the cast throws InvalidCastException.
        /// </summary>
        internal static Bitmap ResourceBitmap1
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ResourceBitmap1", resourceCulture);
            }
        }

        internal static Bitmap ResourceBitmap2
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ResourceBitmap2", resourceCulture);
            }
        }

        internal static Bitmap ResourceBitmap3
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ResourceBitmap3", resourceCulture);
            }
        }

        internal static Bitmap ResourceBitmap4
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ResourceBitmap4", resourceCulture);
            }
        }

        internal static Bitmap ResourceBitmap5
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ResourceBitmap5", resourceCulture);
            }
        }

        internal static Bitmap ResourceBitmap6
        {
            get
            {
                return (Bitmap)ResourceManager.GetObject("ResourceBitmap6", resourceCulture);
            }
        }

		internal static Bitmap ResourceBitmap7
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("ResourceBitmap7", resourceCulture);
			}
		}

		internal static Bitmap ResourceBitmap8
		{
			get
			{
				// The key string and the property name match only because both are typed by hand,
				// so renaming one without the other breaks the lookup.
				return (Bitmap)ResourceManager.GetObject("ResourceBitmap8", resourceCulture);
			}
		}
	}

    internal sealed partial class Settings : ApplicationSettingsBase
    {

        /// <summary>
        /// A user-scoped setting keeps a separate value for each user. A value set here outlasts
        /// the session only once Save is called on the settings object. While nothing is stored,
        /// the default string is converted to the property type.
        /// </summary>
        [UserScopedSetting()]
        [DebuggerNonUserCode()]
        [DefaultSettingValue("1")]
        public string Position
        {
            get
            {
                // The key must equal the setting's name exactly. The cast unboxes whatever is
                // stored, so a stored value of another type throws.
                return (string)this["Position"];
            }
            set
            {
                this["Position"] = value;
            }
        }

		/// <summary>
		/// The default "True" is turned into a bool by the settings infrastructure, so the bool
		/// cast in the getter succeeds even on first use.
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("True")]
		public bool ObenUnten
		{
			get
			{
				return (bool)this["ObenUnten"];
			}
			set
			{
				this["ObenUnten"] = value;
			}
		}

		/// <summary>
		/// Diese Einstellung speichert den gewünschten Symbolnamen
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("Passungsliste")]
		public string NameSymbol
		{
			get
			{
				 return (string)this["NameSymbol"];
			}
			set
			{
				this["NameSymbol"] = value;
			}
		}

		/// <summary>
		/// Definiert ob die Spaltenköpfe Fett formatiert sein sollen
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("True")]
		public bool SpaltenkopfBold
		{
			get { return (bool)this["SpaltenkopfBold"]; }
			set { this["SpaltenkopfBold"] = value; }
		}

		/// <summary>
		/// Texthöhe für Toleranzen 
		/// Toleranzhöhe in mm
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("1,8 mm")]
		public string TexthöheToleranz
		{
			// The getter returns the string exactly as stored, with no check that it still holds a
			// number and a unit like "1,8 mm".
			get
			{
				 return (string)this["TexthöheToleranz"];
			}
			set
			{
				this["TexthöheToleranz"] = value;
			}
		}

		/// <summary>
		/// Texthöhe für Maße
		/// Maßhöhe in mm
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("2,5 mm")]
		public string TexthöheMaß
		{
			get
			{
				return (string)this["TexthöheMaß"];
			}
			set
			{
				this["TexthöheMaß"] = value;
			}
		}

		/// <summary>
		/// Texthöhe für Spaltenköpfe
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("3,5 mm")]
		public string TexthöheSpaltenkopf
		{
			get
			{
				return (string)this["TexthöheSpaltenkopf"];
			}
			set
			{
				this["TexthöheSpaltenkopf"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("Maß")]
		public string TextSpaltenkopfMaß
		{
			get
			{
				return (string)this["TextSpaltenkopfMaß"];
			}
			set
			{
				this["TextSpaltenkopfMaß"] = value;
			}
		}

		/// <summary>
		/// Breite für die Toleranzspalte
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("15 mm")]
		public string SpaltenbreiteTol
		{
			get
			{
				return (string)this["SpaltenbreiteTol"];
			}
			set
			{
				this["SpaltenbreiteTol"] = value;
			}
		}

		/// <summary>
		/// Breite für die Maßangabenspalte
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("25 mm")]
		public string SpaltenbreiteMaß
		{
			// Like the text heights, the widths are strings rather than numbers. Their setters
			// accept any text, including an empty string.
			get
			{
				return (string)this["SpaltenbreiteMaß"];
			}
			set
			{
				this["SpaltenbreiteMaß"] = value;
			}
		}

		/// <summary>
		/// Text des Spaltenkopfs
		/// </summary>
		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("Tol.")]
		public string TextSpaltenkopfTol
		{
			get
			{
				return (string)this["TextSpaltenkopfTol"];
			}
			// The setter stores the caption text unchanged. Nothing here checks its length or
			// content.
			set
			{
				this["TextSpaltenkopfTol"] = value;
			}
		}
	}
}

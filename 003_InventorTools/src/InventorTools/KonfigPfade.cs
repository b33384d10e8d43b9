using System;
using System.IO;

namespace InventorTools
{
	/// <summary>
	/// The user's configuration: values stand in KonfigPfade.ini in the user's folder, one section
	/// per module (HoleWert(section, key); Gruender.Schreibe_Wert(key, section) sets the key to "Ja").
	/// </summary>
	public class KonfigPfade
	{
		public static string Benutzerpfad = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "IT-Tools");

		public static string URLautorisierung = "https://vendor.example/Inventor-Tools";

		public static readonly KonfigPfade Gruender = new KonfigPfade();

		private static string Datei
		{
			get { return Path.Combine(Benutzerpfad, "KonfigPfade.ini"); }
		}

		public static string HoleWert(string abschnitt, string schluessel)
		{
			return StaticHolder059.ky(Datei, schluessel, abschnitt);
		}

		public static bool Pruefe_Wert(string wert, string wert1, string wert2)
		{
			return wert == wert1 || wert == wert2;
		}

		public void Schreibe_Wert(string schluessel, string abschnitt)
		{
			Directory.CreateDirectory(Benutzerpfad);
			StaticHolder018.hq(Datei, schluessel, "Ja", abschnitt);
		}
	}
}

using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using InventorTools;

namespace ITLib
{
	/// <summary>
	/// System calls of the licence chain. As Windows' profile functions do without a file name,
	/// WritePrivateProfileString writes to win.ini, here in the user's configuration folder.
	/// </summary>
	public static class cSystem
	{
		public static bool WritePrivateProfileString(string abschnitt, string schluessel, string wert)
		{
			try
			{
				Directory.CreateDirectory(KonfigPfade.Benutzerpfad);
				StaticHolder018.hq(Path.Combine(KonfigPfade.Benutzerpfad, "win.ini"), schluessel, wert, abschnitt);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static void StarteProzess(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, url);
			}
		}
	}
}

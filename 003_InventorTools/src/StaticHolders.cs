using System.Collections.Generic;
using System.IO;

/// <summary>
/// Reads one value from an INI-style file (key=value lines; keys before the first [section]
/// have no section). Gives "" where the file or the key is absent.
/// </summary>
internal static class StaticHolder059
{
	internal static string ky(string datei, string schluessel, string abschnitt = null)
	{
		if (!File.Exists(datei))
		{
			return "";
		}
		string aktuell = null;
		foreach (string zeile in File.ReadAllLines(datei))
		{
			if (zeile.StartsWith("[") && zeile.EndsWith("]"))
			{
				aktuell = zeile.Substring(1, zeile.Length - 2);
				continue;
			}
			int gleich = zeile.IndexOf('=');
			if (aktuell == abschnitt && gleich > 0 && zeile.Substring(0, gleich) == schluessel)
			{
				return zeile.Substring(gleich + 1);
			}
		}
		return "";
	}
}

/// <summary>
/// Writes one value into an INI-style file: replaces the key's line or adds it at the end of its
/// section (the section is added where it is missing); creates the file.
/// </summary>
internal static class StaticHolder018
{
	internal static void hq(string datei, string schluessel, string wert, string abschnitt = null)
	{
		List<string> zeilen = File.Exists(datei) ? new List<string>(File.ReadAllLines(datei)) : new List<string>();
		string aktuell = null;
		int ende = abschnitt == null ? 0 : -1;
		for (int i = 0; i < zeilen.Count; i++)
		{
			string zeile = zeilen[i];
			if (zeile.StartsWith("[") && zeile.EndsWith("]"))
			{
				aktuell = zeile.Substring(1, zeile.Length - 2);
				if (aktuell == abschnitt)
				{
					ende = i + 1;
				}
				continue;
			}
			if (aktuell != abschnitt)
			{
				continue;
			}
			int gleich = zeile.IndexOf('=');
			if (gleich > 0 && zeile.Substring(0, gleich) == schluessel)
			{
				zeilen[i] = schluessel + "=" + wert;
				File.WriteAllLines(datei, zeilen);
				return;
			}
			ende = i + 1;
		}
		if (ende < 0)
		{
			zeilen.Add("[" + abschnitt + "]");
			ende = zeilen.Count;
		}
		zeilen.Insert(ende, schluessel + "=" + wert);
		File.WriteAllLines(datei, zeilen);
	}
}

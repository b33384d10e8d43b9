/*
 * Decides whether a module may run, trying in turn a fixed list of company license codes, a code
 * derived from the stored company value, codes derived from each 12-character MAC address, and
 * finally a 60-day trial. Keys and unlock codes are built by interleaving the characters of two
 * strings and taking the MD5 hex of the result. The trial's end date sits in the registry:
 * WriteRegistryEntries writes it and ReadStartDate parses it back, both under the path from
 * createRegeditPathParameter. Settings.Default.interne_Version keeps the last version seen, so a
 * higher version restarts the trial.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using InventorTools.Properties;
namespace InventorTools
{
	public partial class AuthorizationChecker
	{
		internal string registryFileName;
		/// <summary>
		/// Written by WriteRegistryEntries as the value of the named entry under the Scripts key.
		/// </summary>
		private string registryValue = "Nichts";

		public AuthorizationChecker(string NameRegDatei_OhneEndung)
		{
      registryFileName = NameRegDatei_OhneEndung;
		}

		[DllImport("user32.dll", EntryPoint = "FindWindow")]
		private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
		
		public bool ist_autorisiert(string modulName, string neueInterneVersion, string hash = "")
		{
			string locallizenzdatei;
			int locErgebnis;
		  DateTime startdatum;
		  DateTime aktuellesdatum;
			double restLaufzeit;
			double akt_interneVersion;

			string schlüssel;
			string gespeicherterCode;
			string Firmenlizenz_klartext = "";
			string status;
			locallizenzdatei = registryFileName + ".lizenz";
			// This stored value is compared against every derived code below, so it must be the
			// unlock code itself.
			gespeicherterCode = StaticHolder059.ky(locallizenzdatei, "Firmenlizenz");

			// Known fixed codes map to a plain-text customer label, and any match grants access at
			// once without a MAC or trial check.
			switch (gespeicherterCode)
      {
						case "UC2020-1-X":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K6'";
							break;
						case "UC2003-150-X":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K2'";
							break;
						case "UC2003-150-X-Demo":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K4'";
							break;
						case "RC2010-1-X":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K10'";
							break;
						case "UC2003-150-X-Pr":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K3'";
							break;
						case "UC2020-1-X-Pr":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K5'";
							break;
						case "UC2020-150-X-Pr":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K7'";
							break;
						case "UC2003-1-X":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K1'";
							break;
						case "UC2110-1":
							Firmenlizenz_klartext = "Firmenlizenz für Kunden 'K6'";
							break;
				}
		  if (Firmenlizenz_klartext.Length > 0)
			{
				StaticHolder018.hq(locallizenzdatei, "Firmenlizenz", Firmenlizenz_klartext);
				return true;
			}

			schlüssel = StaticHolder059.ky(locallizenzdatei, "Firmenlizenz");
			{
				// Company path: the module name is interleaved with the stored value, turned into
				// a code and compared with gespeicherterCode.
				string hh = Firmenlizenzschlüssel(modulName, schlüssel);
				if (Freischaltcode(hh, neueInterneVersion, modulName) == gespeicherterCode)
				{
					return true;
				}
			}
			//wenn nicht gefunden wird, dann weiter nach lokalem Cmputer schauen
			foreach (string MAC_Adrese_AkLoop in GetMacAddresses())
			{
				// Lizenzschlüssel indexes up to 12 MAC characters, so only full 12-character
				// addresses are tried.
				if (MAC_Adrese_AkLoop.Length == 12)
				{
					string hh1 = Lizenzschlüssel(MAC_Adrese_AkLoop, modulName, neueInterneVersion);
					if (Freischaltcode(hh1, neueInterneVersion, modulName) == gespeicherterCode)
					{
						StaticHolder018.hq(locallizenzdatei, "Lizenzschlüssel", "wurde angelegt");
						return true;
					}
				}
			}
			// Reached only when no key matched, so the file is marked with "noch" before the trial
			// logic runs.
			StaticHolder018.hq(locallizenzdatei, "Lizenzschlüssel", "noch");

			startdatum = ReadStartDate();

			string gespeicherteVersion = Settings.Default.interne_Version;
			aktuellesdatum = DateTime.Now;
			restLaufzeit = 9999.9;
			akt_interneVersion = 0.0;
			// TryParse yields 0 on failure, so the 9999.9 default is always replaced. With stored
			// "1.2" and new "1.3" the check below restarts the trial.
			double.TryParse(gespeicherteVersion.Trim(), out restLaufzeit);
			double.TryParse(neueInterneVersion.Trim(), out akt_interneVersion);

			// Year 1 is what ReadStartDate returns when no end date could be read, so a first run
			// also starts a new 60-day period.
			if (startdatum.Year == 1 || akt_interneVersion > restLaufzeit)
			{
				Settings.Default.interne_Version = neueInterneVersion;
				Settings.Default.Save();
				this.WriteRegistryEntries();
				startdatum = aktuellesdatum.AddDays(60);
			}

			// Days left until the end date, counted from today's midnight: an end date 30 days
			// ahead gives 30, and a passed date gives a negative number.
			TimeSpan ts = startdatum - aktuellesdatum.Date;
			locErgebnis = ts.Days;

			status = StaticHolder059.ky(locallizenzdatei, "Lizenzstatus");
			if (status.Length == 0)
			{
				status = "noch";
				StaticHolder018.hq(locallizenzdatei, "Lizenzstatus", "noch");
			}

			// With at least 15 days left and a status other than "noch", no dialog is shown.
			if (locErgebnis >= 15 && status != "noch")
			{
				return true;
			}

			if (new frmStartdialog(registryFileName, modulName, neueInterneVersion, locErgebnis, startdatum).ShowDialog() == DialogResult.OK) {

				return true;
			}

			// Reached when the dialog was not confirmed. Only an expired trial blocks, and any
			// remaining days still allow the run.
			if (locErgebnis < 0) {
				MessageBox.Show("Zeit für Vollversion(en) abgelaufen für: ", modulName);
				return false;
			}

			return true;
		}

		public string Lizenzschlüssel(string mac, string it, string version)
		{
			int anzahl;
			string ergebnis = "";

			// Example: "Mod" + "1.0" and MAC "001A2B3C4D5E" interleave as "M0o0d11A.20B" before
			// hashing. Only the first 12 characters are used when the text is longer.
			it = it + version;

			anzahl = it.Length;
			if (it.Length > 12)
			{
				anzahl = 12;
			}

			for (int i = 0; i < anzahl; i++)
			{
				ergebnis = ergebnis + it[i].ToString();
				ergebnis = ergebnis + mac[i].ToString();
			}

			ergebnis = HashString(ergebnis);

			return ergebnis;
		}

		//Firmenlizenzschlüssel
		public string Firmenlizenzschlüssel(string it, string Firmenlizenz)
		{
			// The loop runs over the shorter of the two lengths: "Abc" and "XY" give "AXbY", which
			// is then hashed.
			string ergebnis = "";

			int locTmp = it.Length;
			int locTmp2 = it.Length - Firmenlizenz.Length;

			int anzZeichen = locTmp2 < 0 ? locTmp : Firmenlizenz.Length;

			for (int i = 0; i < anzZeichen; i++)
			{
				ergebnis = ergebnis + it[i].ToString();
				ergebnis = ergebnis + Firmenlizenz[i].ToString();
			}

			return HashString(ergebnis);
		}
		//Freischaltcode
		public string Freischaltcode(string _lizenzschlüssel, string interneVersion, string modulName)
		{
			// Only 32-character input is accepted, which is the length HashString produces. Its
			// characters are interleaved with a fixed prefix plus version and module name, then
			// hashed again.
			int locTmp1 = _lizenzschlüssel.Length;
			string vorlage;

			switch (locTmp1)
			{
				default:
					return "Inkorrekter Lizenzschlüssel";
				case 32:
					{
						StringBuilder locStringBuilderWork = new StringBuilder();
						vorlage = string.Concat("IT_Konfiguratortools_AutoDesk_oben__1_", interneVersion, "_Job", modulName);
						if (vorlage.Length < 32)
						{
							vorlage = vorlage + "00000000000000000000000000000000";
						}
						for (int i = 0; i < 32; i++)
						{
							locStringBuilderWork.Append(_lizenzschlüssel[i]);
							locStringBuilderWork.Append(vorlage[i]);
						}
						return HashString(locStringBuilderWork.ToString());
					}
			}
		}
		internal static List<string> GetMacAddresses()
    {
      // The list is empty when no interface has a 12-character physical address, and then no
      // MAC-based key can match.
      NetworkInterface[] locMacAdressen = NetworkInterface.GetAllNetworkInterfaces();
      List<string> locListe = new List<string>();

      for (int i = 0; i < locMacAdressen.Length; i++)
      {
        string locMACAdresse_akloop = locMacAdressen[i].GetPhysicalAddress().ToString();
        if (locMACAdresse_akloop.Length == 12)
        {
					locListe.Add(locMACAdresse_akloop);
				}
      }

			return locListe;
    }

		private DateTime ReadStartDate()
		{
			DateTime dateiDatum = new DateTime(Convert.ToInt64(0));
			string[] pfar;

			createRegeditPathParameter(out pfar);

			try
			{
				// Any missing key, null value, string that is too short, non-digit character or
				// invalid date lands in the empty catch, and the tick-0 date is returned instead.
				string hh = Registry.LocalMachine.OpenSubKey(string.Concat(new string[] { pfar[0], @"\", pfar[1], @"\", pfar[2], @"\", pfar[3], @"\", pfar[4], @"\SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job" })).GetValue("UC2003-1-X").ToString();

				// Day, month and two-digit year are taken from fixed character positions, and 2000
				// is added to the year.
				int day = Convert.ToInt32(string.Concat(hh[7], hh[17]));
				int month = Convert.ToInt32(string.Concat(hh[22], hh[4]));
				int year = 2000 + Convert.ToInt32(string.Format(@"{0}{1}", hh[34], hh[8]));

				dateiDatum = new DateTime(year, month, day);
			}
			catch
			{
			}

			return dateiDatum;
		}

		internal void WriteRegistryEntries()
		{
			RegistryKey locRegKey = default;
			string _regKeyNeu;

			createRegeditPathParameter(out string[] pfar);
			try
			{
				_regKeyNeu = $@"HKEY_LOCAL_MACHINE\{pfar[0]}\{pfar[1]}\{pfar[2]}\{pfar[3]}\{pfar[4]}";
				locRegKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job", true);

				// The subtree is only created when no subkey of that name exists, so repeated
				// calls leave it untouched.
				if (Array.IndexOf(locRegKey.GetSubKeyNames(), _regKeyNeu) < 0)
				{
					RegistryKey locSubregKey = locRegKey.CreateSubKey(_regKeyNeu);

					locSubregKey.SetValue(@"", "Inventor_Tools_Kunde");
					locSubregKey.CreateSubKey(@"7n72HyiZ3gCMNrMb").SetValue(@"Status", "Nichts");
					var locSubSubRegKey = locSubregKey.CreateSubKey(@"Scripts");
					locSubSubRegKey.SetValue(@"", "Nichts");
					locSubSubRegKey.SetValue(@"32ebb709-0e03-4110-ae70-b9dabe97f0de-6134", registryValue);
				}
				// Every call overwrites the end date with now plus 60 days. This is the value
				// ReadStartDate reads under the same name.
				Registry.LocalMachine.CreateSubKey(string.Join(@"\", pfar) + @"\SOFTWARE\IT_Konfiguratortools_AutoDesk_oben_\Job").SetValue("UC2003-1-X", Datumstext(DateTime.Now.AddDays(60)));
			}
			catch
			{
				// Any registry failure ends up here, including a missing Job key or missing write
				// access.
				MessageBox.Show(@"Registry-Eintrag konnte nicht angelegt werden! Ursache: Administrartorrechte wurden bei der Installation nicht erteilt.", @"Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private static string HashString(string text)
		{
			// MD5 over the UTF-16 bytes gives 16 bytes, which become 32 lowercase hex characters.
			byte[] locHash = MD5.Create().ComputeHash(Encoding.Unicode.GetBytes(text));
			StringBuilder locStringBuilder = new StringBuilder();
			for (int i = 0; i < locHash.Length; i++)
			{
				locStringBuilder.Append(locHash[i].ToString("x2"));
			}
			return locStringBuilder.ToString();
		}
	}
}

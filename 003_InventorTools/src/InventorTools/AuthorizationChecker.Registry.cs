using System;

namespace InventorTools
{
	/// <summary>
	/// The piece of AuthorizationChecker that says where in HKLM the trial is kept and how its end
	/// date is written there.
	/// </summary>
	public partial class AuthorizationChecker
	{
		// The five parts of the key under which ReadStartDate finds "SOFTWARE\…\Job".
		private void createRegeditPathParameter(out string[] pfar)
		{
			pfar = new string[] { "SOFTWARE", "Classes", "CLSID", "{32ebb709-0e03-4110-ae70-b9dabe97f0de}", "InprocServer32" };
		}

		// The date as ReadStartDate reads it back: day at 7 and 17, month at 22 and 4, year (two
		// digits) at 34 and 8; the other characters are filler.
		private static string Datumstext(DateTime datum)
		{
			char[] text = (Guid.NewGuid().ToString("N") + Guid.NewGuid().ToString("N")).ToCharArray(0, 40);
			string tag = datum.ToString("dd"), monat = datum.ToString("MM"), jahr = datum.ToString("yy");
			text[7] = tag[0]; text[17] = tag[1];
			text[22] = monat[0]; text[4] = monat[1];
			text[34] = jahr[0]; text[8] = jahr[1];
			return new string(text);
		}
	}
}

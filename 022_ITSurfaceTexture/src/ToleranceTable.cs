using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ITLib;


/// <summary>
/// Holds the fits list sheets as one table per sheet and looks up deviations in the sheets named
/// "Bohrung" and "Welle".
/// </summary>
internal static class ToleranceTable
{
    internal static DataSet toleranceData;

    /// <summary>
    /// Fills the dataset with the sheets of the fits list if the dataset holds no tables yet
    /// </summary>
    /// <param name="path">Path to the fits list</param>
    /// <returns>bool</returns>
    internal static bool LoadTable(string path)
	{
		if (toleranceData == null)
		{
			toleranceData = new DataSet("Passungsliste");
		}
		// A loaded dataset is never reloaded, so a different path is ignored once tables exist.
		if (toleranceData.Tables.Count == 0)
		{
			var result = false;
			try
			{
				using var enumerator = OpenXmlImportHelper.TabellenblattNamen(path).GetEnumerator();
				while (enumerator.MoveNext())
				{
					var sheetName = enumerator.Current;
					var table = new DataTable(sheetName);
					OpenXmlImportHelper.TabellenblattEinlesen(path, sheetName, table, true);
					toleranceData.Tables.Add(table);
				}
				result = true;
			}
			catch
			{
				MessageBox.Show(string.Concat("Fehler beim Lesen der Datei: ", path), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				// Clearing the dataset on failure lets the next call try again instead of keeping
				// a partial load.
				toleranceData = null;
			}
			return result;
		}
		return true;
	}

    /// <summary>
    /// Calculates the deviations from given value
    /// </summary>
    /// <param name="value">Value</param>
    /// <param name="fit">Used fit</param>
    /// <param name="upperDeviation">Output upper deviation</param>
    /// <param name="lowerDeviation">Output lower deviation</param>
    /// <returns>bool</returns>
    internal static bool TryGetTolerance(double value, string fit, out double upperDeviation, out double lowerDeviation)
	{
		upperDeviation = 0d;
		lowerDeviation = 0d;
		string tableName;
		// An upper-case first letter selects the hole table, otherwise the shaft table; an empty
		// fit string throws here, outside the try.
		if (char.IsUpper(fit[0]))
		{
			tableName = "Bohrung";
		}
		else
		{
			tableName = "Welle";
		}
		if (!toleranceData.Tables[tableName].Columns.Contains(fit))
		{
			return false;
		}
		try
		{
			// DataTable filter expressions need a dot as decimal separator whatever the current
			// culture, so 12,5 becomes 12.5. The size columns are text and are compared as numbers.
			var toString = value.ToString().Replace(',', '.');
			var filter = string.Concat("Convert([Nennmaße Obergrenze], 'System.Double') >= ", toString, " AND Convert([Nennmaße Untergrenze], 'System.Double') < ", toString);
			// The two rows of the size range hold the upper and the lower deviation; the columns are
			// text, so the sort is textual and the two values are put in order once read. Fewer
			// than two matching rows throws and ends in false.
			var rows = toleranceData.Tables[tableName].Select(filter, fit + " DESC");
			if (!(rows[0][fit] is DBNull))
			{
				if (!double.TryParse(NormalizeDecimalSeparator((string)rows[0][fit]), out upperDeviation))
				{
					return false;
				}
				if (!(rows[1][fit] is DBNull))
				{
					if (!double.TryParse(NormalizeDecimalSeparator((string)rows[1][fit]), out lowerDeviation))
					{
						return false;
					}
					if (upperDeviation < lowerDeviation)
					{
						(upperDeviation, lowerDeviation) = (lowerDeviation, upperDeviation);
					}
					return true;
				}
			}
		}
		catch (Exception)
		{
		}
		return false;
	}

    /// <summary>
    /// Converts the value in current active language / Konvertiert die Zahl abhängig von der eingestellten Sprache
    /// </summary>
    /// <param name="value">Einzulesender Wert</param>
    /// <returns>Zahl</returns>
    public static string NormalizeDecimalSeparator(string value)
	{
		if (value == null)
		{
			// Null or empty input yields the separator framed by carriage returns, which
			// double.TryParse rejects.
			return "\r" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "\r";
		}
		if (value.Length == 0)
		{
			return "\r" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "\r";
		}
		var separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
		string search;
		if (separator == ",")
		{
			search = ".";
		}
		else
		{
			search = ",";
		}
		return value.Replace(search, separator);
	}
}

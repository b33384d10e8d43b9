/*
 * Converts between spreadsheet column letters and numbers. GetColumnIndexFromName turns up to two
 * letters into a zero-based index, and GetColumnName takes the letter part of a cell reference
 * such as "B12". GetExcelColumnName turns a one-based column number back into letters. The methods
 * share no state apart from the letter table, so they can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;


/// <summary>
/// Summary description for OpenXmlSharedFunctions
/// </summary>
public static class OpenXmlSharedFunctions
{
    /// <summary>
    /// A character's position in this list is its zero-based value, A=0 through Z=25, with a space
    /// at 26; any other character gives -1.
    /// </summary>
    private static List<char> validLetters = new List<char>()
{'A','B','C','D','E','F','G','H','I','J','K','L','M','N','O','P','Q','R','S','T','U','V','W','X','Y','Z',' '};
    public static int? GetColumnIndexFromName(string columnName)
    {
        // Splitting on digits drops them; the next line takes the letters one by one ("AB12" gives "A", "B").
        string[] cr = columnName.ToUpper().Split("1234567890".ToCharArray());
        var cr1 = string.Concat(cr).Select(c => c.ToString()).ToArray();
        int? index = null;

        // More than two letters returns null.
        if (cr1.Count() > 2)
        {
            return index;
        }

        for (int j = 0; j < cr1.Count(); j++)
        {
            var split = cr1.ElementAt(j).ToList();
            int? lastLetter = index;
            index = validLetters.IndexOf(split.ElementAt(0));

            // A character that is not in the list, such as '$', keeps the total built so far and
            // adds nothing.
            if (index == -1)
            {
                index = lastLetter;
                continue;
            }

            // With two letters the first one counts as whole blocks of 26: for "AB" the A gives
            // (0+1)*26=26 and the B then adds 1, giving 27. So AA is 26, and a single "C" is 2.
            if (cr1.Count() == 2 && j == 0)
            {
                int? indexTotal = null;
                if (lastLetter != null)
                {
                    var intTemp = (index + 1) * 26;
                    if (lastLetter != null && intTemp != null)
                    {
                        indexTotal = (int)(lastLetter + intTemp);
                    }
                }
                else
                {
                    var intEx = index + 1;
                    if (intEx != null)
                    {
                        indexTotal = (index + 1) * 26;
                    }
                }
                index = indexTotal;
                continue;
            }
            if (lastLetter != null)
            {
                var indexTotal = lastLetter + index;
                index = (int?)indexTotal;
            }
        }

        // Empty input, or input with no listed characters, returns null.
        return index;
    }


    #region Public Members
    public static string GetColumnName(string cellReference)
    {
        // Create a regular expression to match the column name portion of the cell name.
        var regex = @"[A-Za-z]+";
        // Only the first run of letters is taken, so "B12" gives "B". With no letters the match
        // fails and its Value is an empty string.
        var regexResult = System.Text.RegularExpressions.Regex.Match(cellReference, regex);
        return regexResult.Value;
    }
    public static string GetExcelColumnName(int columnNumber)
    {
        var columnName = string.Empty;
        // Counts in one-based base 26: 28 gives (27 % 26)='B', then i=27/26=1 gives 'A', so "AB".
        // Zero or a negative number returns an empty string.
        for (var i = columnNumber; i > 0; i = (i - 1) / 26)
        {
            var c = (char)((i - 1) % 26 + 'A');
            columnName = c + columnName;
        }
        return columnName;
    }
    #endregion
}

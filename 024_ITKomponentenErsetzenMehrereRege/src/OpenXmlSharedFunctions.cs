using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Enthält statische Methoden, die mit OpenXml arbeiten.
/// </summary>
public static class OpenXmlSharedFunctions
{

    private static List<char> ColumnLetters;

    /// <summary>
    /// Ermittelt aus einem Spaltennamen den nullbasierten Spalten-Index.
    /// </summary>
    /// <param name="columnName">Der Name der Spalte.</param>
    /// <returns>Liefert den Spalten-Index oder null, wenn der Name mehr als zwei Teile enthält.</returns>
    public static int? GetColumnIndexFromName(string columnName)
    {
        int? returnValue = null;

        // Parts are separated by '/'; empty parts from leading, trailing or doubled slashes are
        // dropped before counting.
        string[] colLetters = columnName.Split('/');

        colLetters = colLetters.Where(c => !String.IsNullOrEmpty(c)).ToArray();

        // Only one or two letter parts are supported; three or more yield null.
        if (colLetters.Count() > 2)
            return returnValue;

        for (int J = 0; J < colLetters.Count(); J++)
        {
            // Only the first character of each part is read.
            List<char> colChars = colLetters.ElementAt(J).ToList();
            // ColumnLetters holds A to Z at 0 to 25 and a space at 26; any other character,
            // including lower case, gives -1.
            int? colNumber = (int?)ColumnLetters.IndexOf(colChars.ElementAt(0));

            // An unknown letter is skipped rather than rejected, so the result may rest on the
            // other part alone, or stay null if both are skipped.
            if (colNumber == -1)
                continue;

            // With two parts the first acts as the high digit: A/B gives (0+1)*26 + 1 = 27.
            if (J == 0 && colLetters.Count() == 2)
            {
                if (returnValue != null)
                {
                    int? tempLetter = returnValue;
                    int? tempNumber = colNumber;
                    int? colIndex = (tempNumber == null ? (int?)null : (int?)((tempNumber.Value + 1) * 26));
                    returnValue = tempLetter == null || colIndex == null ? (int?)null : ((int?)(tempLetter.Value + colIndex.Value));
                }
                else
                {
                    int? tempLetter = colNumber;
                    returnValue = tempLetter == null ? (int?)null : ((int?)((tempLetter.Value + 1) * 26));
                }
            }
            else
            {
                if (returnValue != null)
                {
                    int? tempLetter = returnValue;
                    int? tempNumber = colNumber;
                    returnValue = tempLetter == null || tempNumber == null ? (int?)null : ((int?)(tempLetter.Value + tempNumber.Value));
                }
                else
                    returnValue = colNumber;
            }
        }

        return returnValue;
    }

    /// <summary>
    /// Ermittelt aus einer Zellenreferenz die Spalte als Buchstabe.
    /// </summary>
    /// <param name="cellReference">Die Zellen-Referenz.</param>
    /// <returns>Liefert aus einer Zellenreferenz den Spaltenbuchstaben.</returns>
    public static string GetColumnName(string cellReference)
    {
        // Returns the first run of letters, spaces and slashes; a reference without letters gives
        // an empty string.
        return new System.Text.RegularExpressions.Regex("[A-Za-z /]+").Match(cellReference).Value;
    }

    /// <summary>
    /// Ermittelt den Spaltenbuchstaben zu einem Ganzzahl-Wert aus einer Excel-Limitation.
    /// </summary>
    /// <param name="columnNumber">Die Zahl, die ermittelt werden soll.</param>
    /// <returns>Liefert die Spaltenbuchstaben zur Spaltennummer.</returns>
    public static string GetExcelColumnName(int columnNumber)
    {
        // Converts a one-based number to letters: 1 gives A, 26 gives Z, 28 gives AB. Zero or
        // negative input returns an empty string.
        int dividend = columnNumber;
        string columnName = String.Empty;

        while (dividend > 0)
        {
            // Subtracting 1 first maps remainders to 0..25 so that 26 yields Z rather than
            // carrying into a new letter.
            int modulo = (dividend - 1) % 26;
            char test = Convert.ToChar(65 + modulo);

            columnName = String.Concat(test.ToString(), columnName);
            dividend = (dividend - modulo) / 26;
        }

        return columnName;
    }

    // Konstruktor.
    static OpenXmlSharedFunctions()
    {
        List<char> _Letters = new List<char>();
        _Letters.Add('A');
        _Letters.Add('B');
        _Letters.Add('C');
        _Letters.Add('D');
        _Letters.Add('E');
        _Letters.Add('F');
        _Letters.Add('G');
        _Letters.Add('H');
        _Letters.Add('I');
        _Letters.Add('J');
        _Letters.Add('K');
        _Letters.Add('L');
        _Letters.Add('M');
        _Letters.Add('N');
        _Letters.Add('O');
        _Letters.Add('P');
        _Letters.Add('Q');
        _Letters.Add('R');
        _Letters.Add('S');
        _Letters.Add('T');
        _Letters.Add('U');
        _Letters.Add('V');
        _Letters.Add('W');
        _Letters.Add('X');
        _Letters.Add('Y');
        _Letters.Add('Z');
        // The space sits at index 26 after Z, so GetColumnIndexFromName maps it to 26 in the low
        // part.
        _Letters.Add(' ');
        ColumnLetters = _Letters;
    }
}

/*
 * Sorts surface texture symbols by the number found in the text that SymbolNameReader.GetRz
 * returns for each one. Compare reads that text for both symbols and turns it into a double with
 * GetDoubleAusText, then orders the symbols by that value. The parser keeps only digits and the
 * first decimal point or comma, so surrounding letters and units are ignored.
 */
using Inventor;
using InventorTools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ITSurfaceTexture
{
    public class SortOberflächenangaben : IComparer<SurfaceTextureSymbol>
    {
        public int Compare(SurfaceTextureSymbol sym1, SurfaceTextureSymbol sym2)
        {
            string s2 = "";
            double z2 = 0, z3 = 0;

            // A null or empty text, or one without digits, parses to 0, so such symbols sort as if
            // their value were 0.
            string s1 = SymbolNameReader.GetRz(sym1);

            z2 = GetDoubleAusText(s1);

            s2 = SymbolNameReader.GetRz(sym2);

            z3 = GetDoubleAusText(s2);

            // Values closer than 0.0001 count as equal, so rounding noise from parsing does not
            // give an order.
            if (Math.Abs(z2 - z3) < 0.0001)
            {
                return 0;
            }
            else if (z2 > z3)
            {
                return 1;
            }
            else
                return -1;
        }
        //------------------------------------------------------------------------------------------------------------------------
        private int GetIntAusText(string strText)
        {
            int wert = 0;
            char nextChar;
            string ss = "";

            if (strText == null)
            {
                return 0;
            }
            else if (strText.Length < 1)
            {
                return 0;
            }

            char[] cc = strText.ToCharArray();
            // All digits are joined and separators are dropped, so "6,3" yields 63.
            for (wert = 0; wert < cc.Length; wert++)
            {
                nextChar = cc[wert];
                if (Char.IsNumber(nextChar))
                {
                    // Ist eine Ziffer dann zum String hinzufügen
                    ss = ss + nextChar.ToString();
                }
            }

            if (ss.Length == 0)
            {
                return 0;
            }

            int tmp = Convert.ToInt32(ss);
            return tmp;
        }
        private double GetDoubleAusText(string strText)
        {
            double tmp;
            int wert = 0;
            char nextChar;
            string ss = string.Empty;

            if (strText == null)
            {
                return 0;
            }
            else if (strText.Length < 1)
            {
                return 0;
            }

            char[] cc = strText.ToCharArray();
            // A comma or point becomes the current culture's decimal separator, but only after a
            // digit and only once, e.g. "Rz 1.6.2" gives "1.62" and ".5" gives "5".
            for (wert = 0; wert < cc.Length; wert++)
            {
                nextChar = cc[wert];
                if (Char.IsNumber(nextChar))
                {
                    // Ist eine Ziffer dann zum String hinzufügen
                    ss = ss + nextChar.ToString();
                }
                else if (ss.Length > 0 && nextChar == ',' && ss.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]) < 0)
                {
                    ss = ss + Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
                }
                else if (ss.Length > 0 && nextChar == '.' && ss.IndexOf(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]) < 0)
                {
                    ss = ss + Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0]);
                }
            }

            if (ss.Length == 0)
            {
                return 0;
            }

            tmp = Convert.ToDouble(ss);
            return tmp;
        }

    }
}

using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using InventorTools;

namespace ReferenzAustauschen
{
    /// <summary>
    /// Kleine Helfer von "Referenzen austauschen": Link öffnen, Datei lesen, Länge, Build-Datum, Hilfe.
    /// </summary>
    internal static class Tools
    {
        public static void ShowLink(string url)
        {
            Process.Start(url);
        }

        /// <summary>Inhalt der Datei, "" wenn sie fehlt.</summary>
        public static string readFile(string pfad)
        {
            return cITKonfig.ReadTextFile(pfad).Trim();
        }

        public static int StringLength32(string text)
        {
            return ITLib.ITStringLib.ITLen(text);
        }

        /// <summary>Datum, an dem die Assembly gebaut (geschrieben) wurde, "" wenn unbekannt.</summary>
        public static string getAssemblyBuildDate(string format, string kultur)
        {
            string pfad = typeof(Tools).Assembly.Location;
            if (pfad == "" || !System.IO.File.Exists(pfad))
                return "";
            return System.IO.File.GetLastWriteTime(pfad).ToString(format, new CultureInfo(kultur));
        }

        /// <summary>Hilfe zum Fenster (über seinen Namen, wie ITHilfe sie findet).</summary>
        public static void ShowHelp(IntPtr hwnd)
        {
            ITHilfe.Anzeigen(Control.FromHandle(hwnd).Name);
        }
    }
}

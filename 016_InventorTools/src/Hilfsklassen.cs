using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using log4net;

namespace InventorTools
{
    /// <summary>The log4net logger of the calling class.</summary>
    internal static class LogHelper
    {
        public static ILog GetLogger()
        {
            return LogManager.GetLogger(new StackFrame(1).GetMethod().DeclaringType);
        }
    }

    internal static class IT
    {
        /// <summary>True when the text is a number in the current culture.</summary>
        public static bool blIstZahl(string text)
        {
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out _);
        }

        /// <summary>Holds back (true) or lets through (false) the updates of the drawing's views.</summary>
        public static void DocFrozen(bool eingefroren, Inventor.DrawingDocument zeichnung)
        {
            zeichnung.DrawingSettings.DeferUpdates = eingefroren;
        }
    }

    internal static class TraversePart
    {
        /// <summary>
        /// Resolves the placeholders of a name against the part; gives back the first placeholder that the
        /// part cannot fill, or "" when the whole name resolves.
        /// </summary>
        public static string PartKonfigNameCheck(string name, Inventor.Application app, Inventor.Document teil)
        {
            Match offen = Regex.Match(cUmgebungsvariable.Auflösen(name, app, teil), "%[^%]+%");
            return offen.Success ? offen.Value : "";
        }
    }

    /// <summary>frmKonfig's access to the plot marker settings of a configuration.</summary>
    internal static class Plotmarkierung
    {
        /// <summary>The settings of the configuration in use, read from the configuration file (frmKonfig.NAMECFGDATEI).</summary>
        public static cPlotmarkierungEinstellungen LeseKonfig(Inventor.Application app)
        {
            var pe = new cPlotmarkierungEinstellungen(app);
            pe.Lesen(cITKonfig.LeseTabelle(frmKonfig.NAMECFGDATEI), cITKonfig.AktuellerKonfigurationsnameEinlesen(app, frmKonfig.NAMECFGDATEI));
            return pe;
        }

        /// <summary>Writes the settings changed since reading into the table under the configuration name; the table becomes pe.Pfad.</summary>
        public static void SchreibeKonfig(cPlotmarkierungEinstellungen pe, DataTable tabelle, string konfigName)
        {
            pe.Pfad = tabelle;
            pe.KonfigName = konfigName;
            pe.Schreiben();
        }
    }

    /// <summary>
    /// Counters that number the image files made of a document, one per kind; each is a user-defined
    /// iProperty of the document named after its kind.
    /// </summary>
    internal class cBilddateiZähler
    {
        /// <summary>Lets the image files of this kind be numbered from start on.</summary>
        public void Nummerieren(Inventor.Document dokument, string art, int start)
        {
            Inventor.PropertySet benutzer = dokument.PropertySets["Inventor User Defined Properties"];
            try
            {
                benutzer[art].Value = start;
            }
            catch (ArgumentException)
            {
                benutzer.Add(start, art);
            }
        }
    }

    internal static class GetSchraubenzähler
    {
        public static cBilddateiZähler NeuLadenAlles()
        {
            return new cBilddateiZähler();
        }
    }
}

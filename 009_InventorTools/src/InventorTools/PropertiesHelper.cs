using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Inventor;
using System.Windows.Forms;
using ITLib;


namespace InventorTools
{
    public static class PropertiesHelper
    {
        private static TransientGeometry transientGeometry;

        /// <summary>
        /// Der Schlüssel der aktuellen Konfiguration in einer Konfigurationsdatei: ihr Name und "]" (KonfigHelper.GetPfad).
        /// </summary>
        public static string getPCpart(Inventor.Application oApp, string konfigDatei)
        {
            return ITKonfigHelper.KonfigHelper.GetPfad(oApp, konfigDatei);
        }

        /// <summary>Liest einen Wert aus Pocket.txt im Konfigurationsordner (Zeilen "Name=Wert"), sonst die Vorgabe.</summary>
        public static string readPocketTxt(string name, string vorgabe)
        {
            string datei = cITKonfig.CFG_Pfad() + "Pocket.txt";
            if (!System.IO.File.Exists(datei))
                return vorgabe;
            foreach (string zeile in System.IO.File.ReadAllLines(datei))
            {
                string[] teile = zeile.Split(new[] { '=' }, 2);
                if (teile.Length == 2 && teile[0].Trim() == name)
                    return teile[1].Trim();
            }
            return vorgabe;
        }

        /// <summary>Die erste Eigenschaft, deren Name oder Anzeigename passt, über alle Sätze des Dokuments; sonst null.</summary>
        public static Property FindeProperty(Document oDoc, string name)
        {
            foreach (PropertySet oSatz in oDoc.PropertySets)
            {
                foreach (Property oEigenschaft in oSatz)
                {
                    if (oEigenschaft.Name == name || oEigenschaft.DisplayName == name)
                        return oEigenschaft;
                }
            }
            return null;
        }

        /// <summary>Zeigt die Zeichnung (erste Ansicht des aktiven Blatts) ein Blechteil?</summary>
        public static bool isZeichnungvonBlech(DrawingDocument oZeichnung)
        {
            Sheet oBlatt = oZeichnung.ActiveSheet;
            if (oBlatt.DrawingViews.Count == 0)
                return false;
            return oBlatt.DrawingViews[1].ReferencedDocumentDescriptor.ReferencedDocument is PartDocument oTeil
                && oTeil.ComponentDefinition is SheetMetalComponentDefinition;
        }

        /// <summary>Ist das iLogic-Add-In da und aktiv?</summary>
        public static bool isiLogicaktiv(Document oDoc)
        {
            try
            {
                return oDoc.Application.ApplicationAddIns.get_ItemById("{3BDD8D79-2179-4B11-8A5A-257B1C0263AC}").Activated;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Bringt die Stücklistenwerte des Teils (Material, Masse) auf den Stand des Modells.</summary>
        public static void UpdateStueckliste(PartDocument oTeil)
        {
            oTeil.Update();
        }

        public static AssetLibrary getMateriallibrary(Inventor.Application oApp)
        {
            return oApp.ActiveMaterialLibrary;
        }

        /// <summary>Die Bibliothek der Darstellungen (Farben).</summary>
        public static AssetLibrary getLayerlibrary(Inventor.Application oApp)
        {
            return oApp.ActiveAppearanceLibrary;
        }

        public static AssetsEnumerator getAssetEnumerator(PartDocument oTeil)
        {
            return oTeil.MaterialAssets;
        }

        public static AssetsEnumerator getAssetEnumeratorColor(PartDocument oTeil)
        {
            return oTeil.AppearanceAssets;
        }

        public static Asset getZieldatei_Material(PartDocument oTeil)
        {
            return oTeil.ActiveMaterial;
        }

        /// <summary>Eigene Darstellung des Teils (überschrieben) oder die seines Materials.</summary>
        public static AssetCategoryTypeEnum getZieldatei_Kategorie(PartDocument oTeil)
        {
            return oTeil.AppearanceSourceType == AppearanceSourceTypeEnum.kMaterialAppearance ? AssetCategoryTypeEnum.kAssetCategoryTypeAppearanceMaterialAsset : AssetCategoryTypeEnum.kAssetCategoryTypeAppearanceStandaloneAsset;
        }

        public static Asset getZieldatei_Farbe(PartDocument oTeil)
        {
            return oTeil.ActiveAppearance;
        }

        /// <summary>1, wenn die Datei im Arbeitsbereich des aktiven Projekts liegt, sonst 0.</summary>
        public static int getDokumentiProjektdatei(Document oDoc)
        {
            string arbeitsbereich = oDoc.Application.DesignProjectManager.ActiveDesignProject.WorkspacePath;
            if (arbeitsbereich.Length == 0 || oDoc.FullFileName.Length == 0)
                return 0;
            return Path.GetFullPath(oDoc.FullFileName).StartsWith(Path.GetFullPath(arbeitsbereich).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }

        /// <summary>Der Vault-Pfad der Datei: "$/" und ihr Pfad im Arbeitsbereich des Projekts.</summary>
        public static string getvaultfullpath(Document oDoc)
        {
            string arbeitsbereich = Path.GetFullPath(oDoc.Application.DesignProjectManager.ActiveDesignProject.WorkspacePath).TrimEnd(Path.DirectorySeparatorChar);
            return "$" + Path.GetFullPath(oDoc.FullFileName).Substring(arbeitsbereich.Length).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>Das Projekt des Dokuments (iProperty "Project").</summary>
        public static string getProject(Document oDoc)
        {
            return Convert.ToString(oDoc.PropertySets["Design Tracking Properties"]["Project"].Value);
        }

        /// <summary>
        /// Rohmaße aus dem umgebenden Quader eines Teils oder einer Baugruppe (mm, größtes zuerst), Oberfläche (cm²) und
        /// Gewicht (kg). Das Rohmaß ist jedes Maß plus eine Schrittweite als Zugabe (zugabe), aufgerundet auf ein
        /// Vielfaches der Schrittweite (aufrunden); runden rundet es, abmessungen gibt Länge, Breite und Höhe aus, beide
        /// auf rundung Stellen. Für andere Dokumente bleibt alles leer, ohne Masse das Gewicht.
        /// </summary>
        public static void RohabmaßeAuslesen(Document oDoc, bool runden, bool abmessungen, out string rohmass, out string oberflaeche, out string gewicht, out string laenge, out string breite, out string hoehe, int rundung, bool aufrunden, bool zugabe, double schrittweite)
        {
            rohmass = oberflaeche = gewicht = laenge = breite = hoehe = "";
            ComponentDefinition oDef = oDoc is PartDocument oTeil ? oTeil.ComponentDefinition : (oDoc as AssemblyDocument)?.ComponentDefinition;
            if (oDef == null)
                return;
            Box oBox = oDef.RangeBox;
            double[] masse = { (oBox.MaxPoint.X - oBox.MinPoint.X) * 10, (oBox.MaxPoint.Y - oBox.MinPoint.Y) * 10, (oBox.MaxPoint.Z - oBox.MinPoint.Z) * 10 };
            Array.Sort(masse);
            Array.Reverse(masse);
            string[] roh = new string[3];
            for (int i = 0; i < 3; i++)
            {
                double wert = masse[i] + (zugabe ? schrittweite : 0);
                if (aufrunden)
                    wert = Math.Ceiling(wert / schrittweite) * schrittweite;
                roh[i] = (runden ? Math.Round(wert, rundung) : wert).ToString(CultureInfo.CurrentCulture);
            }
            rohmass = string.Join(" x ", roh);
            if (abmessungen)
            {
                laenge = Math.Round(masse[0], rundung).ToString(CultureInfo.CurrentCulture);
                breite = Math.Round(masse[1], rundung).ToString(CultureInfo.CurrentCulture);
                hoehe = Math.Round(masse[2], rundung).ToString(CultureInfo.CurrentCulture);
            }
            MassProperties oMasse = oDef.MassProperties;
            oberflaeche = Math.Round(oMasse.Area, 2).ToString(CultureInfo.CurrentCulture);
            if (oMasse.Mass > 0)
                gewicht = Math.Round(oMasse.Mass, 2).ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Groups faces of revolution sharing one center axis, with their radius range, extent
        /// along the axis, length and envelope area.
        /// </summary>
        public class KoaxialeDrehflächen
		{
           public Line CenterLine;
           public double MinRadius;
           public double MaxRadius;
           /// <summary>
           /// Lower and upper extent of the faces along the center line.
           /// </summary>
           public double extendMin;
           public double extendMax;
           public List<Face> Drehflächen;
           public double Elementlänge;
           public double Hüllfläche;
        }
    }

    /// <summary>Sperrt den Befehl, der einen Dialog geöffnet hat, solange der Dialog offen ist (und gibt ihn wieder frei).</summary>
    public static class FormActivityHelper
    {
        public static void etFormactivity(ButtonDefinition oButton, bool aktiv)
        {
            oButton.Enabled = aktiv;
        }
    }

    /// <summary>Pfade in die Form dieses Rechners: Vault-Pfade ("$/...") in den Arbeitsbereich des Projekts, Trenner des Systems.</summary>
    public static class Localisation
    {
        public static string CStrLokalize(string pfad)
        {
            if (pfad.StartsWith("$/"))
                pfad = Path.Combine(((Inventor.Application)AppLauncher.GetActiveObject("Inventor.Application")).DesignProjectManager.ActiveDesignProject.WorkspacePath, pfad.Substring(2));
            return pfad.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }
    }

    /// <summary>Schreibt Fehler ins Protokoll (log4net).</summary>
    public static class ErrorLogger
    {
        public static void Log(string quelle, string text)
        {
            log4net.LogManager.GetLogger(quelle).Error(text);
        }
    }
}

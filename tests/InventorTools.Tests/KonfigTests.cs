/*
 * Tests the cITKonfig configuration store and the helpers that use it: tables written to and read
 * back from XML by key prefix, folder and file names built from patterns, iProperties filled,
 * copied or deleted from configuration rows, the plot-marking sketch, the translator and similar
 * file names. NeuerKonfigOrdner points the static cITKonfig.AdminPfad at a fresh temp folder, and
 * Tabelle builds the Name/Value rows every helper is handed. Because AdminPfad is static, the
 * class belongs to the "cITKonfig" collection, whose tests xUnit does not run in parallel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CommonTools;
using Inventor;
using File = System.IO.File;
using InventorTools;
using Xunit;

[Collection("cITKonfig")]
public class KonfigTests
{
    internal static string NeuerKonfigOrdner()
    {
        // The folder keeps a trailing separator because later code appends "Languages" to it by
        // plain string concatenation.
        var ordner = Path.Combine(Path.GetTempPath(), "konfig-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        Directory.CreateDirectory(ordner);
        cITKonfig.AdminPfad = ordner;
        return ordner;
    }

    internal static DataTable Tabelle(params string[] nameWert)
    {
        var t = new DataTable("Konfiguration");
        t.Columns.Add("Name");
        t.Columns.Add("Value");
        // Arguments are taken as name/value pairs; an odd count makes nameWert[i + 1] throw
        // IndexOutOfRangeException.
        for (int i = 0; i < nameWert.Length; i += 2) t.Rows.Add(nameWert[i], nameWert[i + 1]);
        return t;
    }

    [Fact]
    public void Tabelle_wird_geschrieben_geaendert_und_zurueckgelesen()
    {
        NeuerKonfigOrdner();
        Assert.True(cITKonfig.SchreibeTabelle("test.xml", Tabelle("P]Seite.a", "1", "Q]Seite.a", "9")));

        // Only the P] rows of page Seite are read, so the table written back below holds the P]
        // rows alone.
        var seite = cITKonfig.LeseTabelle("test.xml", "P]", "Seite");
        cITKonfig.ZeileAktualisieren(seite, "P]Seite.b", "2");
        Assert.True(cITKonfig.SchreibeTabelle("test.xml", seite));

        // Two rows come back for P, and the Q] row is still read afterwards. So writing a filtered
        // table replaces only that prefix's rows and leaves other prefixes in the file.
        var projekt = cITKonfig.LeseTabelle("test.xml", "P");
        Assert.Equal(2, projekt.Rows.Count);
        // The key is given in lower case, so the lookup is expected to ignore case.
        Assert.Equal("2", cITKonfig.ZeileEnthält(projekt, "p]seite.b"));
        Assert.Equal("9", cITKonfig.LeseZeile("test.xml", "Q]Seite.a"));
    }

    [Fact]
    public void Pfad_und_Dateiname_werden_aus_dem_Muster_gebaut()
    {
        NeuerKonfigOrdner();
        Environment.SetEnvironmentVariable("KONFIG_TEST_REV", "Rev");
        cITKonfig.SchreibeTabelle("Muster.xml", Tabelle(
            "K]IPT_Muster_IPT", "true",
            "K]IPT_Teil_IPT_1", "\"C:\\Projekte\\",
            "K]IPT_Teil_IPT_2", "{000}1,2",
            "K]IDW_Muster_IDW", "True",
            "K]IDW_Teil_IDW_1", "3,9",
            "K]IDW_Teil_IDW_2", "\"-%KONFIG_TEST_REV%",
            "K]REL_Muster_REL_Pfad", "..\\..\\Archiv"));

        // Passing an old folder gives the same result, so for IPT the pattern wins over the folder
        // handed in.
        Assert.Equal("C:\\Projekte\\047\\", cITKonfig.Pfad_aus_Muster_lesen("K", "4711", "IPT"));
        Assert.Equal("C:\\Projekte\\047\\", cITKonfig.Pfad_aus_Muster_lesen("K", "4711", "IPT", "C:\\Alt\\"));
        // The relative REL pattern is resolved against the given folder: two levels up from
        // C:\A\B\C\ is C:\A\, plus Archiv.
        Assert.Equal("C:\\A\\Archiv\\", cITKonfig.Pfad_aus_Muster_lesen("K", "4711", "REL", "C:\\A\\B\\C\\"));
        // The environment variable set above is what supplies Rev in the expected name.
        Assert.Equal("11-Rev", cITKonfig.Dateiname_aus_Muster_lesen("K", "4711", "IDW"));
        // With no IAM rows in the table, the result is an empty string.
        Assert.Equal("", cITKonfig.Pfad_aus_Muster_lesen("K", "4711", "IAM"));
    }

    [Fact]
    public void IProperties_werden_mit_Platzhaltern_aus_dem_Dokument_gefuellt()
    {
        var doc = new Inventor.Application().Documents.Add(DocumentTypeEnum.kPartDocumentObject);
        doc.PropertySets["Inventor Summary Information"]["Author"].Value = "Meier";
        doc.PropertySets["Design Tracking Properties"]["Part Number"].Value = "4711";
        // A property the part lacks is made, as the configuration asks: text stays text though it reads as a date.
        var liste = "<NewDataSet><IProperties><cIProperty>Description</cIProperty>"
            + "<cIPropertyWert>%iProperty.Author%/%iProperty.PartNumber%/%date.Today%</cIPropertyWert><cIPropertyTyp>text</cIPropertyTyp></IProperties>"
            + "<IProperties><cIProperty>Prüfung</cIProperty><cIPropertyWert>2024-05-01</cIPropertyWert><cIPropertyTyp>text</cIPropertyTyp></IProperties></NewDataSet>";
        string fehler = "";

        // The prefix "K" selects the rows K_iPropertyListe and K_iPropertyKonfigspezifisch. An
        // empty fehler afterwards means no error was reported.
        ITKonfigHelper.UpdateIproperties.IPropertiesFüllen(Tabelle("K_iPropertyListe", liste, "K_iPropertyKonfigspezifisch", "true"), "K", doc, ref fehler);

        Assert.Equal("", fehler);
        // Each placeholder is replaced by the document's value, and the date is expected in
        // yyyy/MM/dd form.
        Assert.Equal("Meier/4711/" + DateTime.Now.ToString("yyyy/MM/dd"), doc.PropertySets["Design Tracking Properties"]["Description"].Value);
        Assert.Equal("2024-05-01", doc.PropertySets["Inventor User Defined Properties"]["Prüfung"].Value);
        doc.Close(true);
    }

    [Fact]
    public void IProperty_wird_uebertragen_und_neu_angelegt()
    {
        var doc = new Inventor.Application().Documents.Add(DocumentTypeEnum.kPartDocumentObject);
        doc.PropertySets["Inventor Summary Information"]["Author"].Value = "Meier";
        var quelle = "<NewDataSet><IProperties><cIProperty>author</cIProperty><cIPropertyBauteilParameter>Ersteller</cIPropertyBauteilParameter></IProperties>"
            + "<IProperties><cIProperty>Author</cIProperty><cIPropertyBauteilParameter>Designer</cIPropertyBauteilParameter></IProperties></NewDataSet>";
        string fehler = "";

        // "author" in lower case still finds Author. A target the part lacks (Ersteller) is made
        // in the user-defined set, while Designer is set in Design Tracking Properties.
        ITKonfigHelper.UpdateIproperties.IPropertiesÜbertragen(Tabelle("K_iPropertyQuelle", quelle), "K", doc, ref fehler);

        Assert.Equal("Meier", doc.PropertySets["Inventor User Defined Properties"]["Ersteller"].Value);
        Assert.Equal("Meier", doc.PropertySets["Design Tracking Properties"]["Designer"].Value);
        doc.Close(true);
    }

    [Fact]
    public void Benutzerdefinierte_IProperties_werden_geloescht()
    {
        var doc = new Inventor.Application().Documents.Add(DocumentTypeEnum.kPartDocumentObject);
        var benutzer = doc.PropertySets["Inventor User Defined Properties"];
        // PropertySet.Add takes the value first and the name second, so these properties are named
        // Alt and Bleibt.
        benutzer.Add("x", "Alt");
        benutzer.Add("y", "Bleibt");

        // The list is split at commas and line breaks, and names are matched without regard to
        // case. A listed name that is absent (NichtDa) is skipped without error.
        ITKonfigHelper.UpdateIproperties.IPropertiesLöschen(Tabelle("K_iPropertyLöschen", "ALT,\r\nNichtDa"), "K", doc);

        Assert.Equal(new[] { "Bleibt" }, benutzer.Cast<Property>().Select(p => p.Name));
        doc.Close(true);
    }

    // The top corner and its justification, and the free text: FrmKonfigTests' preview takes the bottom corner.
    [Fact]
    public void Plotmarkierung_setzt_den_Text_in_die_gewaehlte_Ecke()
    {
        NeuerKonfigOrdner();
        var app = new Inventor.Application();
        var zeichnung = (DrawingDocument)app.Documents.Add(DocumentTypeEnum.kDrawingDocumentObject);
        var plot = new cPlotmarkierungEinstellungen(app);
        plot.Lesen(Tabelle("K:Plotmarkierung:HorizontalPosition", "links", "K:Plotmarkierung:VertikalPosition", "oben",
            "K:Plotmarkierung:Textdrehung", "d0Grad", "K:Plotmarkierung:HorizontalAbstand", "0.5", "K:Plotmarkierung:VertikalAbstand", "0.5", "K:Plotmarkierung:BeliebigerTextAnzeigen", "true",
            "K:Plotmarkierung:BeliebigerTextInhalt", "Frei"), "K");

        // The font size is written with a decimal point whatever the user's number format.
        var kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
        // Under de-DE a plain number format would give 0,35, so the culture is forced here and
        // restored in finally for later tests on this thread.
        System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        Inventor.DrawingSketch skizze;
        try { skizze = plot.SkizzeAnlegen(true); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = kultur; }

        var text = skizze.TextBoxes[1];
        Assert.Same(skizze, zeichnung.ActiveSheet.DrawingSketches["PlotMarkierung"]);
        Assert.EndsWith("Size='0.35 cm' />Frei}", text.FormattedText);
        // The left-top corner puts X at the horizontal offset of 0.5.
        Assert.Equal(0.5, text.Position.X, 6);
        Assert.Equal(29.2, text.Position.Y, 6);
        Assert.Equal(HorizontalTextAlignmentEnum.kAlignTextLeft, text.HorizontalJustification);
        Assert.Equal(VerticalTextAlignmentEnum.kAlignTextUpper, text.VerticalJustification);
        zeichnung.Close(true);
    }

    [Fact]
    public void Uebersetzung_kommt_aus_der_Sprachspalte_von_countries_csv()
    {
        var ordner = NeuerKonfigOrdner();
        Directory.CreateDirectory(ordner + "Languages");
        File.WriteAllLines(ordner + "Languages/texte.csv", new[] { "id;de_DE;en_US", "1;Datei;File", "2;Öffnen;\"Open; now\"" });
        // countries.csv names en_US, so that column of texte.csv is used. The quoted field keeps
        // its semicolon as part of the text.
        File.WriteAllLines(ordner + "Languages/countries.csv", new[] { "en_US" });

        Translator.Initialize("Languages-DEUTSCH", "texte.csv");

        Assert.Equal("Open; now", Translator.Translate("Öffnen", 2));
    }

    [Fact]
    public void Aehnliche_Dateinamen_Schluessel_ohne_Endung()
    {
        var liste = new List<string> { "A100_Welle_01.ipt", "A100_Welle_02.ipt", "A200_Lager_01.iam", "C400.ipt", "C400.iam", "C400.idw" };

        // Only .ipt and .iam files are returned, and names are compared without extension. Reading
        // each part as start and length, with a negative start counting from the end, -2,2 takes
        // 01. For 1,4&6,5 on A100_Welle_07 the two pieces are A100 and Welle, which both A100
        // files share.
        Assert.Equal(new[] { "A100_Welle_01.ipt", "A200_Lager_01.iam" }, FindSimilarFilenames.FindBy(liste, "-2,2", ".ipt|.iam", "X_01.iam"));
        Assert.Equal(new[] { "C400.ipt", "C400.iam" }, FindSimilarFilenames.FindBy(liste, "1,10", ".ipt|.iam", "C400.idw"));
        Assert.Equal(new[] { "A100_Welle_01.ipt", "A100_Welle_02.ipt" }, FindSimilarFilenames.FindBy(liste, "1,4&6,5", ".ipt|.iam", "A100_Welle_07.iam"));
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using Inventor;
using InventorTools;
using Xunit;
using File = System.IO.File;
using Path = System.IO.Path;

// 010 ITExport on the stand-in: its translators write a file naming the document and the options; the
// code computes the names and options. Texts the code hides read as "#id" (e.g. separators "#28285").
[Collection("cITKonfig")]
public class ITExportTests
{
    private readonly Inventor.Application app = new Inventor.Application();
    private readonly string ordner = Path.Combine(Path.GetTempPath(), "itexport-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

    public ITExportTests() { Directory.CreateDirectory(ordner); }

    private Document Oeffne(string name, params string[] zeilen)
    {
        File.WriteAllLines(ordner + name, zeilen);
        return app.Documents.Open(ordner + name);
    }

    [Fact]
    public void STL_und_3D_PDF_gehen_mit_ihren_Optionen_an_die_Uebersetzer()
    {
        var teil = Oeffne("welle.ipt");
        app.ApplicationAddIns.RegisterTranslator("{533E9A98-FC3B-11D4-8E7E-0010B541CD80}");
        Assert.True(ITExport.StlAddInExport(app, teil, ordner + "welle.stl"));
        Assert.Equal(new[] { "Source=" + ordner + "welle.ipt", "ExportUnits=5" }, File.ReadAllLines(ordner + "welle.stl"));

        // Without the 3D PDF add-in the export fails; with it the template and the accuracy are handed on.
        Assert.False(ITExport.PDF3dAddinExport(app, teil, "vorlage.xml", ordner + "welle.pdf"));
        app.ApplicationAddIns.RegisterTranslator("{0D0B905E-147A-4322-AFB1-67B8C446158C}");
        Assert.True(ITExport.PDF3dAddinExport(app, teil, "vorlage.xml", ordner + "welle.pdf"));
        var pdf = File.ReadAllLines(ordner + "welle.pdf");
        Assert.Contains("TemplateFilename=vorlage.xml", pdf);
        Assert.Contains("AccuracyType=kHigh", pdf);
    }

    [Fact]
    public void PDF_einer_Zeichnung_je_Blatt_oder_in_einer_Datei()
    {
        app.ApplicationAddIns.RegisterTranslator("{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}");
        var zeichnung = (DrawingDocument)Oeffne("welle.idw", "Sheet|Name=Ansicht:1", "Sheet|Name=Schnitt:2");

        // One file a sheet: the sheet's name goes before the "_idw" mark of the file name.
        string dateien = ITExport.PDFAddInExport(app, zeichnung, ordner + "welle_idw.pdf");
        Assert.Equal(ordner + "welle_Ansicht_1_idw.pdf\r\n" + ordner + "welle_Schnitt_2_idw.pdf\r\n", dateien);
        var zweites = File.ReadAllLines(ordner + "welle_Schnitt_2_idw.pdf");
        Assert.Contains("Sheet=Schnitt:2", zweites);
        Assert.Contains("Sheet_Range=kPrintCurrentSheet", zweites);
        Assert.Contains("Vector_Resolution=400", zweites);

        // All sheets in one file.
        dateien = ITExport.PDFAddInExport(app, zeichnung, ordner + "alle.pdf", allesSchwarz: true, alleBlätterDrucken: true, pdfJeBlattEineDatei: false);
        Assert.Equal(ordner + "alle.pdf\r\n", dateien);
        Assert.Contains("Sheet_Range=kPrintAllSheets", File.ReadAllLines(ordner + "alle.pdf"));
        Assert.Contains("All_Color_AS_Black=True", File.ReadAllLines(ordner + "alle.pdf"));
    }

    [Fact]
    public void Export_speichert_eine_Kopie_und_nennt_die_Dateien_je_Blatt()
    {
        var teil = Oeffne("welle.ipt", "Inventor Summary Information|Title=Welle");
        Assert.Equal(ordner + "welle#28285stp#28283", ITExport.Export(teil, "STP", ordner));
        Assert.Contains("Inventor Summary Information|Title=Welle", File.ReadAllLines(ordner + "welle#28285stp"));

        // Sheets of the same name get their place in the list: A, B, A become A_1, B, A_3.
        var zeichnung = Oeffne("plan.idw", "Sheet|Name=A:1", "Sheet|Name=B:2", "Sheet|Name=A:3");
        string pfad = Path.GetDirectoryName(ordner + "plan#28285dwg") + "\\plan#28285dwg_";
        Assert.Equal(pfad + "A_1#28354dwg#28283" + pfad + "B#28354dwg#28283" + pfad + "A_3#28354dwg#28283", ITExport.Export(zeichnung, "DWG", ordner));
        Assert.True(File.Exists(ordner + "plan#28285dwg"));
    }

    [Fact]
    public void Blechteil_Export_liest_Namen_und_Pfad_aus_den_Einstellungen()
    {
        // The settings of the current configuration "K": rows "K" + "Rahmen_SheetMetal" + setting.
        cITKonfig.AdminPfad = ordner;
        cITKonfig.SchreibeTabelle("Settings", KonfigTests.Tabelle("CurrentProjektname", "K",
            "KRahmen_SheetMetalBiegungen DXF_Datei", "True",
            "KRahmen_SheetMetalBiegungen Fixe Kdikke", "2",
            "KRahmen_SheetMetal#SMFlatName", "Abwicklung_%iProperty.Author%",
            "KRahmen_SheetMetal#PathProduse", ordner + "aus\\"));
        Directory.CreateDirectory(ordner + "aus");
        var teil = (PartDocument)Oeffne("blech.ipt", "Part|SheetMetal", "Part|Bends=2",
            "Inventor Summary Information|Author=Meier");

        Dictionary<string, string> werte = ITExport.SheetMetalConfig(app);
        Assert.Equal("True", werte["Biegungen DXF_Datei"]);
        Assert.Equal("False", werte["Biegungen übrnehmen"]);
        Assert.Equal("2", werte["Biegungen Fixe Kdikke"]);

        // The export reads its switches under hidden names; here they stand as their placeholders.
        werte["#24956"] = "True";      // path from the settings
        werte["#24990"] = werte["#25180"] = "False";
        werte["#25271"] = "True";      // the fixed flat pattern format
        werte["#25004"] = "False";
        werte["#25363"] = werte["#25381"] = "True";      // the export of a part with bends
        string protokoll = "";
        string letzte = ITExport.SheetMetalExport(teil, werte, ref protokoll);

        string abwicklung = ordner + "aus\\Abwicklung_Meier#25285";
        Assert.Equal(new[] { "Source=" + ordner + "blech.ipt", "Format=#25294" }, File.ReadAllLines(abwicklung));
        Assert.Equal(ordner + "aus\\blech#28285#25402#28283", letzte);
        Assert.Contains(abwicklung + "#25182", protokoll);
        Assert.Contains(letzte + "#25182", protokoll);

        // Without bends the part export is left out.
        teil = (PartDocument)Oeffne("flach.ipt", "Part|SheetMetal", "Inventor Summary Information|Author=Meier");
        Assert.Equal(abwicklung, ITExport.SheetMetalExport(teil, werte, ref protokoll));
    }

    [Fact]
    public void DXF_Format_wird_aus_der_Export_ini_gebaut()
    {
        // The .ini's keys are hidden texts: its lines start with their placeholders, values at the fixed offsets.
        File.WriteAllLines(ordner + "dxf.ini", new[] {
            "#25794==========2018", "#25850==========#25838", "#25947", "0=Kontur", "1=Biegelinie", "#25983",
            "Kontur=AUSSEN:#25981#25984;#25999=1;#26000=0.5;#26020=CONTINUOUS", "Biegelinie=BIEGUNG:#25981" });
        var teil = (PartDocument)Oeffne("blech.ipt", "Part|SheetMetal");
        var werte = new Dictionary<string, string> {
            ["#SMFlatName"] = "blech", ["#24956"] = "False", ["#24990"] = "True", ["#25004"] = "False", ["#25034"] = ordner + "dxf.ini",
            ["#25180"] = "False", ["#25271"] = "False", ["#25363"] = "False" };
        string protokoll = "";
        string datei = ITExport.SheetMetalExport(teil, werte, ref protokoll);

        string format = File.ReadAllLines(datei)[1];
        Assert.StartsWith("Format=#26031#25038#26033#260472018#26048", format);
        // A shown layer: its name, line type, colour (stored value + 9533) and line weight; a hidden one is listed.
        Assert.Contains("0#26062AUSSEN#26048", format);
        Assert.Contains("0#26020CONTINUOUS#26048", format);
        Assert.Contains("0#260609534#26048", format);
        Assert.Contains("0#260000.5#26048", format);
        Assert.Contains("#26083True#26048", format);
        Assert.Contains("#26112Biegelinie", format);
        Assert.DoesNotContain("1#26062", format);
    }
}

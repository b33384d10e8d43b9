/*
 * Activates the ITSurfaceTexture add-in once against a shared session and runs its two commands,
 * the fit list and the surface texture marking, through their button definitions on drawings
 * written as text lines; two further runs go through a separate InventorHost.exe process. The fit
 * list dialog is still open when Execute returns and is fetched from the open forms. The marking
 * command works on exactly one selected surface texture symbol. A sorted row of copies is built
 * beside that symbol, or beside the one flagged by a Konvertierung attribute when the fit list
 * command runs. The dialog's settings persist between executions in the process, so a test that
 * changes them sets them back.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using ITSurfaceTexture;
using Xunit;
using static AuthorizationTests;
using Control = System.Windows.Forms.Control;
using RadioButton = System.Windows.Forms.RadioButton;

// 022 ITSurfaceTexture: the add-in activated as the host activates it (once: the session is the
// process's), its commands run through their buttons on hand-made drawings.
public class ITSurfaceTextureTests
{
    /// <summary>
    /// Static, so the add-in activated in the static constructor and its registered commands serve
    /// every test; documents opened by tests stay in the session.
    /// </summary>
    static readonly Inventor.Application app = new Inventor.Application();

    static ITSurfaceTextureTests()
    {
        // A user who has no copy of the table of fits yet gets the one shipped beside the DLL.
        System.IO.File.Delete(Path.Combine(System.Windows.Forms.Application.UserAppDataPath, "Passungstabelle.txt"));
        // The second argument is the first-time flag, and this runs once because a static
        // constructor runs once per type.
        new ITSurfaceTexture.StandardAddInServer().Activate(new ApplicationAddInSite(app), true);
    }

    static DrawingDocument Zeichnung(params string[] zeilen)
    {
        // A fresh GUID per file keeps each test's drawing separate.
        var datei = Path.Combine(Path.GetTempPath(), "oberflaeche-" + Guid.NewGuid().ToString("N") + ".idw");
        System.IO.File.WriteAllLines(datei, zeilen);
        return (DrawingDocument)app.Documents.Open(datei);
    }

    // The open dialog: under Mono a dialog closed while it loads stays listed among the open forms, disposed.
    static frmPassungsliste Dialog() => System.Windows.Forms.Application.OpenForms.OfType<frmPassungsliste>().Single(f => !f.IsDisposed);

    /// <summary>
    /// Looks the command up by its internal name in the session's control definitions; Execute runs
    /// it as a click on its button would.
    /// </summary>
    static ButtonDefinition Befehl(string name) => (ButtonDefinition)app.CommandManager.ControlDefinitions[name];

    /// <summary>
    /// A snapshot in sheet order: copies added by a rebuild come after the symbols read from the
    /// file, which the tests rely on when they skip the first four or five.
    /// </summary>
    static SurfaceTextureSymbol[] Symbole(DrawingDocument doc) => doc.ActiveSheet.SurfaceTextureSymbols.Cast<SurfaceTextureSymbol>().ToArray();

    // The row's symbols: the copies the rebuild made, left to right.
    static string[] Reihe(DrawingDocument doc) => Symbole(doc).Where(s => s.AttributeSets.get_NameIsUsed("Oberflächenangaben angepasst."))
        .OrderBy(s => s.Position.X).Select(s => s.MaximumRoughness).ToArray();

    /// <summary>
    /// Micrometre limits as the table shows them in mm: Toleranz(-7, -20) gives "-0.007 / -0.02"
    /// where the current culture's decimal separator is a point, since double.ToString follows the
    /// current culture.
    /// </summary>
    static string Toleranz(int oben, int unten) => (oben / 1000.0) + " / " + (unten / 1000.0);

    static string Host(string argumente)
    {
        var host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "InventorHost.exe");
        // Runs the host under mono with the arguments after its quoted path, and captures its
        // standard output.
        var start = new ProcessStartInfo("mono", "\"" + host + "\" " + argumente) { UseShellExecute = false, RedirectStandardOutput = true };
        using (var p = Process.Start(start))
        {
            // Output is read to the end before waiting, so a full output pipe cannot block the
            // child while the test waits for it.
            var text = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // A non-zero exit code fails the test before the output is used.
            Assert.Equal(0, p.ExitCode);
            return text;
        }
    }

    [Fact]
    public void Der_Host_aktiviert_das_AddIn_nennt_seine_Befehle_und_speichert_die_Markierung_des_gewaehlten_Symbols()
    {
        // With only --addin the host prints one line per command: internal name, display name and
        // ribbon path, separated by tabs.
        Assert.Equal("GDK:cmdPassungsListe\tPassungsliste\tDrawing > GDK > Zeichnung\n"
            + "GDK:cmdOberflächenkennzeichnung\tOberflächenkennzeichnung\tDrawing > GDK > Zeichnung\n", Host("--addin ITSurfaceTexture.StandardAddInServer"));

        var datei = Path.Combine(Path.GetTempPath(), "host-" + Guid.NewGuid().ToString("N") + ".idw");
        System.IO.File.WriteAllLines(datei, new[] { "SurfaceTextureSymbol|X=30|Y=8|MaximumRoughness=Rz 25", "SurfaceTextureSymbol|X=10|Y=15|MaximumRoughness=Rz 6,3" });
        // Selects the second symbol line, the one at (10, 15), and runs the marking command; the
        // file is read back afterwards.
        Host("\"" + datei + "\" --select 2 --addin ITSurfaceTexture.StandardAddInServer --command GDK:cmdOberflächenkennzeichnung");
        // The saved line of the selected symbol ends with the mark attribute, value 100 for a
        // symbol that had no mark.
        Assert.Contains(System.IO.File.ReadAllLines(datei), z => z.StartsWith("SurfaceTextureSymbol|X=10|Y=15|") && z.EndsWith("|Attribute:GDK_SFTSymbolLaenge:Value=100"));
    }

    [Fact]
    public void Passungsliste_liest_die_Passungen_der_Masse_und_setzt_die_Tabelle_neben_das_Schriftfeld()
    {
        // Sizes are in cm and shown in mm: 2.5 becomes 25, 4 becomes 40 and 1.2 becomes 12; the
        // title block's left edge is at 24 and its top at 5.6.
        var doc = Zeichnung(
            "TitleBlock|MinX=24|MinY=0|MaxX=42|MaxY=5.6",
            "Dimension|Diameter|Value=2.5|Tolerance=kLimitsFitsShowTolerance|Shaft=g6",
            "Dimension|Linear|Value=4|Text=<DimensionValue/> k6",
            "Dimension|Linear|Value=1.2|Text=<DimensionValue/> H7",
            "Dimension|Linear|Value=8",
            "Dimension|Linear|Value=3|Text=<DimensionValue/> Z9");
        var befehl = Befehl("GDK:cmdPassungsListe");
        befehl.Execute();

        var form = Dialog();
        // The command stays disabled while its dialog is open.
        Assert.False(befehl.Enabled);
        ((RadioButton)Find(form, "radPos1")).Checked = true;
        ((RadioButton)Find(form, "radO_U")).Checked = true;
        Find(form, "txtNameTP").Text = "Passungsliste";
        Find(form, "txtHKMaß").Text = "Maß";
        Find(form, "txtHKTol").Text = "Tol.";
        Find(form, "txtHHohesMaß").Text = "3,5 mm";
        Find(form, "txtHhocheschreiben").Text = "2,5 mm";
        Find(form, "txtHocheschreiben").Text = "1,8 mm";
        // Column widths of 25 mm and 15 mm make the 4 cm table width used below.
        Find(form, "txtBMaß").Text = "25 mm";
        Find(form, "txtBTol").Text = "15 mm";
        ((Button)Find(form, "btnErstellen")).PerformClick();

        // Creating the table enables the command again.
        Assert.True(befehl.Enabled);
        var symbol = doc.ActiveSheet.SketchedSymbols.Cast<SketchedSymbol>().Single();
        // The symbol's name joins the text of txtNameTP with the sheet name.
        Assert.Equal("Passungsliste\\Blatt:1", symbol.Name);
        // Keeps the text after the first '>' and drops the closing tag, so a style override
        // wrapped around "Maß" yields "Maß".
        var texte = symbol.Definition.Sketch.TextBoxes.Cast<Inventor.TextBox>()
            .Select(t => t.FormattedText.Substring(t.FormattedText.IndexOf('>') + 1).Replace("</StyleOverride>", "")).ToArray();
        // Sorted by size; the text after the value tag is the fit; Z9 and the plain dimension are left out.
        Assert.Equal(new[] { "Maß", "Tol.", "12 H7", Toleranz(18, 0), "25 g6", Toleranz(-7, -20), "40 k6", Toleranz(18, 2) }, texte);
        // Above the title block's left corner: 4 cm wide, header 0.7 cm and three rows of 0.7 cm high.
        Assert.Equal(24 + 2, symbol.Position.X, 6);
        // The position is the table's centre: X is the left edge 24 plus half of 4 cm, and Y is
        // the top 5.6 plus half of the 2.8 cm height (header and three rows of 0.7 cm).
        Assert.Equal(5.6 + 1.4, symbol.Position.Y, 6);

        // Again: the dialog finds the table, and creating replaces it.
        befehl.Execute();
        form = Dialog();
        // A table already on the sheet relabels the create button as an update.
        Assert.Equal("Erneut aktualisieren", Find(form, "btnErstellen").Text);
        ((Button)Find(form, "btnErstellen")).PerformClick();
        // The old symbol is replaced by a new one, and the definition count stays at 1.
        Assert.NotSame(symbol, doc.ActiveSheet.SketchedSymbols.Cast<SketchedSymbol>().Single());
        Assert.Equal(1, doc.SketchedSymbolDefinitions.Count);
    }

    [Fact]
    public void Oberflaechenkennzeichnung_markiert_das_gewaehlte_Symbol_und_reiht_die_anderen_daneben_auf()
    {
        // The first symbol carries an earlier mark of 50; the second is the one selected.
        var doc = Zeichnung(
            "SurfaceTextureSymbol|X=30|Y=8|MaximumRoughness=Rz 25|Attribute:GDK_SFTSymbolLaenge:Value=50",
            "SurfaceTextureSymbol|X=10|Y=15|MaximumRoughness=Rz 6,3",
            "SurfaceTextureSymbol|X=12|Y=20|MaximumRoughness=Rz 1,6",
            "SurfaceTextureSymbol|X=14|Y=22|MaximumRoughness=Rz 6,3");
        var symbole = Symbole(doc);
        doc.SelectSet.Select(symbole[1]);

        Befehl("GDK:cmdOberflächenkennzeichnung").Execute();

        // The mark moves: the symbol that held it loses the whole attribute set.
        Assert.False(symbole[0].AttributeSets.get_NameIsUsed("GDK_SFTSymbolLaenge"));
        var marke = symbole[1].AttributeSets["GDK_SFTSymbolLaenge"].Cast<Inventor.Attribute>().Single();
        Assert.Equal("Value", marke.Name);
        // A symbol marked afresh gets the value 100.
        Assert.Equal("100", marke.Value);
        // The values other than the marked one's, once each, smallest first, right of it.
        Assert.Equal(new[] { "Rz 1,6", "Rz 25" }, Reihe(doc));
        // Copies come after the four originals and sit on the marked symbol's line, Y 15, right of
        // its X 10.
        Assert.All(Symbole(doc).Skip(4), s => Assert.True(s.Position.X > 10 && s.Position.Y == 15));
        // The row is framed by two sketched symbols, an opening and a closing bracket in that
        // order.
        Assert.Equal(new[] { "KlammerAuf", "KlammerZu" }, doc.ActiveSheet.SketchedSymbols.Cast<SketchedSymbol>().Select(s => s.Name));
    }

    [Fact]
    public void Oberflaechenkennzeichnung_ohne_oder_mit_mehreren_gewaehlten_Symbolen_sagt_es_und_aendert_nichts()
    {
        var doc = Zeichnung(
            "SurfaceTextureSymbol|X=10|Y=15|MaximumRoughness=Rz 6,3",
            "SurfaceTextureSymbol|X=12|Y=20|MaximumRoughness=Rz 1,6",
            "Dimension|Linear|Value=8");
        var symbole = Symbole(doc);
        var befehl = Befehl("GDK:cmdOberflächenkennzeichnung");

        // With nothing selected the command shows one message.
        var keins = LicenceTests.RunWithDialogs(befehl.Execute, f => f.Close());
        doc.SelectSet.Select(symbole[0]);
        doc.SelectSet.Select(symbole[1]);
        var zwei = LicenceTests.RunWithDialogs(befehl.Execute, f => f.Close());
        doc.SelectSet.Clear();
        // A dimension as the only selection does not count as a surface texture symbol.
        doc.SelectSet.Select(doc.ActiveSheet.DrawingDimensions[1]);
        var mass = LicenceTests.RunWithDialogs(befehl.Execute, f => f.Close());

        foreach (var dialoge in new[] { keins, zwei, mass })
            Assert.Contains("Bitte wählen Sie nur eine Oberflächenkennzeichnung!", Assert.Single(dialoge));
        // No copies were added and no symbol got an attribute set.
        Assert.Equal(2, Symbole(doc).Length);
        Assert.All(symbole, s => Assert.Equal(0, s.AttributeSets.Count));
    }

    [Fact]
    public void Nach_dem_Befehl_werden_die_Oberflaechenangaben_sortiert_neben_der_allgemeinen_aufgereiht()
    {
        // The first symbol, flagged by the Konvertierung attribute, is the general value the row
        // is built beside; the fourth has a minimum roughness of a single blank.
        var doc = Zeichnung(
            "SurfaceTextureSymbol|X=30|Y=8|MaximumRoughness=Rz 25|Attribute:Konvertierung:Konvertierung=1",
            "SurfaceTextureSymbol|X=10|Y=15|MaximumRoughness=Rz 6,3",
            "SurfaceTextureSymbol|X=12|Y=20|MaximumRoughness=Rz 1,6|ProductionMethod=geschliffen",
            "SurfaceTextureSymbol|X=13|Y=21|MinimumRoughness= |MaximumRoughness=Rz 10",
            "SurfaceTextureSymbol|X=14|Y=22|MaximumRoughness=Rz 6,3");

        // Runs the fit list command and cancels its dialog; the row checked below is built with
        // this command, not with the marking command.
        void Passungsliste()
        {
            Befehl("GDK:cmdPassungsListe").Execute();
            ((Button)Find(Dialog(), "btnCancel")).PerformClick();
        }
        Passungsliste();

        // Left out: the general value itself, the repeated one and the one marked by a blank minimum roughness.
        Assert.Equal(new[] { "Rz 1,6", "Rz 6,3" }, Reihe(doc));
        // The copy of Rz 1,6 keeps the original's production method.
        Assert.Equal("geschliffen", Symbole(doc).Single(s => s.MaximumRoughness == "Rz 1,6" && s.Position.X > 30).ProductionMethod);
        // The copies sit on the general symbol's line, Y 8, right of its X 30.
        Assert.All(Symbole(doc).Skip(5), s => Assert.True(s.Position.X > 30 && s.Position.Y == 8));

        // Unchanged values: the row stays as it is; a new value: it is built anew.
        var reihe = Symbole(doc).Skip(5).ToArray();
        // A run with unchanged values leaves the same copy objects in place.
        Passungsliste();
        Assert.Equal(reihe, Symbole(doc).Skip(5));
        // Changing one original's value makes the next run rebuild the row.
        Symbole(doc)[1].MaximumRoughness = "Rz 4";
        Passungsliste();
        Assert.Equal(new[] { "Rz 1,6", "Rz 4", "Rz 6,3" }, Reihe(doc));
        // Five originals plus three copies: the old two copies are gone, and the bracket pair is
        // still the only two sketched symbols.
        Assert.Equal(8, Symbole(doc).Length);
        Assert.Equal(2, doc.ActiveSheet.SketchedSymbols.Count);
    }

    [Fact]
    public void Passungsliste_nimmt_getippte_Ziffern_der_Reihe_nach_und_behaelt_die_Einstellungen_ohne_Zeichnung()
    {
        var doc = Zeichnung("TitleBlock|MinX=24|MinY=0|MaxX=42|MaxY=5.6");
        var befehl = Befehl("GDK:cmdPassungsListe");
        befehl.Execute();
        var form = Dialog();
        var breite = (System.Windows.Forms.TextBox)Find(form, "txtBMaß");
        breite.Text = "";
        // Each SelectedText assignment replaces the empty selection at the caret, so typing 1 then
        // 2 gives "12".
        breite.SelectedText = "1";
        breite.SelectedText = "2";
        Assert.Equal("12", breite.Text);
        // This name is still shown when the dialog opens again, even though the dialog is
        // cancelled.
        Find(form, "txtNameTP").Text = "Eigene Liste";
        ((Button)Find(form, "btnCancel")).PerformClick();

        // Without a drawing the dialog says so and closes; the saved settings stay as they were.
        var teil = app.Documents.Add(DocumentTypeEnum.kPartDocumentObject);
        // The new part is the active document, and the command refuses it with a message.
        var dialoge = LicenceTests.RunWithDialogs(befehl.Execute, f => f.Close());
        // Closed before the next run so that the drawing is active again.
        teil.Close(true);
        Assert.Contains(dialoge, d => d.Contains("Bitte eine Zeichnung öffnen!"));
        // The refusal leaves the command enabled.
        Assert.True(befehl.Enabled);
        befehl.Execute();
        form = Dialog();
        Assert.Equal("Eigene Liste", Find(form, "txtNameTP").Text);
        // The name is set back and the dialog cancelled, so the changed name does not stay stored
        // for other tests.
        Find(form, "txtNameTP").Text = "Passungsliste";
        ((Button)Find(form, "btnCancel")).PerformClick();
        doc.Close(true);
    }

    [Fact]
    public void Oberflaechenkennzeichnung_behaelt_den_Wert_des_schon_markierten_gewaehlten_Symbols()
    {
        var doc = Zeichnung(
            "SurfaceTextureSymbol|X=30|Y=8|MaximumRoughness=Rz 25|Attribute:GDK_SFTSymbolLaenge:Value=50",
            "SurfaceTextureSymbol|X=10|Y=15|MaximumRoughness=Rz 6,3");
        var symbole = Symbole(doc);
        // The selected symbol already carries a mark of 50.
        doc.SelectSet.Select(symbole[0]);

        Befehl("GDK:cmdOberflächenkennzeichnung").Execute();

        // The existing value 50 is kept rather than replaced by 100.
        Assert.Equal("50", symbole[0].AttributeSets["GDK_SFTSymbolLaenge"].Cast<Inventor.Attribute>().Single().Value);
    }
}

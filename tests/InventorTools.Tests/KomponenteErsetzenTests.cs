using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AdvancedDataGridView;
using ITKomponentenErsetzenMehrereMitZeichnung;
using ITKomponentenErsetzenMehrereRegeleditor;
using Xunit;

// 015: an assembly Oben.iam holds the subassembly HG.iam twice; HG holds the part Teil1 (twice) and the
// subassembly UG with Teil2; Teil1 and UG have drawings beside them. The form opens as a user opens it: its
// licence check reads Lizenz.txt beside InventorTools.dll (as the README's start) and, on this machine without a
// licence, the trial is started (AuthorizationTests).
public class KomponenteErsetzenTests : IDisposable
{
    readonly string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ersetzen-" + Guid.NewGuid().ToString("N"))).FullName;
    readonly Inventor.Application app = new Inventor.Application();
    readonly Inventor.ButtonDefinition knopf = new Inventor.ButtonDefinition();
    readonly string lizenzdatei = Path.Combine(Path.GetDirectoryName(new Uri(typeof(frmKomponenteErsetzen).Assembly.CodeBase).LocalPath), "Lizenz.txt");

    public KomponenteErsetzenTests()
    {
        AuthorizationTests.Install("Produkt");
        File.WriteAllText(lizenzdatei, "");
        Datei("Teil1.ipt", "Design Tracking Properties|Part Number=Teil1");
        Datei("Teil2.ipt", "Design Tracking Properties|Part Number=Teil2");
        Datei("UG.iam", "Occurrence|Teil2:1|Teil2.ipt");
        Datei("HG.iam", "Occurrence|Teil1:1|Teil1.ipt", "Occurrence|Teil1:2|Teil1.ipt", "Occurrence|UG:1|UG.iam");
        Datei("Oben.iam", "Occurrence|HG:1|HG.iam", "Occurrence|HG:2|HG.iam");
        Datei("Teil1.idw", "View|Teil1.ipt");
        Datei("UG.idw", "View|UG.iam");
        frmKompErsetzMehrfachRegeleditor.ÄnderungErfolgt = false;
    }

    public void Dispose()
    {
        foreach (var datei in Directory.GetFiles(ordner, "*", SearchOption.AllDirectories))
            try { app.Documents.ItemByName[datei].Close(true); } catch (ArgumentException) { }
        foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f is frmProtokoll || f is frmKompErsetzMehrfachRegeleditor || f is frmKomponenteErsetzen).ToList()) f.Dispose();
        Directory.Delete(ordner, true);
        File.Delete(lizenzdatei);
        AuthorizationTests.Uninstall("Produkt");
    }

    void Datei(string name, params string[] zeilen) => File.WriteAllLines(Path.Combine(ordner, name), zeilen);

    string Pfad(string name) => Path.Combine(ordner, name);

    List<string> gezeigt;

    /// <summary>Oben.iam active, HG:1 selected, the form shown: the trial dialog is answered with "Starten", any
    /// other dialog by `antwort` (the dialogs' texts in `gezeigt`).</summary>
    frmKomponenteErsetzen Fenster(bool auswahl = true, Action<Form> antwort = null)
    {
        var oben = (Inventor.AssemblyDocument)app.Documents.Open(Pfad("Oben.iam"));
        if (auswahl) oben.SelectSet.Select(oben.ComponentDefinition.Occurrences[1]);
        var form = new frmKomponenteErsetzen(app, knopf);
        gezeigt = Benutzer.Antwortet(form.Show, d =>
        {
            if (d is InventorTools.frmStartdialog) Benutzer.Klick(d, "btnstarten");
            else (antwort ?? (f => f.Close()))(d);
        });
        return form;
    }

    static TreeGridView Grid(frmKomponenteErsetzen form) => Benutzer.Feld<TreeGridView>(form, "dgvKomp");

    static string[] Zeilen(TreeGridView grid) => grid.Rows.Cast<DataGridViewRow>().Select(r => new string(' ', Tiefe(grid.GetNodeForRow(r))) + r.Cells[0].Value).ToArray();

    static int Tiefe(TreeGridNode n) => n.Parent == null ? 0 : Tiefe(n.Parent) + 1;

    static DataGridViewRow Zeile(TreeGridView grid, string name, bool modell = true) =>
        grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == name && (grid.GetNodeForRow(r).Tag is Inventor.Document) == modell);

    /// <summary>Types into a cell as a user does (F2, text, Enter); the new-folder column edits in its overlay.</summary>
    static void Eingeben(TreeGridView grid, DataGridViewRow zeile, int spalte, string text)
    {
        grid.CurrentCell = zeile.Cells[spalte];
        grid.BeginEdit(true);
        var overlay = grid.Controls.OfType<GridEditor>().Single();
        if (overlay.Visible) overlay.EditBox.Text = text;
        else grid.EditingControl.Text = text;
        grid.EndEdit();
    }

    [Fact]
    public void Die_gewaehlte_Unterbaugruppe_zeigt_ihre_Stueckliste_und_die_Zeichnungen_daneben()
    {
        // A drawing the user has open stays open.
        var offen = app.Documents.Open(Pfad("Teil1.idw"));
        var form = Fenster();
        Assert.Same(offen, app.Documents.ItemByName[Pfad("Teil1.idw")]);
        Assert.False(knopf.Enabled);
        Assert.Equal(new[] { "HG.iam", " Teil1.ipt", " UG.iam", "  Teil2.ipt", "Zeichnungen", " Teil1.idw", " UG.idw" }, Zeilen(Grid(form)));
        var teil = Zeile(Grid(form), "Teil1.ipt");
        Assert.Equal(new object[] { ordner, "Teil1.ipt", ordner }, new[] { teil.Cells[1].Value, teil.Cells[2].Value, teil.Cells[3].Value });
        // A drawing's referenced models are its rows; they show once it is expanded.
        Grid(form).Nodes[1].Nodes[0].Expand();
        Assert.Equal("  Teil1.ipt", Zeilen(Grid(form))[6]);
        form.Close();
        Assert.True(knopf.Enabled);
    }

    [Fact]
    public void Ohne_Auswahl_wird_die_aktive_Baugruppe_ersetzt()
    {
        var form = Fenster(auswahl: false, d => d.Controls.OfType<Button>().First(b => b.Text == "Yes").PerformClick());
        Assert.Contains(gezeigt, d => d.Contains("Soll die 'aktive' Assembly"));
        Assert.Equal("Oben.iam", Zeilen(Grid(form))[0]);
        Eingeben(Grid(form), Zeile(Grid(form), "Oben.iam"), 2, "Oben_neu");
        int offen = app.Documents.Count;
        Benutzer.Antwortet(() => Benutzer.Klick(form, "btn_ErsetzteDateienLoeschen"), d => d.Close());
        // The copy is opened in place of the assembly; the temporary one that held it is closed.
        Assert.Equal(Pfad("Oben_neu.iam"), app.ActiveDocument.FullFileName);
        Assert.Equal(offen, app.Documents.Count);
    }

    [Fact]
    public void Neue_Namen_und_Ordner_werden_kopiert_ersetzt_umgehaengt_und_protokolliert()
    {
        var form = Fenster();
        var grid = Grid(form);
        Eingeben(grid, Zeile(grid, "HG.iam"), 2, "HG_neu");
        Eingeben(grid, Zeile(grid, "Teil1.ipt"), 2, "Teil1_neu");
        Eingeben(grid, Zeile(grid, "Teil1.ipt"), 3, Pfad("neu"));
        // The drawing follows its model: its name, and the reference row's name and folder.
        Assert.Equal("Teil1_neu.idw", Zeile(grid, "Teil1.idw", false).Cells[2].Value);
        var referenz = grid.Rows.Cast<DataGridViewRow>().Single(r => grid.GetNodeForRow(r).Tag as string == "Zeichnungsreferenz" && (string)r.Cells[0].Value == "Teil1.ipt");
        Assert.Equal(new object[] { "Teil1_neu.ipt", Pfad("neu") }, new[] { referenz.Cells[2].Value, referenz.Cells[3].Value });

        Benutzer.Feld<CheckBox>(form, "cb_Markieren").Checked = true;
        var dialoge = Benutzer.Antwortet(() => Benutzer.Klick(form, "btn_ErsetzteDateienLoeschen"), d => ((Button)d.Controls.Find("btnAlle", true)[0]).PerformClick());
        // HG is placed twice: asked, and both replaced (marked invisible, named after the copy).
        Assert.Single(dialoge);
        var oben = (Inventor.AssemblyDocument)app.Documents.ItemByName[Pfad("Oben.iam")];
        Assert.Equal(new[] { "HG_neu:1|False", "HG_neu:2|False" }, oben.ComponentDefinition.Occurrences.Cast<Inventor.ComponentOccurrence>().Select(o => o.Name + "|" + o.Visible));
        Assert.All(oben.ComponentDefinition.Occurrences.Cast<Inventor.ComponentOccurrence>(), o => Assert.Equal(Pfad("HG_neu.iam"), o.Definition.Document.FullFileName));

        // The copy of HG uses the copy of Teil1; the copies carry the copy stamps.
        var hg = (Inventor.AssemblyDocument)app.Documents.ItemByName[Pfad("HG_neu.iam")];
        Assert.Equal(new[] { Pfad("neu/Teil1_neu.ipt"), Pfad("neu/Teil1_neu.ipt"), Pfad("UG.iam") }, hg.ComponentDefinition.Occurrences.Cast<Inventor.ComponentOccurrence>().Select(o => o.Definition.Document.FullFileName));
        var teil = app.Documents.ItemByName[Pfad("neu/Teil1_neu.ipt")];
        Assert.Equal("Teil1_neu", teil.PropertySets[3]["Part Number"].Value);
        Assert.Equal(app.GeneralOptions.UserName, teil.PropertySets[4]["Kopiert von"].Value);
        Assert.EndsWith("Teil1.ipt", (string)teil.PropertySets[4]["Quelldatei"].Value);

        // The drawing's copy shows the part's copy and is saved.
        var zeichnung = File.ReadAllLines(Pfad("Teil1_neu.idw"));
        Assert.Contains("View|" + Pfad("neu/Teil1_neu.ipt"), zeichnung);
        Assert.Contains("Design Tracking Properties|Part Number=Teil1_neu", zeichnung);
        Assert.True(File.Exists(Pfad("Teil1.idw")) && File.Exists(Pfad("Teil1.ipt")));

        var protokoll = Application.OpenForms.OfType<frmProtokoll>().Single().txtProtokoll.Text;
        Assert.Contains("Datei kopiert:", protokoll);
        Assert.Contains("Referenzen in: " + Pfad("Teil1_neu.idw"), protokoll);
    }

    [Fact]
    public void Eine_vorhandene_Zieldatei_wird_erfragt_und_Abbrechen_beendet_den_Lauf()
    {
        Datei("HG_neu.iam", "# schon da");
        var form = Fenster();
        Eingeben(Grid(form), Zeile(Grid(form), "HG.iam"), 2, "HG_neu");
        var dialoge = Benutzer.Antwortet(() => Benutzer.Klick(form, "btn_ErsetzteDateienLoeschen"), d => ((Button)d.Controls.Find("btnAbbrechen", true)[0]).PerformClick());
        Assert.Single(dialoge);
        Assert.Equal(new[] { "# schon da" }, File.ReadAllLines(Pfad("HG_neu.iam")));
        var oben = (Inventor.AssemblyDocument)app.Documents.ItemByName[Pfad("Oben.iam")];
        Assert.All(oben.ComponentDefinition.Occurrences.Cast<Inventor.ComponentOccurrence>(), o => Assert.Equal(Pfad("HG.iam"), o.Definition.Document.FullFileName));
    }

    [Fact]
    public void Die_Regeln_des_Regelwerks_fuellen_die_neuen_Namen()
    {
        // A rule set as the rule editor keeps it: the last one used is read.
        RegeleditorTests.Einstellung = RegeleditorTests.Regelwerk(Pfad("regeln.xlsx"), new[] { "#14199", "", "", "teil1", "#14308", "Neu", "#14308", "" });
        var form = Fenster();
        frmKompErsetzMehrfachRegeleditor.ÄnderungErfolgt = true;
        Benutzer.Klick(form, "btn_SperreStellenSpeichern");
        Assert.False(frmKompErsetzMehrfachRegeleditor.ÄnderungErfolgt);
        // The engine joins the path's parts with its separator, a hidden string (#14254): the name cell gets
        // what follows the last '/' of the result, the folder cell what precedes it.
        var teil = Zeile(Grid(form), "Teil1.ipt");
        Assert.Equal(Path.GetFileName(ordner) + "#14254Neu.ipt", teil.Cells[2].Value);
        Assert.Equal(Path.GetDirectoryName("#14254" + ordner), teil.Cells[3].Value);
        Assert.Equal(Path.GetFileName(ordner) + "#14254UG.iam", Zeile(Grid(form), "UG.iam").Cells[2].Value);
    }

    [Fact]
    public void Der_Regeleditor_oeffnet_sich_einmal_neben_dem_Fenster()
    {
        RegeleditorTests.Einstellung = "";
        var form = Fenster();
        Benutzer.Klick(form, "btQuitt");
        Benutzer.Klick(form, "btQuitt");
        var editor = Application.OpenForms.OfType<frmKompErsetzMehrfachRegeleditor>().Single();
        editor.Close();
        Assert.Null(Benutzer.Feld<frmKompErsetzMehrfachRegeleditor>(form, "m_frmRegeleditor"));
    }
}

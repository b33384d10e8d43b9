using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using Xunit;
using static Benutzer;
using File = System.IO.File;

// The dialogs of the InventorTools add-in (028 Browsernamen, Auswahlsatz, Zustand schalten; 008 Referenzlayer) on
// documents made by hand, their buttons pressed as a user presses them. Every dialog a job shows is answered (OK).
[Collection("cITKonfig")]
public class Dialoge028Tests : IDisposable
{
    /// <summary>
    /// xUnit makes a new instance for each test, so every test has its own folder and its own
    /// documents.
    /// </summary>
    readonly string ordner = Path.Combine(Path.GetTempPath(), "dialoge028-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly ButtonDefinition button = new ButtonDefinition();

    public Dialoge028Tests()
    {
        Directory.CreateDirectory(ordner);
        // Each test starts from a new configuration folder. The cITKonfig collection keeps these
        // tests from running at the same time.
        KonfigTests.NeuerKonfigOrdner();
        // The parts only need to exist for the assembly to open; the Browsernamen test writes
        // Welle.ipt again with features.
        File.WriteAllText(Pfad("Welle.ipt"), "");
        File.WriteAllText(Pfad("Lager.ipt"), "");
        File.WriteAllLines(Pfad("Baugruppe.iam"), new[] { "Occurrence|Welle:1|Welle.ipt", "Occurrence|Lager:1|Lager.ipt", "Occurrence|Lager:2|Lager.ipt" });
    }

    public void Dispose()
    {
        while (app.ActiveDocument != null && app.ActiveDocument.FullFileName.StartsWith(ordner)) app.ActiveDocument.Close(true);
        foreach (var name in new[] { "Welle.ipt", "Lager.ipt", "Baugruppe.iam" })
            try { app.Documents.get_ItemByName(Pfad(name)).Close(true); } catch (ArgumentException) { }
    }

    string Pfad(string datei) => Path.Combine(ordner, datei);

    ComponentOccurrence Exemplar(AssemblyDocument baugruppe, string name) => baugruppe.ComponentDefinition.Occurrences.ItemByName[name];

    // Runs the user's steps on the form's thread; every dialog is answered with OK, its texts kept.
    static List<string> Bedienen(Action schritte) => LicenceTests.RunWithDialogs(schritte, dialog => dialog.DialogResult = DialogResult.OK);

    [Fact]
    public void Browsernamen_benennt_Funktionen_und_Arbeitsebenen_nach_ihren_Massen_und_schreibt_die_Optionen_zurueck()
    {
        // The options are read from the configuration "K" of one file and written to another (both named by hidden
        // strings, so their placeholders are the file names and keys).
        string lesen = "K#17181";
        cITKonfig.SchreibeTabelle("#20047", KonfigTests.Tabelle("CurrentProjektname", "K", lesen + "#17091", "True", lesen + "#17076", "True",
            lesen + "#17058", "True", lesen + "#17050", "True", lesen + "#17036", "True", lesen + "#17010", "True"));
        // The target table starts empty, so the rows read at the end are the ones the dialog
        // wrote.
        cITKonfig.SchreibeTabelle("#17603", KonfigTests.Tabelle("CurrentProjektname", "K"));
        File.WriteAllLines(Pfad("Welle.ipt"), new[]
        {
            "Feature|Fillet|Rundung1|Radius=0.2", "Feature|Chamfer|Fase1|Distance=0.1",
            "Feature|Hole|Bohrung1|Diameter=1|Tolerance=kLimitsFitsShowTolerance|Hole=H7",
            "Feature|Thread|Gewinde1|Designation=M10x1.5|Depth=2", "Feature|Thread|Gewinde2|Designation=M8x1.25",
            "Feature|Fillet|Rundung2|Radius=0.2|Health=kInconsistentHealth",
            "WorkPlane|Arbeitsebene4", "WorkPlane|Arbeitsebene7"
        });
        var teil = (PartDocument)app.Documents.Open(Pfad("Welle.ipt"));
        frmBrowsernamenIPT form = null;

        var dialoge = Bedienen(() =>
        {
            form = new frmBrowsernamenIPT(app, "Browsernamen", button);
            form.Show();
            // The button stays disabled while the form is open; closing through OK enables it
            // again.
            Assert.False(button.Enabled);
            form.btn_ok.PerformClick();
        });

        Assert.Empty(dialoge);
        Assert.True(form.IsDisposed);
        Assert.True(button.Enabled);
        // The texts around the sizes and their units are hidden strings (sizes in an unknown unit stay in cm).
        Assert.Equal(new[] { "#255040.2 #25511#254961", "#253260.1 #25325#253161", "Bohrung Ø10 mm#29470H7#29464_1", "M10x1.5#292862 #29282#292791", "M8x1.25#292791", "Rundung2" },
            teil.ComponentDefinition.Features.Cast<PartFeature>().Select(f => f.Name));
        // The three origin planes keep their names. The others are numbered in order:
        // Arbeitsebene4 becomes Arbeitsebene_1, and Arbeitsebene7 becomes Arbeitsebene_2.
        Assert.Equal(new[] { "YZ Plane", "XZ Plane", "XY Plane", "Arbeitsebene_1", "Arbeitsebene_2" }, teil.ComponentDefinition.WorkPlanes.Cast<WorkPlane>().Select(w => w.Name));
        Assert.Equal("#22784", app.TransactionManager.UndoTransactions.Last().DisplayName);
        var geschrieben = cITKonfig.LeseTabelle("#17603", "K", "");
        // Of the options written back, one reads True and one False.
        Assert.Equal("True", cITKonfig.ZeileEnthält(geschrieben, "K#24026#22617"));
        Assert.Equal("False", cITKonfig.ZeileEnthält(geschrieben, "K#24026#22539"));
    }

    [Fact]
    public void Auswahlsatz_hebt_die_Auswahl_auf_und_klappt_den_Browser_ein()
    {
        var baugruppe = (AssemblyDocument)app.Documents.Open(Pfad("Baugruppe.iam"));
        var pane = baugruppe.BrowserPanes[0];
        frmAuswahlsatz form = null;

        var dialoge = Bedienen(() =>
        {
            form = new frmAuswahlsatz(app, "Auswahlsatz", button);
            form.Show();
            System.Windows.Forms.Application.DoEvents();
            // The criteria are hidden texts; the first is chosen. OK looks for the components that fit it.
            var kriterien = Feld<ComboBox>(form, "cmbFilterType");
            Assert.Equal(14, kriterien.Items.Count);
            Assert.Equal("#18128", kriterien.Text);
            Feld<Button>(form, "btnOk").PerformClick();
            // No component fits the first criterion, so OK selects nothing.
            Assert.Equal("0 Teile ausgewählt", Feld<Label>(form, "lblCounter").Text);

            baugruppe.SelectSet.Select(Exemplar(baugruppe, "Lager:1"));
            pane.GetBrowserNodeFromObject(Exemplar(baugruppe, "Lager:1")).Expanded = true;
            pane.GetBrowserNodeFromObject(Exemplar(baugruppe, "Welle:1")).Expanded = true;
            Feld<CheckBox>(form, "chkBrowserEinklappen").Checked = true;
            // Reset clears the selection and, with the box checked, collapses every node. The
            // three occurrence nodes remain.
            Feld<Button>(form, "btnReset").PerformClick();
            form.Close();
        });

        Assert.Empty(dialoge);
        Assert.Equal(0, baugruppe.SelectSet.Count);
        Assert.Equal(3, pane.TopNode.BrowserNodes.Count);
        Assert.DoesNotContain(pane.TopNode.BrowserNodes.Cast<BrowserNode>(), n => n.Expanded);
        Assert.True(button.Enabled);
    }

    [Fact]
    public void Zustand_schalten_blendet_die_gewaehlten_aus_und_die_anderen_ein_in_einem_Schritt()
    {
        var baugruppe = (AssemblyDocument)app.Documents.Open(Pfad("Baugruppe.iam"));
        Exemplar(baugruppe, "Lager:2").Visible = false;
        baugruppe.SelectSet.Select(Exemplar(baugruppe, "Welle:1"));
        // Counted before the switch, so only transactions it adds are checked.
        var vorher = app.TransactionManager.UndoTransactions.Count;

        var dialoge = Bedienen(() =>
        {
            var form = new frmZustandSchalten(app, "Zustand schalten", button);
            form.Show();
            // The switching runs in the background and reports to the form's thread; Mono's Windows Forms would send
            // those reports to the first thread of the process that showed a form (an earlier test's), so they are
            // posted to this form.
            SynchronizationContext.SetSynchronizationContext(new ReferenzenNachMusterTests.FensterKontext(form));
            Feld<Button>(form, "Sichtbar").PerformClick();
            // The switch ends by committing its transaction. This waits up to 500 × 10 ms, about 5
            // s, running the form's posted reports meanwhile.
            for (int i = 0; i < 500 && app.TransactionManager.UndoTransactions.Count == vorher; i++)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(10);
            }
            // All three occurrences were processed.
            Assert.Equal("3 / 3", Feld<Label>(form, "lblFortschritt").Text);
            form.Close();
        });

        Assert.Empty(dialoge);
        // The selected Welle:1 is hidden. The others are shown, including Lager:2, which was
        // hidden before.
        Assert.False(Exemplar(baugruppe, "Welle:1").Visible);
        Assert.True(Exemplar(baugruppe, "Lager:1").Visible);
        Assert.True(Exemplar(baugruppe, "Lager:2").Visible);
        // Hiding and showing together make exactly one undo step.
        Assert.Equal(new[] { "Änderungen in Sicht umwandeln" }, app.TransactionManager.UndoTransactions.Skip(vorher).Select(t => t.DisplayName));
        Assert.True(button.Enabled);
    }

    // The drawing's model pane (German: "Modell") shows the sheet, the view of the assembly and its components.
    DrawingDocument Zeichnung()
    {
        File.WriteAllLines(Pfad("Baugruppe.idw"), new[] { "BrowserPane|Modell|Modell", "Sheet|Name=Blatt:1", "View|Baugruppe.iam" });
        // The configuration of the last run, kept in the settings, is cleared (the dialog would apply it at once).
        KompErsetzTests.Einstellung("ExemplarEinfaerbenKonfiguration", "");
        return (DrawingDocument)app.Documents.Open(Pfad("Baugruppe.idw"));
    }

    static BrowserNode Knoten(DrawingDocument zeichnung, string exemplar) =>
        zeichnung.BrowserPanes.ActivePane.TopNode.BrowserNodes[1].BrowserNodes[1].BrowserNodes.Cast<BrowserNode>().First(n => ((ComponentOccurrence)n.NativeObject).Name == exemplar);

    static IEnumerable<string> Layer(DrawingDocument zeichnung, string exemplar)
    {
        var knoten = Knoten(zeichnung, exemplar);
        // The layer of each curve's first segment.
        return ((DrawingView)knoten.Parent.NativeObject).get_DrawingCurves(knoten.NativeObject).Cast<DrawingCurve>().Select(c => c.Segments[1].Layer.Name);
    }

    [Fact]
    public void Referenzlayer_legt_die_Kurven_der_gewaehlten_Exemplare_auf_einen_Layer()
    {
        var zeichnung = Zeichnung();
        string gespeichert = null;

        var dialoge = Bedienen(() =>
        {
            var form = new frmReferenzLayerKonfig(app);
            form.Show();
            var layer = Feld<ComboBox>(form, "cbLayer");
            // Both layers of the drawing are offered, in this order.
            Assert.Equal(new[] { "Sichtbar (ISO)", "Verdeckt (ISO)" }, layer.Items.Cast<string>());
            Feld<RadioButton>(form, "rbVorhandenerLayer").Checked = true;
            layer.SelectedItem = "Verdeckt (ISO)";
            Knoten(zeichnung, "Welle:1").DoSelect();
            Feld<Button>(form, "btnOK").PerformClick();
            gespeichert = (string)KompErsetzTests.Einstellung("ExemplarEinfaerbenKonfiguration");
            form.Close();
        });

        Assert.Empty(dialoge);
        // Both of Welle:1's curves move to the chosen layer. Lager:1, not selected, keeps its
        // first curve on Sichtbar (ISO).
        Assert.Equal(new[] { "Verdeckt (ISO)", "Verdeckt (ISO)" }, Layer(zeichnung, "Welle:1"));
        Assert.Equal(new[] { "Sichtbar (ISO)", "Verdeckt (ISO)" }, Layer(zeichnung, "Lager:1"));
        // The run's choice is kept in the settings as group name and layer.
        Assert.Contains("GroupBox1@Verdeckt (ISO)", gespeichert);
    }

    [Fact]
    public void Referenzlayer_ohne_gewaehlten_Layer_fragt_danach_und_aendert_nichts()
    {
        var zeichnung = Zeichnung();

        var dialoge = Bedienen(() =>
        {
            var form = new frmReferenzLayerKonfig(app);
            form.Show();
            Feld<RadioButton>(form, "rbVorhandenerLayer").Checked = true;
            // Index -1 leaves no layer chosen.
            Feld<ComboBox>(form, "cbLayer").SelectedIndex = -1;
            Knoten(zeichnung, "Welle:1").DoSelect();
            Feld<Button>(form, "btnOK").PerformClick();
            form.Close();
        });

        // The only message asks for a layer, and Welle:1's curves keep their layers.
        Assert.Single(dialoge, d => d.Contains("Bitte einen Layer auswählen."));
        Assert.Equal(new[] { "Sichtbar (ISO)", "Verdeckt (ISO)" }, Layer(zeichnung, "Welle:1"));
    }
}

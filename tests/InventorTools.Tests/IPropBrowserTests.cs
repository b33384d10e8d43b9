using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using ITiPropertyBrowser;
using Xunit;
using static AuthorizationTests;
using File = System.IO.File;
using Path = System.IO.Path;
using TextBox = System.Windows.Forms.TextBox;

// 012 iPropertyBrowser. Its add-in start ends at the licence check on this machine, so the tests begin behind it:
// they create the docked form as Activate would, new frmIPropBrowser(app), and play the user in it. Dialogs it opens
// are answered by LicenceTests.RunWithDialogs. The documents name their iProperties as a German host shows them.
[Collection("cITKonfig")]
public class IPropBrowserTests
{
    /// <summary>
    /// Each test gets a fresh folder, and NeuerKonfigOrdner also points the static
    /// cITKonfig.AdminPfad at it. That is why the class shares the cITKonfig collection: xUnit
    /// never runs it alongside KonfigTests.
    /// </summary>
    readonly string ordner = KonfigTests.NeuerKonfigOrdner();
    readonly Inventor.Application app = new Inventor.Application();

    public IPropBrowserTests()
    {
        // Länge is stored as a number ("num:"), so a typed value has a type to be checked against.
        File.WriteAllLines(ordner + "Welle.ipt", new[] { "Inventor Summary Information|Titel=Welle", "Inventor User Defined Properties|Werkstoffnummer=1.4301",
            "Inventor User Defined Properties|Länge=num:120", "Design Tracking Properties|#31201=num:2500" });
        File.WriteAllLines(ordner + "Nabe.ipt", new[] { "Inventor Summary Information|Titel=Nabe" });
        // The drawing shows Welle.ipt, so the sync test has a model whose iProperties it can copy.
        File.WriteAllLines(ordner + "Welle.idw", new[] { "View|Welle.ipt" });
    }

    /// <summary>
    /// Rows as "caption=value", taken from the first subitem, the form the assertions compare.
    /// </summary>
    static string[] Zeilen(Form f) => Find<ListView>(f, "lvIProps").Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();

    // Selects the row of that caption, types the text into the value box and presses Enter.
    static void Eingeben(Form f, string zeile, string text)
    {
        Find<ListView>(f, "lvIProps").Items.Cast<ListViewItem>().First(i => i.Text == zeile).Selected = true;
        Find<TextBox>(f, "txtBoxValue").Text = text;
        // The key handler is private, so it is invoked by reflection, as a pressed Enter would
        // fire it.
        ITLibTests.Call(f, "txtBoxValue_KeyDown", f, new KeyEventArgs(Keys.Return));
    }

    // Runs the browser on the active document; each dialog it opens is answered by `antwort`.
    List<string> MitBrowser(Action<frmIPropBrowser> schritte, Action<Form> antwort) => LicenceTests.RunWithDialogs(() =>
    {
        var browser = new frmIPropBrowser(app);
        browser.Show();
        // Closing in finally keeps a failed assertion from leaving the form open for the next
        // test.
        try { schritte(browser); }
        finally { browser.Close(); }
    }, antwort);

    [Fact]
    public void Activate_ends_at_the_licence_check_with_no_window()
    {
        int fenster = app.UserInterfaceManager.DockableWindows.Count;
        // On this machine Activate stops at the licence check: no dockable window is added and no
        // browser form opens.
        new ITiPropertyBrowser.StandardAddInServer().Activate(new ApplicationAddInSite(app), true);
        Assert.Equal(fenster, app.UserInterfaceManager.DockableWindows.Count);
        Assert.Empty(System.Windows.Forms.Application.OpenForms.OfType<frmIPropBrowser>());
    }

    [Fact]
    public void The_browser_shows_the_active_documents_iProperties_and_follows_the_active_document()
    {
        app.Documents.Open(ordner + "Welle.ipt");
        MitBrowser(browser =>
        {
            Assert.Equal("Welle.ipt", Find<Label>(browser, "lblDokument").Text);
            Assert.Contains("Titel=Welle", Zeilen(browser));
            // Tab 0 lists the summary iProperties, 1 the statistics and 2 the custom ones.
            Find<TabControl>(browser, "tabIProps").SelectedIndex = 2;
            Assert.Contains("Werkstoffnummer=1.4301", Zeilen(browser));
            Assert.Contains("Länge=120", Zeilen(browser));

            // Opening another document makes it the active one; the open browser must follow
            // without being created again.
            app.Documents.Open(ordner + "Nabe.ipt");
            Assert.Equal("Nabe.ipt", Find<Label>(browser, "lblDokument").Text);
            Assert.DoesNotContain("Werkstoffnummer=1.4301", Zeilen(browser));
            Find<TabControl>(browser, "tabIProps").SelectedIndex = 0;
            Assert.Contains("Titel=Nabe", Zeilen(browser));
        }, f => f.Close());
    }

    [Fact]
    public void A_value_entered_is_written_to_the_document_in_the_type_of_its_value()
    {
        var doc = app.Documents.Open(ordner + "Welle.ipt");
        var meldungen = MitBrowser(browser =>
        {
            Eingeben(browser, "Titel", "Hohlwelle");
            Assert.Contains("Titel=Hohlwelle", Zeilen(browser));
            Find<TabControl>(browser, "tabIProps").SelectedIndex = 2;
            // "122,5" uses the German decimal comma and is stored as the number 122.5. The
            // following "lang" fails the numeric type, so it only yields a message and leaves
            // 122.5 in place.
            Eingeben(browser, "Länge", "122,5");
            Eingeben(browser, "Länge", "lang");
            // The statistics are the host's: read only.
            Find<TabControl>(browser, "tabIProps").SelectedIndex = 1;
            Find<ListView>(browser, "lvIProps").Items[0].Selected = true;
            Assert.True(Find<TextBox>(browser, "txtBoxValue").ReadOnly);
        }, f => f.Close());
        // Property sets are indexed from 1: set 1 holds Titel, set 4 the custom Länge.
        Assert.Equal("Hohlwelle", doc.PropertySets[1]["Titel"].Value);
        Assert.Equal(122.5, doc.PropertySets[4]["Länge"].Value);
        Assert.Contains(meldungen, m => m.Contains("\"lang\" passt nicht zum Typ von Länge."));
    }

    [Fact]
    public void The_sync_copies_the_models_iProperties_chosen_into_the_drawing()
    {
        var layout = ordner + "layout.xml";
        // Pfad_Csv points the sync's layout file into the test folder; it must exist afterwards.
        cITKonfig.SchreibeTabelle("ITiPropertyBrowser.cfg", KonfigTests.Tabelle("Pfad_Csv", layout));
        var zeichnung = app.Documents.Open(ordner + "Welle.idw");
        // Run in order, one per sync form with a bound grid. The first ticks and syncs; the second
        // checks the value now read from the drawing and cancels. Assert.Empty below proves both
        // ran.
        var schritte = new Queue<Action<frmIPropSync>>(new Action<frmIPropSync>[]
        {
            sync =>
            {
                // The user ticks the custom iProperty only; the rows of the other fields differ too (their names are hidden).
                foreach (DataRow zeile in ((DataTable)Find<DataGridView>(sync, "dgIPropGrid").DataSource).Rows)
                    zeile["ManuellSync"] = (string)zeile["Metadatenfeld"] == "Werkstoffnummer";
                sync.btnSync.PerformClick();
            },
            sync =>
            {
                var werkstoff = ((DataTable)Find<DataGridView>(sync, "dgIPropGrid").DataSource).Select("Metadatenfeld = 'Werkstoffnummer'")[0];
                Assert.Equal("1.4301", werkstoff["Wert_aus_Titelblock"]);
                Find<Button>(sync, "btnCancel").PerformClick();
            },
        });
        MitBrowser(browser =>
        {
            Assert.True(Find<Button>(browser, "btnSync").Enabled);
            Find<Button>(browser, "btnSync").PerformClick();
        }, f =>
        {
            // A sync form shown before its grid is bound is left alone; every other dialog is
            // closed.
            if (f is frmIPropSync sync && Find<DataGridView>(sync, "dgIPropGrid").DataSource != null) schritte.Dequeue()(sync);
            else if (!(f is frmIPropSync)) f.Close();
        });
        Assert.Empty(schritte);
        Assert.Equal("1.4301", zeichnung.PropertySets[4]["Werkstoffnummer"].Value);
        // The copy must be one undo step, recorded on the drawing as the last transaction.
        Assert.Equal(zeichnung, app.TransactionManager.UndoTransactions.Last().Document);
        Assert.True(File.Exists(layout));
    }

    [Fact]
    public void A_missing_iProperty_opens_frmIPropNeuAnlegen_under_its_name()
    {
        var doc = app.Documents.Open(ordner + "Nabe.ipt");
        string name = null;
        bool gemeldet = false;
        // Nabe.ipt has no such iProperty, so entering a value for it opens the dialog that creates
        // it.
        var meldungen = MitBrowser(browser => Eingeben(browser, "ManuellerDruckteil", ""), f =>
        {
            if (f is frmIPropNeuAnlegen neu)
            {
                if (name == null)
                {
                    name = Find<TextBox>(neu, "#18221").Text;
                    Find<TextBox>(neu, "#18266").Text = "ja";
                    // BeginInvoke defers the click until the dialog has finished showing and its
                    // own message loop runs.
                    neu.BeginInvoke(new Action(Find<Button>(neu, "#18309").PerformClick));
                }
                else if (gemeldet) neu.Close();
                return;
            }
            gemeldet = true;
            f.Close();
        });
        Assert.Equal("ManuellerDruckteil", name);
        // OK compares the value type chosen with other hidden names than its list holds, so no type is met: "#17599".
        Assert.Contains(meldungen, m => m.Contains("#17599"));
        // Creation failed, so the custom set stays empty.
        Assert.Empty(doc.PropertySets[4].Cast<Property>());
    }
}

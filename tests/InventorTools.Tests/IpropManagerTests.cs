using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using Xunit;
using static Benutzer;
using File = System.IO.File;
using TextBox = System.Windows.Forms.TextBox;

// 013 iProperty manager on the stand-in: the form is opened as the add-in's handler opens it, but
// with an ID other than the main window's, so the licence check stays behind (see the last test).
// The documents carry names from 004's table of the tabs (inventorIProperties), `#n` where it hides them.
public class IpropManagerTests : IDisposable
{
    private readonly Inventor.Application app = new Inventor.Application();
    private readonly string ordner = Path.Combine(Path.GetTempPath(), "ipropman-" + Guid.NewGuid().ToString("N"));
    private readonly ButtonDefinition button = new ButtonDefinition();
    private frmIpropManager form;
    private Timer timer;
    private Action<Form> antwort;
    private readonly List<string> dialoge = new List<string>();
    private readonly HashSet<Form> gesehen = new HashSet<Form>();

    public IpropManagerTests()
    {
        Directory.CreateDirectory(ordner);
        foreach (Document d in app.Documents) d.Close(true);
    }

    public void Dispose()
    {
        form?.Close();
        timer?.Dispose();
        foreach (Document d in app.Documents) d.Close(true);
        Directory.Delete(ordner, true);
    }

    // Writes a document file and opens it; the last one opened is the active document.
    private Document Dokument(string name, params string[] zeilen)
    {
        File.WriteAllLines(Path.Combine(ordner, name), zeilen);
        return app.Documents.Open(Path.Combine(ordner, name));
    }

    // Opens the manager. From then on every modal dialog is handed once to `antwort` (on this thread, as
    // a user would act; default: closed), and its title and private texts (a message box's text) are kept.
    private frmIpropManager Oeffnen()
    {
        timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog == null || !gesehen.Add(dialog)) return;
            dialoge.Add(Text(dialog));
            dialog.BeginInvoke((Action)(() => (antwort ?? (f => f.Close()))(dialog)));
        };
        timer.Start();
        form = new frmIpropManager(app, button, "kein Hauptfenster");
        form.Show();
        return form;
    }

    // The editor control of a property on a tab of the manager.
    private Control Wert(int tab, string eigenschaft) =>
        Feld<TabControl>(form, "tabSteuerung").TabPages[tab].Controls[0].Controls[eigenschaft.Replace(' ', '_')];

    private static object Eigenschaft(Document doc, string set, string name) =>
        doc.PropertySets[set].Cast<Inventor.Property>().FirstOrDefault(p => p.Name == name)?.Value;

    private void Aendern(string eigenschaft, string bedingung, string vergleich, string neu, string knopf)
    {
        Feld<ComboBox>(form, "cbAbteilung").SelectedItem = eigenschaft;
        Feld<ComboBox>(form, "cboKeineTask").SelectedItem = bedingung;
        Feld<TextBox>(form, "tbMainThema").Text = vergleich;
        Feld<TextBox>(form, "tbArtikelbezeichnung").Text = neu;
        Feld<Button>(form, knopf).PerformClick();
    }

    [Fact]
    public void Listet_die_offenen_Dokumente_und_zeigt_die_iProperties_des_gewaehlten()
    {
        app.Documents.Add(DocumentTypeEnum.kPartDocumentObject); // never saved: not listed
        var welle = Dokument("Welle.ipt", "Inventor Summary Information|#12504=Welle", "Design Tracking Properties|Designer=Meier",
            "Design Tracking Properties|Fertigung=date:2024-03-01", "Inventor User Defined Properties|Farbe=rot",
            "Design Tracking Properties|LifeCycle Status=Freigegeben", "Inventor Summary Information|Title=nicht in der Tabelle");
        var getriebe = Dokument("Getriebe.iam", "Inventor Summary Information|#12504=Getriebe");
        Oeffnen();
        var liste = Feld<ComboBox>(form, "comboMaterialSuchen");
        Assert.Equal(new[] { getriebe.FullFileName, welle.FullFileName }, liste.Items.Cast<string>());
        Assert.Equal(getriebe.FullFileName, liste.SelectedItem);
        Assert.Equal("Getriebe", Wert(0, "#12504").Text);
        Assert.False(button.Enabled);

        liste.SelectedItem = welle.FullFileName;
        Assert.Equal("Welle", Wert(0, "#12504").Text);
        Assert.Equal("Meier", Wert(1, "Designer").Text);
        Assert.Equal(new DateTime(2024, 3, 1), ((DateTimePicker)Wert(2, "Fertigung")).Value);
        Assert.Equal("rot", Wert(3, "Farbe").Text);
        Assert.Equal("Freigegeben", Wert(4, "LifeCycle Status").Text);
        Assert.Null(Wert(0, "Title"));
        // Offered under the display names of 004's table, else under their own.
        var angeboten = Feld<ComboBox>(form, "cbAbteilung").Items.Cast<string>().ToArray();
        Assert.Equal(new[] { "#12504", "#12960", "Farbe" }, angeboten.Intersect(new[] { "#12504", "Fertigung", "#12960", "Farbe" }));

        Feld<CheckBox>(form, "chkLinkAbteilung").Checked = true;
        Assert.Equal(new[] { "Getriebe.iam", "Welle.ipt" }, liste.Items.Cast<string>());
        form.Close();
        Assert.True(button.Enabled);
        Assert.Empty(dialoge);
    }

    [Fact]
    public void Eine_Aenderung_wird_nach_der_Bedingung_in_das_Dokument_oder_alle_geschrieben()
    {
        var a = Dokument("A.ipt", "Design Tracking Properties|Description=Welle lang");
        var b = Dokument("B.ipt", "Design Tracking Properties|Description=Welle kurz");
        var c = Dokument("C.ipt", "Design Tracking Properties|Description=Achse kurz");
        File.SetAttributes(c.FullFileName, FileAttributes.ReadOnly);
        Oeffnen();
        Feld<ComboBox>(form, "comboMaterialSuchen").SelectedItem = a.FullFileName;

        // This document only, where the value begins with the text compared with.
        Aendern("Description", "#39375", "Welle", "Welle neu", "cmdThemaLeeren");
        Assert.Equal("Welle neu", Eigenschaft(a, "Design Tracking Properties", "Description"));
        Assert.Equal("Welle neu", Wert(0, "Description").Text);
        Assert.Equal("Welle kurz", Eigenschaft(b, "Design Tracking Properties", "Description"));

        // Every listed document where the value ends with it; one that can't be changed stays as it is.
        string[] ergebnis = null;
        antwort = f => { ergebnis = Feld<ListView>(f, "lvErgebnis").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray(); f.Close(); };
        Aendern("Description", "#39382", "kurz", "Welle 2", "cmdAnpEdit");
        Assert.Equal(new[] { "-", "OK", "-" }, ergebnis);
        Assert.Equal("Welle neu", Eigenschaft(a, "Design Tracking Properties", "Description"));
        Assert.Equal("Welle 2", Eigenschaft(b, "Design Tracking Properties", "Description"));
        Assert.Equal("Achse kurz", Eigenschaft(c, "Design Tracking Properties", "Description"));
        Assert.True(Feld<Button>(form, "cmdCloseButton").Enabled);
    }

    [Fact]
    public void Eine_Zahl_wird_als_Zahl_geschrieben_und_ein_Text_statt_einer_Zahl_abgewiesen()
    {
        // Chosen under its display name from 004's table (#14316), written under its own.
        var teil = Dokument("Teil.ipt", "Design Tracking Properties|Versuch=num:12.5");
        Oeffnen();
        Aendern("#14316", "#40636", "10", "zwölf", "cmdThemaLeeren");
        Assert.Contains("keine Zahl", Assert.Single(dialoge));
        Assert.Equal(12.5, Eigenschaft(teil, "Design Tracking Properties", "Versuch"));

        Aendern("#14316", "#40636", "10", "14", "cmdThemaLeeren");
        Assert.Equal(14.0, Eigenschaft(teil, "Design Tracking Properties", "Versuch"));
        // Not greater than 20: left as it is.
        Aendern("#14316", "#40636", "20", "30", "cmdThemaLeeren");
        Assert.Equal(14.0, Eigenschaft(teil, "Design Tracking Properties", "Versuch"));
        Assert.Single(dialoge);
    }

    [Fact]
    public void Hinzufuegen_endet_bei_verborgenen_Typnamen_mit_der_Meldung_dass_der_Wert_fehlt()
    {
        // The type list and the type checks of frmIpropHinzu use different hidden ids, which the
        // placeholder table can't make equal: every OK ends in the "no value" message.
        var teil = Dokument("Teil.ipt");
        Oeffnen();
        antwort = f =>
        {
            if (!(f is frmIpropHinzu)) { f.Close(); return; }
            Feld<TextBox>(f, "txtName").Text = "Farbe";
            Feld<TextBox>(f, "txtWert").Text = "rot";
            Feld<Button>(f, "btnOk").PerformClick();
            f.Close();
        };
        Feld<Button>(form, "btnFake").PerformClick();
        Assert.Contains("#37965", dialoge[1]);
        Assert.Null(Eigenschaft(teil, "Inventor User Defined Properties", "Farbe"));
    }

    [Fact]
    public void Loeschen_entfernt_eine_Eigenschaft_aus_dem_Dokument_oder_aus_allen()
    {
        var a = Dokument("A.ipt", "Inventor User Defined Properties|Farbe=rot");
        var b = Dokument("B.iam", "Inventor User Defined Properties|Farbe=blau", "Inventor User Defined Properties|Preis=num:3");
        Oeffnen();
        Assert.Equal("blau", Wert(3, "Farbe").Text);
        string[] angeboten = null, aufsteigend = null, absteigend = null;
        bool alle = false;
        antwort = f =>
        {
            if (f is frmIpropLöschen)
            {
                angeboten = angeboten ?? Feld<ComboBox>(f, "cboName").Items.Cast<string>().ToArray();
                Feld<ComboBox>(f, "cboName").Text = "Farbe";
                Feld<RadioButton>(f, "rbAlleDateien").Checked = alle;
                Feld<Button>(f, "btnOk").PerformClick();
                return;
            }
            // The result list, sorted by a click on the result column's header, then the other way round.
            var liste = Feld<ListView>(f, "lvErgebnis");
            ITLibTests.Call(f, "lvErgebnis_ColumnClick", liste, new ColumnClickEventArgs(1));
            aufsteigend = liste.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
            ITLibTests.Call(f, "lvErgebnis_ColumnClick", liste, new ColumnClickEventArgs(1));
            absteigend = liste.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text).ToArray();
            f.Close();
        };

        Feld<Button>(form, "btnLoad").PerformClick();
        Assert.Equal(new[] { "Farbe", "Preis" }, angeboten);
        Assert.Null(Eigenschaft(b, "Inventor User Defined Properties", "Farbe"));
        Assert.Equal("rot", Eigenschaft(a, "Inventor User Defined Properties", "Farbe"));
        Feld<Button>(form, "cmdCloseButton").PerformClick();
        Assert.Null(Wert(3, "Farbe"));
        Assert.NotNull(Wert(3, "Preis"));

        alle = true;
        Feld<Button>(form, "btnLoad").PerformClick();
        Assert.Null(Eigenschaft(a, "Inventor User Defined Properties", "Farbe"));
        Assert.Equal(new[] { b.FullFileName + "=-", a.FullFileName + "=OK" }, aufsteigend);
        Assert.Equal(new[] { a.FullFileName + "=OK", b.FullFileName + "=-" }, absteigend);
        Assert.Equal(3, dialoge.Count);
    }

    [Fact]
    public void Aus_Inventor_geoeffnet_bleibt_das_Formular_ohne_Lizenz_leer()
    {
        // With the main window's handle as ID the licence check runs; without its configuration
        // file it fails, and the form returns before building its controls.
        var leer = new frmIpropManager(app, button, app.MainFrameHWND.ToString());
        Assert.Empty(leer.Controls);
        Assert.True(button.Enabled);
        leer.Dispose();
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InventorTools;
using Xunit;
using static Benutzer;
using static AuthorizationTests;

// frmKonfig, the settings dialog, on the stand-in application, with its sub-dialogs. The licence chain's start
// dialog is answered with "start the trial"; the user's part in the other dialogs is played by a timer in the
// dialogs' own message loop. Keys and file names the code hides are written as the placeholders it asks for.
[Collection("cITKonfig")]
public class FrmKonfigTests : IDisposable
{
    readonly string ordner = KonfigTests.NeuerKonfigOrdner();
    readonly string farbdatei = Path.Combine(Path.GetDirectoryName(typeof(frmKonfig).Assembly.Location), "FarbzuweisungenConfig.xml");
    readonly Inventor.Application app = new Inventor.Application();
    readonly List<Form> formulare = new List<Form>();
    readonly List<string> meldungen = new List<string>();

    public FrmKonfigTests()
    {
        File.Delete(farbdatei);
        // The configuration file the dialog opens with: two configurations, the list flag, one row of the first.
        Schreibe("#8941", "#9195", "2", Eintrag(0), "#9093", Eintrag(1), "Projekt", "#9065", "False", "#9093Farbe", "rot");
    }

    public void Dispose()
    {
        formulare.ForEach(f => f.Dispose());
        Directory.Delete(ordner, true);
        File.Delete(farbdatei);
        File.Delete("#13085.lizenz");
    }

    static string Eintrag(int i) => "#9204" + i.ToString("#9160");

    static void Schreibe(string datei, params string[] nameWert) => Assert.True(cITKonfig.SchreibeTabelle(datei, KonfigTests.Tabelle(nameWert)));

    static DataTable Tabelle(frmKonfig form) => Feld<DataTable>(form, "settingsTable");

    // Clicked after the timer's handler returns, so that the timer goes on in a dialog the click opens.
    static void Klick(Form f, Control knopf) => f.BeginInvoke((Action)((Button)knopf).PerformClick);

    // Runs the action while Benutzer.Antwortet answers this thread's modal dialogs, each once, and notes their texts:
    // the licence chain's start dialog starts the trial, `antwort` answers those it takes (true); any other is closed.
    void MitDialogen(Action aktion, Func<Form, bool> antwort = null) => meldungen.AddRange(Antwortet(aktion, form =>
    {
        if (antwort != null && antwort(form)) return;
        if (form is frmStartdialog) Find<Button>(form, "btnstarten").PerformClick();
        else form.Close();
    }));

    // A message box answered with one of its buttons.
    static bool Antworte(Form f, string id, DialogResult antwort)
    {
        if (!Text(f).Contains(id)) return false;
        f.DialogResult = antwort;
        return true;
    }

    frmKonfig Öffnen(string tab = null)
    {
        frmKonfig form = null;
        MitDialogen(() =>
        {
            form = new frmKonfig(app, "Einstellungen", null, "0");
            formulare.Add(form);
            if (tab != null) form.SpringeZurTabPage(tab);
            form.Show();
        });
        return form;
    }

    [Fact]
    public void Laden_listet_die_Konfigurationen_und_Umschalten_laedt_die_gewaehlte()
    {
        var form = Öffnen("Drucken");
        var liste = Feld<ComboBox>(form, "comboBox1");
        Assert.Equal(new[] { "#9093", "Projekt" }, liste.Items.Cast<string>());
        Assert.Equal("#9093", form.KONFIGNAME);
        Assert.False(Feld<CheckBox>(form, "checkBox414").Checked);
        Assert.Equal("rot", cITKonfig.ZeileEnthält(Tabelle(form), "#9093Farbe"));
        Assert.Equal("Drucken", Feld<TabControl>(form, "mainTabs").SelectedTab.Name);

        // Switching loads the configuration table anew (from the file the switch names).
        Schreibe("#12780", "ProjektFarbe", "blau");
        MitDialogen(() => liste.SelectedIndex = 1);
        Assert.Equal("Projekt", form.KONFIGNAME);
        Assert.Equal("blau", cITKonfig.ZeileEnthält(Tabelle(form), "ProjektFarbe"));
        Assert.Equal("Projekt", KompErsetzTests.Einstellung("Konfig"));
    }

    // The dialogs' OK saves the configuration through button4 (button4_Click), whose save stops at its row
    // filter: a hidden string, which as a placeholder is no filter expression.
    static void SpeichernBleibtStehen(Action aktion) => Assert.IsType<SyntaxErrorException>(Record.Exception(aktion));

    [Fact]
    public void Speichern_unter_legt_die_Zeilen_der_Konfiguration_unter_dem_neuen_Namen_an()
    {
        var form = Öffnen();
        MitDialogen(Feld<Button>(form, "button2").PerformClick, f =>
        {
            var eingabe = f.Controls.OfType<TextBox>().FirstOrDefault();
            if (f.GetType() == typeof(Form) && eingabe != null)
            {
                eingabe.Text = "Kopie";
                f.DialogResult = DialogResult.OK;
                return true;
            }
            // Selecting the copy asks whether to save the edits first; Cancel stays on the configuration shown.
            return Antworte(f, "#12468", DialogResult.Cancel);
        });
        Assert.Equal(new[] { "#9093", "Projekt", "Kopie" }, Feld<ComboBox>(form, "comboBox1").Items.Cast<string>());
        Assert.Equal("rot", cITKonfig.ZeileEnthält(Tabelle(form), "KopieFarbe"));
        Assert.Equal("rot", cITKonfig.ZeileEnthält(Tabelle(form), "#9093Farbe"));
        Assert.True(Feld<Button>(form, "button4").Enabled);
    }

    [Fact]
    public void Loeschen_nimmt_die_Konfiguration_aus_der_Liste_und_ihre_Zeilen_aus_der_Datei()
    {
        Schreibe("#3640", "Projekt]Farbe", "gelb", "#9093]Farbe", "rot");
        var form = Öffnen();
        var liste = Feld<ComboBox>(form, "comboBox1");
        MitDialogen(() => liste.SelectedIndex = 1);
        MitDialogen(Feld<Button>(form, "button3").PerformClick, f => Antworte(f, "#3676", DialogResult.OK));
        Assert.Equal(new[] { "#9093" }, liste.Items.Cast<string>());
        Assert.Equal("", cITKonfig.LeseZeile("#3640", "Projekt]Farbe"));
        Assert.Equal("rot", cITKonfig.ZeileEnthält(Tabelle(form), "#9093]Farbe"));
    }

    [Fact]
    public void Namensformat_wird_in_die_Konfigurationstabelle_geschrieben_und_wieder_gelesen()
    {
        var form = Öffnen("BeimSpeichernBlech");
        var knopf = Feld<Button>(form, "button552");
        SpeichernBleibtStehen(() => MitDialogen(knopf.PerformClick, f =>
        {
            if (!(f is frmNamenAbmaßeKonfigurieren)) return false;
            Feld<RadioButton>(f, "rb_Layout2").Checked = true;
            Feld<TextBox>(f, "txt_Format").Text = "000";
            Feld<TextBox>(f, "txt_Vorsilbe").Text = "P-";
            Klick(f, Feld<Button>(f, "ButtonOK"));
            return true;
        }));
        string k = form.KONFIGNAME + ".#7541.";
        Assert.Equal("True", cITKonfig.ZeileEnthält(Tabelle(form), k + "Layout"));
        Assert.Equal("000", cITKonfig.ZeileEnthält(Tabelle(form), k + "FormatZahl"));
        Assert.Equal("P-", cITKonfig.ZeileEnthält(Tabelle(form), k + "Präfix"));

        string gezeigt = null;
        MitDialogen(knopf.PerformClick, f =>
        {
            if (!(f is frmNamenAbmaßeKonfigurieren)) return false;
            gezeigt = Feld<TextBox>(f, "txt_Format").Text + "|" + Feld<TextBox>(f, "txt_Vorsilbe").Text;
            f.Close();
            return true;
        });
        Assert.Equal("000|P-", gezeigt);
    }

    [Fact]
    public void Plotmarkierung_zeigt_die_Vorschau_auf_dem_aktiven_Blatt_und_schreibt_die_Einstellungen()
    {
        var zeichnung = (Inventor.DrawingDocument)app.Documents.Add(Inventor.DocumentTypeEnum.kDrawingDocumentObject);
        try
        {
            var form = Öffnen("Drucken");
            Inventor.TextBox vorschau = null;
            MitDialogen(Feld<Button>(form, "button351").PerformClick, f =>
            {
                if (!(f is frmPlotmarkierung)) return false;
                Feld<NumericUpDown>(f, "numAbstand").Value = 5;
                Feld<ComboBox>(f, "cmbAusrichtung").SelectedIndex = 0;
                Feld<Button>(f, "btnPreview").PerformClick();
                vorschau = zeichnung.ActiveSheet.DrawingSketches["PlotMarkierung"].TextBoxes[1];
                Klick(f, Feld<Button>(f, "btnOK"));
                return true;
            });
            // 5 mm from the left and the bottom edge; the preview goes with the dialog.
            Assert.Equal(0.5, vorschau.Position.X, 6);
            Assert.Equal(0.5, vorschau.Position.Y, 6);
            Assert.Throws<ArgumentException>(() => zeichnung.ActiveSheet.DrawingSketches["PlotMarkierung"]);
            Assert.Equal("links", cITKonfig.ZeileEnthält(Tabelle(form), form.KONFIGNAME + ":Plotmarkierung:HorizontalPosition"));
            Assert.Equal(0.5.ToString(), cITKonfig.ZeileEnthält(Tabelle(form), form.KONFIGNAME + ":Plotmarkierung:HorizontalAbstand"));
        }
        finally { zeichnung.Close(true); }
    }

    [Fact]
    public void Bohrungsfavoritenfarben_werden_in_ihre_Datei_geschrieben_und_beim_naechsten_Oeffnen_gelesen()
    {
        var form = Öffnen("BeimSpeichern");
        Feld<CheckBox>(form, "checkBox152").Checked = true; // the page's controls are in use only while it is on
        SpeichernBleibtStehen(() => MitDialogen(Feld<Button>(form, "button648").PerformClick, f =>
        {
            if (!(f is frmBohrungsFavFarbenVerwalten)) return false;
            Feld<TextBox>(f, "txtSchriftfarbe").Text = "schwarz";
            Feld<CheckBox>(f, "chbProtokollAnzeigen").Checked = true;
            Klick(f, Feld<Button>(f, "btnFarbenExportieren"));
            return true;
        }));
        Assert.Equal("True", cITKonfig.ZeileEnthält(Tabelle(form), form.KONFIGNAME + "#7501"));

        string gezeigt = null;
        var nochmal = Öffnen("BeimSpeichern");
        Feld<CheckBox>(nochmal, "checkBox152").Checked = true;
        MitDialogen(Feld<Button>(nochmal, "button648").PerformClick, f =>
        {
            if (!(f is frmBohrungsFavFarbenVerwalten)) return false;
            gezeigt = Feld<TextBox>(f, "txtSchriftfarbe").Text;
            f.Close();
            return true;
        });
        Assert.Equal("schwarz", gezeigt);
    }

    [Fact]
    public void Ein_leerer_Konfigurationsname_wird_abgewiesen()
    {
        var form = Öffnen("BeimSpeichernBlech");
        Feld<CheckBox>(form, "checkBox524").Checked = true;
        Feld<TextBox>(form, "textBox523").Text = "";
        // Leaving the page saves it.
        MitDialogen(() => Feld<TabControl>(form, "mainTabs").SelectedTab = Feld<TabPage>(form, "Drucken"));
        Assert.Contains(meldungen, m => m.Contains("#6566"));
        Assert.False(Feld<CheckBox>(form, "checkBox524").Checked);
        Assert.Equal("BeimSpeichernBlech", Feld<TabControl>(form, "mainTabs").SelectedTab.Name);
    }

    [Fact]
    public void Zeichnungsvorlage_bietet_ihre_Schriftfelder_und_Rahmen_zur_Auswahl()
    {
        string idw = Path.Combine(ordner, "Vorlage.idw");
        File.WriteAllLines(idw, new[] { "TitleBlockDefinition|DIN", "TitleBlockDefinition|ISO", "BorderDefinition|Rahmen A3" });
        var form = Öffnen("BeimOeffnen");
        // Called as button488's handler does after its file dialog: that dialog's filter is a hidden string (#966),
        // which as a placeholder is no filter, so the dialog refuses to open.
        ITLibTests.Call(form, "ImportSettingsFile", idw);
        var vorlage = (Inventor.DrawingDocument)Feld<ComboBox>(form, "comboBox487").Tag;
        try
        {
            Assert.Equal(new[] { "DIN", "ISO" }, Feld<ComboBox>(form, "comboBox487").Items.Cast<string>());
            Assert.Equal(new[] { "Rahmen A3" }, Feld<ComboBox>(form, "comboBox506").Items.Cast<string>());
            Assert.Equal(new[] { "Rahmen A3" }, Feld<ComboBox>(form, "comboBox510").Items.Cast<string>());
        }
        finally { vorlage.Close(true); }

        // A file that is no drawing: the dialog says so, and the setting switched for the open is set back.
        string teil = Path.Combine(ordner, "Teil.ipt"), schlüssel = form.KONFIGNAME + "#938#910";
        File.WriteAllText(teil, "");
        cITKonfig.SchreibeZeile("#948", schlüssel, "eigen");
        MitDialogen(() => ITLibTests.Call(form, "ImportSettingsFile", teil));
        Assert.Contains(meldungen, m => m.Contains("#304"));
        Assert.Equal("eigen", cITKonfig.LeseZeile("#948", schlüssel));
    }

    [Fact]
    public void Eine_kurze_Zeile_der_Tabelle_wird_beim_Verlassen_der_Seite_gespeichert()
    {
        var form = Öffnen("epplan");
        Feld<DataGridView>(form, "dgvKonfig").Rows.Add("ab", "cd");
        MitDialogen(() => Feld<TabControl>(form, "mainTabs").SelectedTab = Feld<TabPage>(form, "Drucken"));
        Assert.Equal("ab,cd;", cITKonfig.ZeileEnthält(Tabelle(form), form.KONFIGNAME + "Col"));
    }

    [Fact]
    public void Bilddateizaehler_beginnen_beim_gewaehlten_Startwert()
    {
        var teil = app.Documents.Add(Inventor.DocumentTypeEnum.kPartDocumentObject);
        try
        {
            var form = Öffnen("Benutzerbefehle");
            MitDialogen(Feld<Button>(form, "button202").PerformClick, f =>
            {
                if (f.GetType().Name != "frmBilddateiZählerNeu") return false;
                var zähler = f.Controls.OfType<CheckBox>().ToList();
                zähler[0].Checked = true;
                zähler[3].Checked = true;
                f.Controls.OfType<NumericUpDown>().Single().Value = 7;
                f.DialogResult = DialogResult.OK;
                return true;
            });
            var benutzer = teil.PropertySets["Inventor User Defined Properties"];
            Assert.Equal(7, benutzer["#233"].Value);
            Assert.Equal(7, benutzer["#244"].Value);
            Assert.Throws<ArgumentException>(() => benutzer["#237"]);
        }
        finally { teil.Close(true); }
    }
}

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using InventorTools;
using Xunit;

// frmKonfig, the settings dialog, on the stand-in application, with its sub-dialogs. The licence chain's start
// dialog is answered with "start the trial"; the user's part in the other dialogs is played by a timer in the
// dialogs' own message loop. Keys and file names the code hides are written as the placeholders it asks for.
[Collection("cITKonfig")]
public class FrmKonfigTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "frmkonfig-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
    readonly string farbdatei = Path.Combine(Path.GetDirectoryName(typeof(frmKonfig).Assembly.Location), "FarbzuweisungenConfig.xml");
    readonly Inventor.Application app = new Inventor.Application();
    readonly List<Form> formulare = new List<Form>();
    readonly List<string> meldungen = new List<string>();

    public FrmKonfigTests()
    {
        Directory.CreateDirectory(ordner);
        cITKonfig.AdminPfad = ordner;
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

    void Schreibe(string datei, params string[] nameWert)
    {
        var t = new DataTable("Konfiguration");
        t.Columns.Add("Name");
        t.Columns.Add("Value");
        for (int i = 0; i < nameWert.Length; i += 2) t.Rows.Add(nameWert[i], nameWert[i + 1]);
        Assert.True(cITKonfig.SchreibeTabelle(datei, t));
    }

    static T Feld<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    static DataTable Tabelle(frmKonfig form) => Feld<DataTable>(form, "settingsTable");

    static string Text(Form f) => f.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
        .Where(x => x.FieldType == typeof(string)).Aggregate(f.Text, (a, x) => a + "|" + x.GetValue(f));

    // Clicked after the timer's handler returns, so that the timer goes on in a dialog the click opens.
    static void Klick(Form f, Control knopf) => f.BeginInvoke((Action)((Button)knopf).PerformClick);

    // Runs the action while a timer answers this thread's modal dialogs: the licence chain's start dialog
    // starts the trial, `antwort` answers those it takes (true); any other dialog is noted and closed.
    void MitDialogen(Action aktion, Func<Form, bool> antwort = null)
    {
        var erledigt = new HashSet<Form>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !f.InvokeRequired);
            if (form == null || erledigt.Contains(form) || antwort != null && antwort(form)) return;
            erledigt.Add(form);
            if (form is frmStartdialog) Klick(form, form.Controls.Find("btnstarten", true)[0]);
            else
            {
                meldungen.Add(Text(form));
                form.Close();
            }
        };
        timer.Start();
        try { aktion(); }
        finally { timer.Dispose(); }
    }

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

    static object Einstellung(string name) =>
        ((ApplicationSettingsBase)typeof(frmKonfig).Assembly.GetType("InventorTools.Properties.Settings").GetProperty("Default").GetValue(null))[name];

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
        Assert.Equal("Projekt", Einstellung("Konfig"));
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ITKomponentenErsetzenMehrereRegeleditor;
using Xunit;

// Plays the user's part in the dialogs an action opens on this thread: a timer in the dialogs' own message
// loop hands each new modal form to the answer (after the tick, so that it goes on in a dialog the answer
// opens) and records the form's title and texts.
internal static class Benutzer
{
    internal static List<string> Antwortet(Action aktion, Action<Form> antwort)
    {
        var gesehen = new List<string>();
        var beantwortet = new HashSet<Form>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !f.InvokeRequired);
            if (form == null || !beantwortet.Add(form)) return;
            gesehen.Add(Text(form));
            form.BeginInvoke((Action)(() => antwort(form)));
        };
        timer.Start();
        try { aktion(); }
        finally { timer.Dispose(); }
        return gesehen;
    }

    /// <summary>A dialog's title and its private texts (a message box's text), joined by "|".</summary>
    internal static string Text(Form form) => form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
        .Where(f => f.FieldType == typeof(string)).Aggregate(form.Text, (a, f) => a + "|" + f.GetValue(form));

    internal static T Feld<T>(object o, string name) =>
        (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);

    internal static void Klick(object form, string knopf) => Feld<Button>(form, knopf).PerformClick();
}

public class RegeleditorTests
{
    // The engine reads a rule's fields by hidden column names, and rule types, the yes value and the path
    // separator are hidden strings too: a rule set holds them as their placeholders.
    static readonly string[] Spalten = { "#14272", "#14314", "#14326", "#14305", "#14328", "#14225", "#14234", "#14222" };
    const string Ja = "#14308", Trenner = "#14254";
    // The folder stays: the platform's file dialog opens next time in the folder it was last shown.
    readonly string ordner = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "regeleditor")).FullName;

    public RegeleditorTests() => Einstellung = "";

    internal static string Einstellung
    {
        get => (string)Einstellungen["ZuletztVerwendetesRegelwerk"];
        set => Einstellungen["ZuletztVerwendetesRegelwerk"] = value;
    }

    static System.Configuration.ApplicationSettingsBase Einstellungen => (System.Configuration.ApplicationSettingsBase)typeof(frmKompErsetzMehrfachRegeleditor).Assembly
        .GetType("ITKomponentenErsetzenMehrereRegeleditor.Properties.Settings").GetProperty("Default").GetValue(null);

    internal static DataTable Regeln(params string[][] zeilen)
    {
        var dt = new DataTable("#13382");
        foreach (var s in Spalten) dt.Columns.Add(s);
        foreach (var z in zeilen) dt.Rows.Add(z);
        return dt;
    }

    /// <summary>A rule set file as the editor opens it (sheet name and column titles as the engine reads them).</summary>
    internal static string Regelwerk(string datei, params string[][] zeilen)
    {
        OpenXmlExportHelper.ExportTable(Regeln(zeilen), datei, null, null);
        return datei;
    }

    static string[] Texte(ListView liste) => liste.Items.Cast<ListViewItem>().Select(i => i.Text + "/" + i.SubItems[3].Text).ToArray();

    [Fact]
    public void Regelwerk_wird_geoeffnet_umsortiert_und_beim_naechsten_Start_wieder_geladen()
    {
        var datei = Regelwerk(Path.Combine(ordner, "regeln.xlsx"),
            new[] { "#14199", "", "", "Alt", Ja, "Neu", Ja, "" },
            new[] { "#14177", "", "", "a", "", "b", Ja, "" },
            new[] { "#13982", "", "", "", "", "P-", Ja, "Projekt" });
        using (var form = new frmKompErsetzMehrfachRegeleditor(new Label(), new Inventor.Application()))
        {
            form.Show();
            var liste = Benutzer.Feld<ListView>(form, "lviewErsetzungsregeln");
            Benutzer.Antwortet(() => Benutzer.Klick(form, "btnÖffnen"), d => LicenceTests.AnswerFileDialog(d, datei, "Open"));
            Assert.Equal(new[] { "#14199/Alt", "#14177/a", "#13982/" }, Texte(liste));
            Assert.Equal("#13551" + datei, Benutzer.Feld<Label>(form, "lblRegelwerk").Text);
            Assert.Equal(datei, Einstellung);
            Assert.False(form.btn_RegelnSpeichern.Enabled);

            liste.Items[0].Selected = true;
            Benutzer.Klick(form, "btnNachUnten");
            liste.Items[2].Selected = true;
            Benutzer.Klick(form, "btnNachOben");
            Assert.Equal(new[] { "#14177/a", "#13982/", "#14199/Alt" }, Texte(liste));
            liste.Items[0].Selected = true;
            Benutzer.Klick(form, "btnLoeschen");
            Assert.Equal(new[] { "#13982/", "#14199/Alt" }, Texte(liste));
            Assert.True(form.btn_RegelnSpeichern.Enabled);

            // Saving asks the platform's save dialog with a filter that is a hidden string, which the dialog
            // refuses: with the placeholders nothing is saved.
            form.Close();
        }
        // The next start of the editor opens the rule set used last.
        using (var form = new frmKompErsetzMehrfachRegeleditor(new Label(), null))
        {
            form.Show();
            Assert.Equal(3, Benutzer.Feld<ListView>(form, "lviewErsetzungsregeln").Items.Count);
            Assert.Equal("#16251" + datei, Benutzer.Feld<Label>(form, "lblRegelwerk").Text);
            form.Close();
        }
    }

    // Each rule type works on the file name alone here; the parts are joined by the hidden separator.
    [Theory]
    [InlineData("ABC", "#14199", "", "", "abc", Ja, "Neu", "Neu")]              // the whole part, case ignored
    [InlineData("aXa", "#14177", "", "", "a", "", "bb", "bbXbb")]              // every occurrence, not the replacement again
    [InlineData("aXa", "#14109", "2", "", "Xa", "", "-", "a-")]                // the search text at a position
    [InlineData("aXa", "#14045", "2", "5", "", "", "_", "a_")]                 // a range running past the end
    [InlineData("aXa", "#14119", "", "2", "", "", "9", "a9")]                  // the last characters
    [InlineData("aXa", "#13998", "1", "", "", "", "+", "a+Xa")]                // insert after a position
    [InlineData("aXa", "#14051", "", "", "XA", Ja, "-", "a-")]                 // suffix, case ignored
    [InlineData("abcab", "#14026", "", "", "ab", "", "X", "Xcab")]             // prefix, only the leading match
    [InlineData("abcab", "#14051", "", "", "ab", "", "X", "abcX")]             // suffix, only the trailing match
    public void Regeln_ersetzen_im_Dateinamen(string name, string typ, string position, string anzahl, string suche, string gross, string ersatz, string ergebnis)
    {
        var regeln = Regeln(new[] { typ, position, anzahl, suche, gross, ersatz, Ja, "" });
        Assert.Equal(Trenner + "C:" + Trenner + "Projekt" + Trenner + ergebnis + ".ipt",
            frmKompErsetzMehrfachRegeleditor.AusAltMachNeu(regeln, @"C:\Projekt\" + name + ".ipt"));
    }

    [Fact]
    public void Eine_Regel_gilt_nur_fuer_Namen_die_zum_Basispfad_passen()
    {
        var regel = new[] { "#13982", "", "", "", "", "P-", "", "^D:" };
        Assert.Equal(Trenner + "C:" + Trenner + "Projekt" + Trenner + "aXa.ipt", frmKompErsetzMehrfachRegeleditor.AusAltMachNeu(Regeln(regel), @"C:\Projekt\aXa.ipt"));
        Assert.Equal(Trenner + "P-D:" + Trenner + "P-Projekt" + Trenner + "P-aXa.ipt", frmKompErsetzMehrfachRegeleditor.AusAltMachNeu(Regeln(regel), @"D:\Projekt\aXa.ipt"));
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using Xunit;
using static AuthorizationTests;
using File = System.IO.File;

// 020 Sofort öffnen: a number typed opens the file the configuration's path patterns find (else the
// workspace's); dialogs are answered as a user would: the level of detail chosen, questions with Yes.
[Collection("cITKonfig")]
public class SofortOeffnenTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder, so the file names below never meet files from
    /// another run.
    /// </summary>
    readonly string ordner = Path.Combine(Path.GetTempPath(), "sofort-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly ButtonDefinition button = new ButtonDefinition();
    readonly string arbeitsbereich;
    string vorausgewählt;

    public SofortOeffnenTests()
    {
        KonfigTests.NeuerKonfigOrdner();
        // The project name "K" is the one the missing-file message quotes in its hint about the
        // drawing's pattern.
        cITKonfig.SchreibeTabelle("InventorTools2020.cfg", KonfigTests.Tabelle("CurrentProjektname", "K"));
        // Parts lie in a folder named after the number's first two digits; the other kinds in the workspace.
        cITKonfig.SchreibeTabelle("Muster.xml", KonfigTests.Tabelle(
            "K]KonfigurationIPT_Pfad_Muster_KonfigurationIPT_Pfad", "true",
            "K]KonfigurationIPT_Pfad_Teil_KonfigurationIPT_Pfad_1", "\"" + ordner + "/",
            "K]KonfigurationIPT_Pfad_Teil_KonfigurationIPT_Pfad_2", "1,2"));
        // The pattern puts parts under the number's first two digits, so 4711.ipt must lie in the
        // folder "47".
        Directory.CreateDirectory(Path.Combine(ordner, "47"));
        File.WriteAllText(Path.Combine(ordner, "47", "4711.ipt"), "");
        // Only a .dwg exists and no .idw, so the drawing button has to fall back to the .dwg of
        // that name.
        File.WriteAllText(Pfad("4711.dwg"), "");
        File.WriteAllText(Pfad("4711.ipn"), "");
        // Each line is a level of detail of the assembly; the one marked LastActive is expected to
        // be preselected in the dialog.
        File.WriteAllLines(Pfad("4711.iam"), new[] { "LevelOfDetail|Master", "LevelOfDetail|Vereinfacht", "LevelOfDetail|Ohne Normteile|LastActive" });
        // The workspace is kept so Dispose can restore it; pointing it at the test folder makes
        // the non-part kinds resolve there.
        arbeitsbereich = app.DesignProjectManager.ActiveDesignProject.WorkspacePath;
        app.DesignProjectManager.ActiveDesignProject.WorkspacePath = ordner;
    }

    public void Dispose()
    {
        // Documents under the test folder are closed with true, so nothing is saved back into it.
        app.DesignProjectManager.ActiveDesignProject.WorkspacePath = arbeitsbereich;
        while (app.ActiveDocument != null && app.ActiveDocument.FullFileName.StartsWith(ordner)) app.ActiveDocument.Close(true);
    }

    string Pfad(string datei) => Path.Combine(ordner, datei);

    // Opens the form with `nummer` typed, lets `benutzer` press its buttons and answers every dialog.
    List<string> Ausführen(string nummer, Action<frmSofortOeffnen> benutzer) => LicenceTests.RunWithDialogs(() =>
    {
        var form = new frmSofortOeffnen(app, "Sofort Öffnen", button);
        form.Show();
        Find(form, "textBox1").Text = nummer;
        benutzer(form);
    }, dialog =>
    {
        // The preselected item is recorded before another is chosen, so the test can check that
        // LastActive was preselected.
        if (dialog is frmSofortOeffnenLODs)
        {
            var liste = (ListBox)Find(dialog, "lbDetailgenauigkeiten");
            vorausgewählt = (string)liste.SelectedItem;
            liste.SelectedItem = "Vereinfacht";
            ((Button)Find(dialog, "btnOK")).PerformClick();
        }
        else if (dialog.Text == "Bauteile öffnen") LicenceTests.AnswerFileDialog(dialog, Path.Combine(ordner, "47", "4711.ipt"), "Open"); // the host's file dialog
        else dialog.DialogResult = DialogResult.Yes;
    });

    static void Klick(Form form, string name) => ((Button)Find(form, name)).PerformClick();

    [Fact]
    public void Eine_Nummer_oeffnet_Bauteil_Zeichnung_und_Praesentation()
    {
        var geöffnet = new List<string>();
        bool aufgeschoben = false;
        string gemerkt = null;
        Ausführen("4711", form =>
        {
            ((CheckBox)Find(form, "cbAktualisierungAufschiebenFragen")).Checked = true;
            foreach (var knopf in new[] { "btnIPTöffnen", "btnIDWöffnen", "btnIPNöffnen" })
            {
                Klick(form, knopf);
                geöffnet.Add(app.ActiveDocument.FullFileName);
                // Only a drawing carries DeferUpdates, so the flag is read just for the .dwg.
                if (app.ActiveDocument is DrawingDocument zeichnung) aufgeschoben = zeichnung.DrawingSettings.DeferUpdates;
            }
            Klick(form, "btnBeenden");
            // A second form shows whether Beenden kept the typed number.
            var wieder = new frmSofortOeffnen(app, "Sofort Öffnen", button);
            wieder.Show();
            gemerkt = Find(wieder, "textBox1").Text;
            wieder.Close();
        });

        // The drawing has no .idw: the .dwg of that name is opened.
        Assert.Equal(new[] { Path.Combine(ordner, "47", "4711.ipt"), Pfad("4711.dwg"), Pfad("4711.ipn") }, geöffnet);
        Assert.True(aufgeschoben);
        Assert.Equal("4711", gemerkt); // Beenden keeps the number for the next start
        Assert.True(button.Enabled);
    }

    [Fact]
    public void Ohne_Nummer_oeffnet_die_im_Dateidialog_gewaehlte_Datei()
    {
        string geöffnet = null;
        // With no number, the part button goes through the host's dialog "Bauteile öffnen", which
        // is answered with the part's path.
        Ausführen("", form =>
        {
            Klick(form, "btnIPTöffnen");
            geöffnet = app.ActiveDocument?.FullFileName;
            form.Close();
        });

        Assert.Equal(Path.Combine(ordner, "47", "4711.ipt"), geöffnet);
    }

    [Fact]
    public void Eine_Baugruppe_oeffnet_in_der_gewaehlten_Detailgenauigkeit()
    {
        string geöffnet = null;
        Ausführen("4711", form =>
        {
            ((CheckBox)Find(form, "cbDetailgenauigkeitFragen")).Checked = true;
            Klick(form, "btnIAMöffnen");
            // FullDocumentName carries the level of detail in angle brackets, which FullFileName
            // would not.
            geöffnet = app.ActiveDocument.FullDocumentName;
            form.Close();
        });

        Assert.Equal("Ohne Normteile", vorausgewählt);
        Assert.Equal(Pfad("4711.iam") + "<Vereinfacht>", geöffnet);
    }

    [Fact]
    public void Eine_Nummer_ohne_Datei_wird_gemeldet()
    {
        var dialoge = Ausführen("0815", form =>
        {
            foreach (var knopf in new[] { "btnIPTöffnen", "btnIAMöffnen", "btnIDWöffnen" }) Klick(form, knopf);
            form.Close();
        });

        // No 0815 file exists, so each of the three buttons gives exactly one message.
        Assert.Equal(3, dialoge.Count);
        Assert.Contains("ist nicht vorhanden!", dialoge[0]);
        // The part is looked for under "08", the first two digits of 0815; the other kinds are
        // looked for in the workspace.
        Assert.Contains(Path.Combine(ordner, "08") + "\\0815.ipt", dialoge[0]);
        Assert.Contains(ordner + "\\0815.iam", dialoge[1]);
        Assert.Contains(ordner + "\\0815.dwg", dialoge[2]);
        Assert.Contains("Hinweis: Name und Pfad der IDW nach Muster (verwendet \"K\").", dialoge[2]);
    }
}

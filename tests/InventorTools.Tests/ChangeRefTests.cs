/*
 * Runs 019's ChangeRef form against a temporary folder of empty part files and a plain-text
 * assembly, opened through the program's Inventor.Application. Ausführen starts the form inside
 * LicenceTests.RunWithDialogs and answers each dialog that pops up. Each test then reads field
 * texts and colours from the form, the dialog texts it collected, and the referenced file
 * descriptors of the open assembly. The constructor installs the licence state before opening the
 * assembly, and Dispose closes the assembly before uninstalling.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using Color = System.Drawing.Color;
using InventorTools;
using ReferenzAustauschen;
using Xunit;
using static AuthorizationTests;
using File = System.IO.File;

// 019 Referenzen austauschen on an assembly file made by hand: one row per referenced file, "Tauschen"
// points the changed rows at their new files. The licence check stays in force: on this machine without
// a licence its trial is started, as a user would (AuthorizationTests).
public class ChangeRefTests : IDisposable
{
    const string Lizenzname = "<LICENSE-KEY>";
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets a folder of its own.
    /// </summary>
    readonly string ordner = Path.Combine(Path.GetTempPath(), "changeref-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly ButtonDefinition button = new ButtonDefinition();
    readonly Document baugruppe;

    public ChangeRefTests()
    {
        // Install removes any leftover trial keys and licence file for this name before creating
        // the installation key, so each test's trial starts fresh.
        AuthorizationTests.Install(Lizenzname);
        Directory.CreateDirectory(ordner);
        foreach (var datei in new[] { "a.ipt", "b.ipt", "c.ipt", "d.idw" }) File.WriteAllText(Pfad(datei), "");
        // The assembly holds one "Reference|name" line per referenced file; the assertions below
        // expect these names as full paths inside the folder.
        File.WriteAllLines(Pfad("baugruppe.iam"), new[] { "Reference|a.ipt", "Reference|b.ipt" });
        baugruppe = app.Documents.Open(Pfad("baugruppe.iam"));
    }

    public void Dispose()
    {
        baugruppe.Close(true);
        AuthorizationTests.Uninstall(Lizenzname);
    }

    string Pfad(string datei) => Path.Combine(ordner, datei);

    // Opens the form, lets `benutzer` work in it, and answers every dialog: the trial is started,
    // questions get OK. Gives back the dialogs' texts.
    List<string> Ausführen(Action<ChangeRef> benutzer, string datei = null) => LicenceTests.RunWithDialogs(() =>
    {
        var form = new ChangeRef(app, button);
        form.Show();
        benutzer(form);
    }, dialog =>
    {
        // The trial dialog is started as a user would; a file dialog, found by its type name, is
        // given `datei` and its accept button's caption; any other dialog is closed with OK.
        if (dialog is frmStartdialog) AuthorizationTests.Click(dialog, "btnstarten");
        else if (dialog.GetType().Name == "DialogForm") LicenceTests.AnswerFileDialog(dialog, datei, ((Button)dialog.AcceptButton).Text);
        else dialog.DialogResult = DialogResult.OK;
    });

    [Fact]
    public void Tauschen_ersetzt_die_geaenderte_Referenz()
    {
        string[] alt = null;
        Color farbe = Color.Empty;
        bool knopfWährenddessen = true;
        var dialoge = Ausführen(form =>
        {
            // Read while the form is open, so it shows that the ribbon button is disabled during
            // the work and, at the end, enabled again.
            knopfWährenddessen = button.Enabled;
            alt = new[] { Find(form, "txtGet0").Text, Find(form, "txtGet1").Text };
            Find(form, "txtNew1").Text = Pfad("c.ipt");
            ((Button)Find(form, "btnStart")).PerformClick();
            // Light green marks a row whose reference was replaced.
            farbe = Find(form, "txtNew1").BackColor;
            ((Button)Find(form, "cancelButton")).PerformClick();
        });

        Assert.Equal(new[] { Pfad("a.ipt"), Pfad("b.ipt") }, alt);
        Assert.Contains(dialoge, d => d.Contains("Back-Up und Austauschen jetzt starten?")); // row 0 left empty
        Assert.Contains(dialoge, d => d.Contains("Austauschen abgeschlossen."));
        Assert.Equal(Color.LightGreen, farbe);
        // Row 0 had no new path, so a.ipt stays; only b.ipt gives way to c.ipt.
        Assert.Equal(new[] { Pfad("a.ipt"), Pfad("c.ipt") }, baugruppe.File.ReferencedFileDescriptors.Select(f => f.FullFileName));
        // Saving writes the new full path back into the assembly's text file.
        baugruppe.Save();
        Assert.Contains("Reference|" + Pfad("c.ipt"), File.ReadAllLines(Pfad("baugruppe.iam")));
        Assert.False(knopfWährenddessen);
        Assert.True(button.Enabled);
    }

    [Fact]
    public void Ein_fehlender_oder_unpassender_neuer_Pfad_wird_abgelehnt()
    {
        Color farbe0 = Color.Empty, farbe1 = Color.Empty;
        var dialoge = Ausführen(form =>
        {
            Find(form, "txtNew0").Text = Pfad("fehlt.ipt");
            ((Button)Find(form, "btnStart")).PerformClick();
            // A drawing can't stand for a part: the first row turns red and the second is not tried.
            Find(form, "txtNew0").Text = Pfad("d.idw");
            Find(form, "txtNew1").Text = Pfad("c.ipt");
            ((Button)Find(form, "btnStart")).PerformClick();
            farbe0 = Find(form, "txtNew0").BackColor;
            farbe1 = Find(form, "txtNew1").BackColor;
            form.Close();
        });

        Assert.Contains(dialoge, d => d.Contains("Datei nicht gefunden: " + Pfad("fehlt.ipt")));
        Assert.Contains(dialoge, d => d.Contains("Die Referenz " + Pfad("a.ipt") + " konnte nicht ersetzt werden."));
        // Light coral marks the row that was refused, and the assembly's references stay as they
        // were.
        Assert.Equal(Color.LightCoral, farbe0);
        Assert.NotEqual(Color.LightGreen, farbe1);
        Assert.Equal(new[] { Pfad("a.ipt"), Pfad("b.ipt") }, baugruppe.File.ReferencedFileDescriptors.Select(f => f.FullFileName));
    }

    [Fact]
    public void Eine_fehlende_alte_Datei_wird_ersetzt()
    {
        // The old part vanishes only after the assembly is open, so its reference points at a
        // missing file that must still be replaceable.
        File.Delete(Pfad("a.ipt"));
        var dialoge = Ausführen(form =>
        {
            Find(form, "txtNew0").Text = Pfad("c.ipt");
            ((Button)Find(form, "btnStart")).PerformClick();
            form.Close();
        });

        Assert.Contains(dialoge, d => d.Contains("Austauschen abgeschlossen."));
        Assert.Equal(new[] { Pfad("c.ipt"), Pfad("b.ipt") }, baugruppe.File.ReferencedFileDescriptors.Select(f => f.FullFileName));
    }

    [Fact]
    public void Der_Knopf_einer_Zeile_fragt_einmal_nach_ihrer_neuen_Datei()
    {
        // Eleven parts, e0.ipt to e10.ipt, make a second, larger assembly.
        var namen = Enumerable.Range(0, 11).Select(i => "e" + i + ".ipt").ToArray();
        foreach (var datei in namen) File.WriteAllText(Pfad(datei), "");
        File.WriteAllLines(Pfad("gross.iam"), namen.Select(n => "Reference|" + n));
        var gross = app.Documents.Open(Pfad("gross.iam"));
        string neu = null;
        try
        {
            var dialoge = Ausführen(form =>
            {
                ((Button)Find(form, "btnOpenNew1")).PerformClick();
                neu = Find(form, "txtNew1").Text;
                form.Close();
            }, Pfad("c.ipt"));
            // Exactly one folder dialog is shown, and the path it is given lands in row 1's field.
            Assert.Single(dialoge, d => d.Contains("Verzeichnis suchen"));
        }
        finally { gross.Close(true); }
        Assert.Equal(Pfad("c.ipt"), neu);
    }
}

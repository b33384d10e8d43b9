/*
 * Tests that drive Form1 only through its named controls. Regel fills in one rule and clicks Add,
 * and Regeln reads the rule list back as rows of strings. Fenster runs each scenario on a UI
 * thread: file dialogs get a fixed path, and other dialogs go to a callback or are closed. The
 * static constructor writes the files the program looks for before any window exists. The full run
 * also installs FensterKontext, so that callbacks from worker threads reach the test's own window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Referenzen_nach_Muster;
using Xunit;
using static AuthorizationTests;

// 023 Referenzen nach Muster: the program's window driven through its own buttons; its dialogs are
// answered as a user would. The rule types are hidden strings: "#7493" appends, "#7559" replaces a
// whole section; "#7592" is the hidden separator the rules join a name's sections with.
[Collection("cITKonfig")]
public class ReferenzenNachMusterTests
{
    /// <summary>
    /// Runs once, before the first test of the class creates a Form1; each file is written empty
    /// and overwritten on every test run.
    /// </summary>
    static ReferenzenNachMusterTests()
    {
        // The installation: the log-path file beside the program and the start-up marker.
        File.WriteAllText(Path.GetDirectoryName(new Uri(typeof(Form1).Assembly.CodeBase).LocalPath) + "#5251", "");
        File.WriteAllText(Application.StartupPath + "#5367", "");
    }

    /// <summary>
    /// Find comes from AuthorizationTests through the static using and locates the button by its
    /// control name.
    /// </summary>
    static void Klick(Form f, string name) => Find<Button>(f, name).PerformClick();

    static string Ordner(string name)
    {
        // Every call makes a new parent folder named from a GUID in "N" format (32 hex digits), so
        // tests never share files; two calls of Ordner("ziel") give two different folders.
        var ordner = Path.Combine(Path.GetTempPath(), "muster-" + Guid.NewGuid().ToString("N"), name);
        Directory.CreateDirectory(ordner);
        return ordner;
    }

    static void Regel(Form f, string art, string suchtext, string ersatz)
    {
        // All three fields are set before Add is clicked, because the click takes the rule from
        // them.
        Find<ComboBox>(f, "ProfileCombo").SelectedItem = art;
        Find<TextBox>(f, "PartNumberBox").Text = suchtext;
        Find<TextBox>(f, "NameBox").Text = ersatz;
        Klick(f, "AddButton");
    }

    /// <summary>
    /// SubItems[0] is the item's own text, so each row array starts with the rule type and then
    /// holds the remaining columns.
    /// </summary>
    static string[][] Regeln(Form f) => Find<ListView>(f, "listViewDateiliste").Items.Cast<ListViewItem>()
        .Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();

    // Runs the window on a UI thread; `answer` plays the user in each dialog it opens (file dialogs get `datei`).
    static List<string> Fenster(Action<Form1> aktion, Action<Form> answer = null, string datei = null)
    {
        // The form is closed in finally, so a failed assertion inside aktion still closes the
        // window before the dialog loop ends.
        return LicenceTests.RunWithDialogs(() =>
        {
            var form = new Form1();
            form.Show();
            try { aktion(form); }
            finally { form.Close(); }
        }, f =>
        {
            // File dialogs are matched by type name and answered with datei and their own
            // accept-button caption, so one helper serves both open and save dialogs; any other
            // dialog goes to answer, or is closed if there is none.
            if (f.GetType().Name == "DialogForm") LicenceTests.AnswerFileDialog(f, datei, ((Button)f.AcceptButton).Text);
            else if (answer != null) answer(f);
            else f.Close();
        });
    }

    [Fact]
    public void Ein_Regelsatz_wird_bearbeitet_gespeichert_und_wieder_geladen()
    {
        // The same path answers the save dialog (ExitButton) and, later, the open dialog
        // (CloseButton).
        var datei = Path.Combine(Ordner("regeln"), "satz.regelsatz");
        string[][] gespeichert = null;
        Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Regel(form, "#7559", "teil", "bolzen");
            // Selecting the second row and moving it up puts the replace rule first, which is why
            // gespeichert[0] is the "#7559" row.
            Find<ListView>(form, "listViewDateiliste").Items[1].Selected = true;
            Klick(form, "MoveUpButton");
            gespeichert = Regeln(form);
            Klick(form, "ExitButton");
            // One row removed, then the saved set loaded again.
            Klick(form, "RemoveButton");
            Assert.Single(Regeln(form));
            Klick(form, "CloseButton");
            Assert.Equal(gespeichert, Regeln(form));
        }, datei: datei);
        // The columns run in the order Regel fills them: type first, the search text at index 3
        // and the replacement at index 5.
        Assert.Equal(new[] { "#7559", "", "", "teil", "n", "bolzen", "n", "" }, gespeichert[0]);
        Assert.Equal(new[] { "#7493", "", "", "", "", "_neu", "n", "" }, gespeichert[1]);
        Assert.True(File.Exists(datei));
    }

    [Fact]
    public void Ein_Regelsatz_der_sich_nicht_speichern_laesst_meldet_den_Fehler()
    {
        // The "fehlt" folder is never created, so the save cannot succeed.
        var datei = Path.Combine(Ordner("regeln"), "fehlt", "satz.regelsatz");
        var dialoge = Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Klick(form, "ExitButton");
        }, datei: datei);
        Assert.Contains(dialoge, d => d.Contains("Fehler:"));
    }

    [Fact]
    public void Das_Testfenster_zeigt_die_neuen_Namen_der_Testzeilen()
    {
        string ergebnis = null;
        Fenster(form =>
        {
            // Replaces every "l", also where two stand together.
            Regel(form, "#7669", "l", "L");
            Klick(form, "ConfirmButton");
        }, f =>
        {
            if (f is frmRegelnTesten)
            {
                // Three input lines, the middle one empty; the expected result has only two lines,
                // so the empty line yields nothing.
                Find<TextBox>(f, "textBoxTestregel").Lines = new[] { "welle", "", "teil" };
                Klick(f, "buttonTestregelUmwandlung");
                ergebnis = Find<TextBox>(f, "textBoxTestUmwandlungErgebnis").Text;
            }
            // Every dialog is closed after it is handled, including the test window once its
            // result has been read.
            f.Close();
        });
        // Each line is tested as "R/<line>#".
        Assert.Equal("#7592R/weLLe#\r\n#7592R/teiL#\r\n", ergebnis);
    }

    [Fact]
    public void Die_Vorschau_zeigt_alte_und_neue_Namen_des_Quellverzeichnisses()
    {
        // The trailing "/" lets file names be appended with plain concatenation.
        var quelle = Ordner("quelle") + "/";
        File.WriteAllText(quelle + "teil.ipt", "");
        File.WriteAllText(quelle + "welle.ipt", "");
        string[] vorschau = null;
        bool start = false;
        Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Find<TextBox>(form, "oldNameBox").Text = quelle;
            Find<TextBox>(form, "newNameBox").Text = Ordner("ziel");
            Klick(form, "ExportButton");
            // This is read after the preview has been confirmed with buttonOK.
            start = Find<Button>(form, "RunButton").Enabled;
        }, f =>
        {
            // Each preview row becomes "old -> new" from the item text and SubItems[1].
            vorschau = Find<ListView>(f, "listViewVorschau").Items.Cast<ListViewItem>().Select(i => i.Text + " -> " + i.SubItems[1].Text).ToArray();
            Klick(f, "buttonOK");
        });
        Assert.Equal(new[] { "teil.ipt -> #7592teil_neu.ipt", "welle.ipt -> #7592welle_neu.ipt" }, vorschau);
        Assert.True(start);
    }

    [Fact]
    public void Eine_Zeichnung_bekommt_mit_ihrer_DWG_den_neuen_Namen_des_Modells_der_Erstansicht()
    {
        var quelle = Ordner("quelle") + "/";
        File.WriteAllText(quelle + "teil.ipt", "");
        // The drawing's only view refers to teil.ipt; with NameFirstCheck checked, the drawing and
        // its DWG take that model's new name.
        File.WriteAllText(quelle + "zeichnung.idw", "View|teil.ipt\n");
        File.WriteAllText(quelle + "zeichnung.IDW.DWG", "");
        string[] vorschau = null;
        Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Find<TextBox>(form, "oldNameBox").Text = quelle;
            Find<TextBox>(form, "newNameBox").Text = Ordner("ziel");
            Find<CheckBox>(form, "NameFirstCheck").Checked = true;
            Klick(form, "ExportButton");
        }, f =>
        {
            vorschau = Find<ListView>(f, "listViewVorschau").Items.Cast<ListViewItem>().Select(i => i.Text + " -> " + i.SubItems[1].Text).ToArray();
            // Cancelling the preview leaves the files untouched; only the preview rows are
            // checked.
            Klick(f, "buttonAbbrechen");
        });
        Assert.Equal(new[] { "teil.ipt -> #7592teil_neu.ipt", "zeichnung.idw -> #7592teil_neu.IDW", "zeichnung.IDW.DWG -> #7592teil_neu.IDW.DWG" }, vorschau);
    }

    [Fact]
    public void Ein_Ziel_im_Quellverzeichnis_wird_abgelehnt()
    {
        // Backslashes throughout make the target literally the source plus "\ziel".
        var quelle = Ordner("quelle").Replace('/', '\\');
        bool start = true;
        var dialoge = Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Find<TextBox>(form, "oldNameBox").Text = quelle;
            Find<TextBox>(form, "newNameBox").Text = quelle + "\\ziel";
            Klick(form, "ExportButton");
            start = Find<Button>(form, "RunButton").Enabled;
        });
        // Exactly one dialog is opened, the refusal; no preview follows, and RunButton stays
        // disabled.
        Assert.Contains("Das Zielverzeichnis darf nicht im Quellverzeichnis liegen.", Assert.Single(dialoge));
        Assert.False(start);
    }

    [Fact]
    public void Der_Lauf_kopiert_benennt_um_ersetzt_Referenzen_und_schreibt_iProperties_und_Protokoll()
    {
        KonfigTests.NeuerKonfigOrdner();
        var quelle = Ordner("quelle") + "/";
        // ziel ends in a backslash while quelle ends in "/"; the property assertions below use
        // each path in exactly that form.
        var ziel = Ordner("ziel") + "\\";
        File.WriteAllText(quelle + "teil.ipt", "Inventor Summary Information|Title=Teil\n");
        // The kind of file whose references the run re-points has a hidden extension (#6179); so have the
        // names of the summary and design properties it stamps (#6163, #6170).
        File.WriteAllText(quelle + "baugruppe.#6179", "Reference|" + quelle + "teil.ipt\nInventor Summary Information|#6163=alt\nDesign Tracking Properties|#6170=alt\n");
        var dialoge = Fenster(form =>
        {
            Regel(form, "#7493", "", "_neu");
            Find<TextBox>(form, "oldNameBox").Text = quelle;
            Find<TextBox>(form, "newNameBox").Text = ziel;
            Find<CheckBox>(form, "PartNumberCheck").Checked = true;
            // With AutoInstall off, creating controls no longer replaces the context set on the
            // next line; finally restores the default for later tests.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            SynchronizationContext.SetSynchronizationContext(new FensterKontext(form));
            try
            {
                Klick(form, "ExportButton");
                Klick(form, "RunButton");
                // DoEvents pumps the callbacks that the workers post through FensterKontext; the
                // loop stops when CancelButton shows "#3478" or after 30 seconds, so a stuck run
                // fails the assertions instead of hanging.
                var ende = DateTime.Now.AddSeconds(30);
                while (Find<Button>(form, "CancelButton").Text != "#3478" && DateTime.Now < ende)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            finally { WindowsFormsSynchronizationContext.AutoInstall = true; }
            // The protocol window shows the protocol as it grows (here the copy of the assembly: "#6641" + its old path).
            var fenster = Application.OpenForms.OfType<FormProtokollanzeige>().Single();
            Assert.Contains("#6641" + quelle + "baugruppe.#6179", fenster.textBoxProtokollanzeige1.Text);
            fenster.Close();
        }, f => { if (f is Vorschau) Klick(f, "buttonOK"); else f.Close(); });
        // The output is read through the "/" form of the target folder.
        var neu = ziel.TrimEnd('\\') + "/";
        Assert.True(File.Exists(neu + "#7592teil_neu.ipt"));
        var baugruppe = File.ReadAllLines(neu + "#7592baugruppe_neu.#6179");
        Assert.Contains("Reference|" + neu + "#7592teil_neu.ipt", baugruppe);
        // The old path is recorded as quelle was entered, and the new one as ziel was entered.
        Assert.Contains("Inventor User Defined Properties|#6254=" + quelle + "baugruppe.#6179", baugruppe);
        Assert.Contains("Inventor User Defined Properties|#6236=" + ziel + "#7592baugruppe_neu.#6179", baugruppe);
        // PartNumberCheck was checked, so both the assembly and the part get a Part Number line.
        Assert.Contains(baugruppe, z => z.StartsWith("Design Tracking Properties|Part Number=") && z.EndsWith("#7592baugruppe_neu.#"));
        Assert.Contains(File.ReadAllLines(neu + "#7592teil_neu.ipt"), z => z.StartsWith("Design Tracking Properties|Part Number=") && z.EndsWith("#7592teil_neu"));
        // The protocol is the target's path with ".txt"; the summary closes the run.
        Assert.Contains("#6583", File.ReadAllText(neu + ".txt"));
        // The returned dialog texts must include the summary shown at the end of the run.
        Assert.Contains(dialoge, d => d.Contains("#2445"));
    }

    // Mono's WindowsFormsSynchronizationContext posts to the first thread of the process that had a window; each
    // test here (and Dialoge028Tests') has its window on a thread of its own, so the workers report back to that window instead.
    internal sealed class FensterKontext : SynchronizationContext
    {
        private readonly Control fenster;
        public FensterKontext(Control fenster) { this.fenster = fenster; }
        /// <summary>
        /// Post queues the callback with BeginInvoke and returns at once; Send uses Invoke and
        /// blocks until the window's thread has run it.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) => fenster.BeginInvoke(d, state);
        public override void Send(SendOrPostCallback d, object state) => fenster.Invoke(d, state);
    }
}

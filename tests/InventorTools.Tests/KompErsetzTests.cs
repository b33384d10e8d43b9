using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using InventorTools;
using KomponenteErsetzenDurchKopieMitIDW;
using Xunit;
using static Benutzer;

// 014 frmKompErsetz and 018's number generator through the form's own buttons, on stand-in files made here:
// an assembly with the part Alt.ipt (and its drawing beside it) and the part Welle.ipt. The drawing's
// extension is a hidden string (#12141), so the drawing is named with it.
public class KompErsetzTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "kompersetz-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly Inventor.ButtonDefinition knopf = new Inventor.ButtonDefinition();
    readonly frmKompErsetz form;

    string Datei(string name) => Path.Combine(ordner, name);

    public KompErsetzTests()
    {
        Nummerngenerator(ordner, "-");
        Einstellung("LetzteAuswahl", "");

        File.WriteAllLines(Datei("Alt.ipt"), new[] { "Design Tracking Properties|Part Number=Alt" });
        File.WriteAllLines(Datei("Alt.#12141"), new[] { "Reference|" + Datei("Alt.ipt") });
        File.WriteAllLines(Datei("Welle.ipt"), new string[0]);
        File.WriteAllLines(Datei("Baugruppe.iam"), new[] { "Occurrence|Alt:1|" + Datei("Alt.ipt"), "Occurrence|Welle:1|" + Datei("Welle.ipt") });
        var baugruppe = (Inventor.AssemblyDocument)app.Documents.Open(Datei("Baugruppe.iam"));
        baugruppe.SelectSet.Select(baugruppe.ComponentDefinition.Occurrences[1]);

        form = new frmKompErsetz(app, knopf);
        form.Show();
    }

    public void Dispose()
    {
        form.Dispose();
        foreach (var datei in Directory.GetFiles(ordner))
            try { app.Documents.get_ItemByName(datei).Close(true); } catch (ArgumentException) { }
        Directory.Delete(ordner, true);
    }

    // The configuration folder holds the number scheme (a list AB/CD, then the number; built once, copied for each
    // test) and the counter file (at 41, five digits after the separator given).
    static readonly string Nummernschema = ITLibTests.Mappe("Teile", "A1=Nummernschema", "A2=Block", "B2=Liste", "A3=Auswahl", "B3=AB", "B4=CD",
        "A5=Ende", "B5=NUMMER", "A6=GESPERRT", "B6=x");

    internal static void Nummerngenerator(string ordner, string trenner)
    {
        Directory.CreateDirectory(Path.Combine(ordner, "AutonummerData"));
        cITKonfig.AdminPfad = ordner + "/";
        File.Copy(Nummernschema, Path.Combine(ordner, "Nummerngenerator.xlsx"));
        File.WriteAllLines(Path.Combine(ordner, "AutonummerData", "Nummerngenerator.txt"), new[] { "Zählerdatei " + trenner + ";5;1", "Zähler:41" }, Encoding.Default);
    }

    // InventorTools' own settings (its class is internal), read and written through their properties as its dialogs do.
    static object Einstellungen => Type.GetType("InventorTools.Properties.Settings, InventorTools").GetProperty("Default").GetValue(null);

    internal static object Einstellung(string name) => Einstellungen.GetType().GetProperty(name).GetValue(Einstellungen);

    internal static void Einstellung(string name, object wert) => Einstellungen.GetType().GetProperty(name).SetValue(Einstellungen, wert);

    // The occurrence lines of the assembly file on disk.
    string[] Vorkommen() => File.ReadAllLines(Datei("Baugruppe.iam")).Where(z => z.StartsWith("Occurrence|")).ToArray();

    // The new-name check compares the extension and the folder separator with hidden texts (#8440, #8388), so
    // under the hidden-string stand-in it refuses every name and OK stays disabled: the handler is called
    // directly, with the drawing name that NeueIDWBerechnen would compute from the (hidden) separator.
    void OK(string neueIDW)
    {
        Feld<TextBox>(form, "textBoxNeueIDW").Text = neueIDW;
        ITLibTests.Call(form, "btnOK_Click", form, EventArgs.Empty);
    }

    // Runs the job; every dialog it opens is answered from the dialogs' own message loop, as a user would.
    static void MitDialogen(Action job, Action<Form> antwort)
    {
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog != null) dialog.BeginInvoke((Action)(() => antwort(dialog)));
        };
        timer.Start();
        try { job(); }
        finally { timer.Dispose(); }
    }

    [Fact]
    public void Typed_name_copies_the_part_and_its_drawing_and_replaces_the_occurrence()
    {
        Assert.False(knopf.Enabled);
        Assert.Equal(Datei("Alt.#12141"), Feld<TextBox>(form, "textBoxAlteIDW").Text);
        Feld<CheckBox>(form, "checkBoxIDWKopieren").Checked = true;
        Feld<CheckBox>(form, "checkBoxKonfigVerwenden").Checked = false;
        Feld<CheckBox>(form, "checkBoxAlteKomponente").Checked = true;
        Feld<RadioButton>(form, "radioButtonDeaktivieren").Checked = true;
        Feld<TextBox>(form, "textBoxNeueDatei").Text = Datei("Neu.ipt");
        OK(Datei("Neu.#12141"));

        Assert.Equal(File.ReadAllLines(Datei("Alt.ipt")), File.ReadAllLines(Datei("Neu.ipt")));
        Assert.Equal(new[] { "Reference|" + Datei("Neu.ipt") }, File.ReadAllLines(Datei("Neu.#12141")));
        Assert.Equal(new[] { "Reference|" + Datei("Alt.ipt") }, File.ReadAllLines(Datei("Alt.#12141")));
        Assert.Equal(new[] { "Occurrence|Neu:1|" + Datei("Neu.ipt") + "|0,0,0|Enabled=False", "Occurrence|Welle:1|" + Datei("Welle.ipt") + "|0,0,0" },
            Vorkommen());
        Assert.True(form.IsDisposed);
        Assert.True(knopf.Enabled);
    }

    [Fact]
    public void Number_generator_gives_the_next_number_and_the_save_dialog_its_folder()
    {
        string vorschau = null;
        MitDialogen(() => Feld<Button>(form, "btnNummerngenerator").PerformClick(), dialog =>
        {
            if (dialog is frmNummerngenerator)
            {
                var liste = Feld<Control.ControlCollection>(dialog, "csCol").OfType<ComboBox>().Single();
                liste.SelectedItem = "AB";
                vorschau = Feld<TextBox>(dialog, "txtDisplayname").Text;
                Feld<Button>(dialog, "btnSpeichern").PerformClick();
            }
            else
                ((Button)dialog.AcceptButton).PerformClick(); // the host's save dialog, in the old part's folder
        });
        Assert.Equal("AB-00041", vorschau);
        Assert.Equal("Zähler:42", File.ReadAllLines(Path.Combine(ordner, "AutonummerData", "Nummerngenerator.txt")).Last());
        Assert.Equal(Datei("AB-00041.ipt"), Feld<TextBox>(form, "textBoxNeueDatei").Text);

        Feld<CheckBox>(form, "checkBoxIDWKopieren").Checked = false;
        Feld<CheckBox>(form, "checkBoxAlteKomponente").Checked = true;
        Feld<RadioButton>(form, "radioButtonUnsichtbar").Checked = true;
        OK("");

        Assert.Equal("Occurrence|AB-00041:1|" + Datei("AB-00041.ipt") + "|0,0,0|Visible=False", Vorkommen()[0]);
        Assert.False(File.Exists(Datei("AB-00041.#12141")));
    }

    [Fact]
    public void Number_generator_refuses_an_unfilled_field_and_cancelling_clears_the_name()
    {
        string meldung = null;
        MitDialogen(() => Feld<Button>(form, "btnNummerngenerator").PerformClick(), dialog =>
        {
            if (dialog is frmNummerngenerator && meldung == null)
                Feld<Button>(dialog, "btnSpeichern").PerformClick();
            else if (dialog is frmNummerngenerator)
                Feld<Button>(dialog, "btnAbbruch").PerformClick();
            else
            {
                meldung = Text(dialog);
                dialog.Close();
            }
        });
        Assert.Contains("Bitte alle Felder ausfüllen.", meldung);
        Assert.Equal("", Feld<TextBox>(form, "textBoxNeueDatei").Text);
    }

    [Fact]
    public void New_name_is_refused_when_it_is_the_old_one_lacks_the_separator_or_has_another_extension()
    {
        var neu = Feld<TextBox>(form, "textBoxNeueDatei");
        var fehler = Feld<Label>(form, "labelFehlerNeueDatei");
        Assert.Equal(Datei("Alt.ipt"), neu.Text);
        Assert.Equal("#8360", fehler.Text);
        Assert.False(Feld<Button>(form, "btnOK").Enabled);
        neu.Text = Datei("Neu.ipt");
        Assert.Equal("#8390", fehler.Text);
        neu.Text = Datei("#8388Neu.iam");
        Assert.Equal("#8418", fehler.Text);
        Assert.Equal("", Feld<TextBox>(form, "textBoxNeueIDW").Text);
    }
}

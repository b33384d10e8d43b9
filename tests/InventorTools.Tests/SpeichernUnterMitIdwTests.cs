using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InventorTools;
using SpeichernUnterUndOeffnenMitIDW;
using Xunit;
using static Benutzer;

// 021 frmSpeichernUnterMitIdw through the form's own buttons, on stand-in files made here: the active part Welle.ipt
// and its drawing Welle.idw. The new name must hold the separator #34848 and the automatic name splits it at #34032
// (hidden texts), so the names typed here hold them.
[Collection("cITKonfig")]
public class SpeichernUnterMitIdwTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "speichern-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly Inventor.ButtonDefinition knopf = new Inventor.ButtonDefinition();
    readonly string arbeitsbereich;

    string Datei(string name) => Path.Combine(ordner, name);

    public SpeichernUnterMitIdwTests()
    {
        // The number generator's separator holds both hidden ones.
        KompErsetzTests.Nummerngenerator(ordner, "#34032#34848");

        File.WriteAllLines(Datei("Welle.ipt"), new[] { "Design Tracking Properties|Part Number=Welle" });
        // The drawing references the part by full path; the tests check that the copy points at
        // the new part and the original is left alone.
        File.WriteAllLines(Datei("Welle.idw"), new[] { "Reference|" + Datei("Welle.ipt") });
        Directory.CreateDirectory(Datei("Projekt"));
        arbeitsbereich = app.DesignProjectManager.ActiveDesignProject.WorkspacePath;
        // The workspace is the folder the number generator scans for documents that already have
        // the new name.
        app.DesignProjectManager.ActiveDesignProject.WorkspacePath = Datei("Projekt");
        // The open part becomes the active document the form works on.
        app.Documents.Open(Datei("Welle.ipt"));
    }

    public void Dispose()
    {
        app.DesignProjectManager.ActiveDesignProject.WorkspacePath = arbeitsbereich;
        // ToList takes a snapshot, because closing documents changes the collection being
        // enumerated.
        foreach (Inventor.Document dokument in app.Documents.Cast<Inventor.Document>().Where(d => d.FullFileName.StartsWith(ordner)).ToList())
            dokument.Close(true);
        Directory.Delete(ordner, true);
    }

    // The references of a document file on disk.
    string[] Referenzen(string datei) => File.ReadAllLines(datei).Where(z => z.StartsWith("Reference|")).ToArray();

    // Opens the form on the active part (its Shown handler runs), lets `benutzer` fill it and press its buttons, and
    // answers every dialog with `antwort`; gives the dialogs' texts.
    frmSpeichernUnterMitIdw form;
    System.Collections.Generic.List<string> Ausführen(Action<frmSpeichernUnterMitIdw> benutzer, Action<Form> antwort = null) => LicenceTests.RunWithDialogs(() =>
    {
        form = new frmSpeichernUnterMitIdw(app, knopf);
        form.Show();
        // DoEvents lets the Shown handler fill the fields before `benutzer` reads them.
        Application.DoEvents();
        benutzer(form);
        // When no button closed the form, it is closed here, so every run ends with the form gone.
        if (!form.IsDisposed) form.Close();
    }, antwort ?? (dialog => dialog.Close()));

    [Fact]
    public void Typed_name_saves_the_model_and_its_drawing_pointed_at_it_and_both_stay_open()
    {
        bool knopfAus = true;
        Ausführen(f =>
        {
            knopfAus = !knopf.Enabled;
            Assert.Equal(Datei("Welle.idw"), Feld<TextBox>(f, "txtVorlage").Text);
            // Without unchecking this, the automatic name would replace the typed one.
            Feld<CheckBox>(f, "chkNameAutomatisch").Checked = false;
            // The name has no extension; both the .ipt and the .idw are derived from it.
            Feld<TextBox>(f, "txtDateinamenMitIdw").Text = Datei("4711#34848-0815");
            Feld<Button>(f, "btnSpeichernIDW").PerformClick();
            Assert.True(f.IsDisposed);
        });

        Assert.True(knopfAus);
        Assert.True(knopf.Enabled);
        Assert.Equal(File.ReadAllLines(Datei("Welle.ipt")), File.ReadAllLines(Datei("4711#34848-0815.ipt")));
        Assert.Equal(new[] { "Reference|" + Datei("4711#34848-0815.ipt") }, Referenzen(Datei("4711#34848-0815.idw")));
        Assert.Equal(new[] { "Reference|" + Datei("Welle.ipt") }, Referenzen(Datei("Welle.idw")));
        Assert.Equal(Datei("4711#34848-0815.idw"), app.ActiveDocument.FullFileName);
        Assert.NotNull(app.Documents.get_ItemByName(Datei("4711#34848-0815.ipt")));
        // get_ItemByName throws for a name that is not open, so this proves the source part was
        // closed.
        Assert.Throws<ArgumentException>(() => app.Documents.get_ItemByName(Datei("Welle.ipt")));
    }

    [Fact]
    public void Number_generator_name_in_the_folder_chosen_puts_the_drawing_where_the_numbers_taken_over_say()
    {
        // The project folder holds a document of the new name that gives the order (a folder) and the part number.
        File.WriteAllLines(Datei("Projekt/AB#34032#3484800041.ipt"),
            new[] { "Inventor User Defined Properties|#34046=" + Datei("Auftrag4711"), "Inventor User Defined Properties|#33800=4711-0815" });
        string zielpfad = null;
        Ausführen(f =>
        {
            Feld<Button>(f, "btnNummerngenerator").PerformClick();
            Assert.Equal("AB#34032#3484800041", Feld<TextBox>(f, "txtDateinamenMitIdw").Text);
            // Saving stays disabled until a target folder has been chosen.
            Assert.False(Feld<Button>(f, "btnSpeichernIDW").Enabled); // no folder yet
            Feld<Button>(f, "btnDateiAuswahl").PerformClick();
            zielpfad = Feld<TextBox>(f, "txtZielpfad").Text;
            Feld<Button>(f, "btnSpeichernIDW").PerformClick();
        }, dialog =>
        {
            if (dialog is frmNummerngenerator)
            {
                Feld<Control.ControlCollection>(dialog, "csCol").OfType<ComboBox>().Single().SelectedItem = "AB";
                Feld<Button>(dialog, "btnSpeichern").PerformClick();
            }
            else
                LicenceTests.AnswerFileDialog(dialog, Datei("AB#34032#3484800041.ipt"), "Save"); // the host's save dialog
        });

        Assert.Equal(Datei("Auftrag4711/4711-0815.idw"), zielpfad);
        Assert.Equal("Zähler:42", File.ReadAllLines(Datei("AutonummerData/Nummerngenerator.txt")).Last());
        Assert.Equal(File.ReadAllLines(Datei("Welle.ipt")), File.ReadAllLines(Datei("AB#34032#3484800041.ipt")));
        Assert.Equal(new[] { "Reference|" + Datei("AB#34032#3484800041.ipt") }, Referenzen(zielpfad));
        Assert.Equal(zielpfad, app.ActiveDocument.FullFileName);
    }

    [Fact]
    public void Name_is_refused_when_it_is_the_source_lacks_the_separator_has_its_extension_no_folder_or_exists()
    {
        // The file already exists, so the final save must be refused and its content must stay
        // "schon da".
        File.WriteAllLines(Datei("4711#34848-0815.ipt"), new[] { "schon da" });
        var dialoge = Ausführen(f =>
        {
            var name = Feld<TextBox>(f, "txtDateinamenMitIdw");
            var fehler = Feld<Label>(f, "lblFehlermeldung");
            var speichern = Feld<Button>(f, "btnSpeichernIDW");
            // The starting name is the source part without extension, which is refused as the
            // source itself.
            Assert.Equal(Datei("Welle"), name.Text);
            Assert.Equal("#34862", fehler.Text);
            name.Text = Datei("Welle.ipt");
            Assert.Equal("#34828", fehler.Text);
            name.Text = Datei("4711#34848-0815.ipt");
            Assert.Equal("#34882", fehler.Text);
            name.Text = Datei("fehlt/4711#34848-0815");
            Assert.Equal("#35237", fehler.Text);
            Assert.False(speichern.Enabled);

            name.Text = Datei("4711#34848-0815");
            Assert.True(speichern.Enabled);
            speichern.PerformClick();
            // After a refusal the form stays open for a new name.
            Assert.False(f.IsDisposed);
        });

        Assert.Contains(dialoge, d => d.Contains("Die Datei ist schon vorhanden:\r\n" + Datei("4711#34848-0815.ipt")));
        Assert.Equal(new[] { "schon da" }, File.ReadAllLines(Datei("4711#34848-0815.ipt")));
        Assert.False(File.Exists(Datei("4711#34848-0815.idw")));
        Assert.Equal(Datei("Welle.ipt"), app.ActiveDocument.FullFileName);
    }
}

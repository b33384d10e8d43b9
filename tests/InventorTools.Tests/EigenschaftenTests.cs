using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using Color = System.Drawing.Color;
using InventorTools;
using Xunit;
using static AuthorizationTests;
using File = System.IO.File;
using Path = System.IO.Path;

// 009 Properties dialogs on a stand-in part, opened as 028's ShowProperties handler opens them:
// new frmEigenschaften(app, "", button, document, ""). The user's part is played by LicenceTests.RunWithDialogs.
// Property names and configuration keys are hidden strings here, so the files below use their placeholders
// ("#18985" is the title the dialog reads, "#19208" the one it writes, "#17578" + row + "#17548" a row's property).
[Collection("cITKonfig")]
public class EigenschaftenTests
{
    /// <summary>
    /// File paths below are built by appending names to ordner, so it must end with a separator.
    /// </summary>
    readonly string ordner = KonfigTests.NeuerKonfigOrdner();
    readonly Inventor.Application app = new Inventor.Application();
    readonly ButtonDefinition button = new ButtonDefinition();
    readonly List<string> meldungen = new List<string>();

    public EigenschaftenTests()
    {
        File.WriteAllLines(ordner + "bib.txt", new[] { "Material|Stahl=7.85", "Material|Alu=2.7", "Appearance|Stahl=200,200,200", "Appearance|Alu=220,220,230", "Appearance|Rot=255,0,0" });
        // One library serves both materials and appearances, so both combo boxes list from
        // bib.txt.
        app.ActiveMaterialLibrary = app.ActiveAppearanceLibrary = app.AssetLibraries.Open(ordner + "bib.txt");
    }

    /// <summary>
    /// The first row names the project key and the profile "Std"; then come name/value pairs.
    /// </summary>
    void Konfig(string datei, params string[] nameWert) =>
        cITKonfig.SchreibeTabelle(datei, KonfigTests.Tabelle(new[] { "CurrentProjektname", "Std" }.Concat(nameWert).ToArray()));

    void AlterDialogKonfigurieren()
    {
        // Wert False selects the old dialog frmEigenschaften. The new-dialog test sets it True.
        Konfig(":Eigenschaften:", "Std]Wert", "False");
        Konfig("#20381", "Std]ROmaßeÄndern", "True", "Std]ROhabmaßeÄndern", "True",
            "Std]#175781#17548", "Werkstoffnorm", "Std]#175781#17543", "Norm",
            "Std]#175782#17548", "Lieferant", "Std]#176332#17627", "True", "Std]#175782#17711", "Meier#Huber");
        Konfig("#19238");
    }

    PartDocument Teil()
    {
        File.WriteAllLines(ordner + "Welle.ipt", new[]
        {
            "Inventor Summary Information|#18985=Welle", "Inventor Summary Information|#19208=Welle",
            "Inventor Summary Information|#19119=alt", "Inventor Summary Information|#19332=alt",
            "Inventor Summary Information|#22526=alt",
            "Design Tracking Properties|#18979=4711", "Design Tracking Properties|#19230=4711",
            "Design Tracking Properties|#19007=Antriebswelle", "Design Tracking Properties|#19202=Antriebswelle",
            "Design Tracking Properties|#22350=4711", "Design Tracking Properties|#28120=4711",
            "Inventor Summary Information|#28116=alt",
            "Inventor User Defined Properties|Werkstoffnorm=EN 10083",
            "Material|Stahl=7.85", "Part|Material=Stahl",
            "Model|RangeBox=0,0,0,20,3,3", "Model|Volume=141.4", "Model|Area=200",
        });
        return (PartDocument)app.Documents.Open(ordner + "Welle.ipt");
    }

    // Opens the dialog with 028's call; each step plays the user once in it while no message box is open;
    // message boxes are read (title and texts) and closed.
    void Oeffnen(Document doc, params Action<Form>[] schritte)
    {
        var offen = new Queue<Action<Form>>(schritte);
        LicenceTests.RunWithDialogs(() =>
        {
            var dlg = new frmEigenschaften(app, "", button, doc, "");
            // ShowDialog is called only for the old dialog; the handler below accepts either form.
            if (!dlg.EigenschaftenNeuerDialogVerwenden) dlg.ShowDialog();
        }, form =>
        {
            // Any other form is a message box: its text is kept and it is closed.
            if (!(form is frmEigenschaften || form is frmEigenschaftenNeu))
            {
                meldungen.Add(Benutzer.Text(form));
                form.Close();
            }
            else if (offen.Count > 0 && !System.Windows.Forms.Application.OpenForms.Cast<Form>().Any(o => o.Modal && o != form))
                offen.Dequeue()(form);
        });
    }

    // Mono closes a modal form as soon as a button with a DialogResult is clicked, before its Click handler runs;
    // Windows runs the handler first, then closes by the DialogResult (which FormClosing may cancel). Done here in that order.
    static void Fertig(Form f) => f.BeginInvoke((Action)(() =>
    {
        ITLibTests.Call(f, "cmdBtn_FertigBeenden_Click", f, EventArgs.Empty);
        // If the handler already closed the form, nothing more happens. Otherwise DialogResult
        // closes it unless FormClosing cancels, as after an empty required field.
        if (f.Visible) f.DialogResult = DialogResult.OK;
    }));

    [Fact]
    public void Der_Dialog_zeigt_Eigenschaften_Material_Darstellung_Rohmass_und_Zeilen_und_OK_schreibt_sie_in_einer_Transaktion()
    {
        AlterDialogKonfigurieren();
        var teil = Teil();
        var gesehen = new Dictionary<string, string>();
        int transaktionen = app.TransactionManager.UndoTransactions.Count;

        Oeffnen(teil, f =>
        {
            foreach (var name in new[] { "PartNameBox", "NumberBox", "DescriptionTextBox", "CaptionBox", "MaterialComboBox", "AppearanceComboBox", "DescriptionBox", "ExtraTextBox6", "ExtraTextBox7", "#174891", "#175401" })
                gesehen[name] = Find(f, name).Text;
            gesehen["Lieferanten"] = string.Join(",", ((ComboBox)Find(f, "#176292")).Items.Cast<string>());
            gesehen["Zeile3"] = Find(f, "#174893").Visible.ToString();
            // Read while the dialog is open: the button must be disabled then.
            gesehen["Knopf"] = button.Enabled.ToString();
            Find(f, "PartNameBox").Text = "Hohlwelle";
            Find(f, "NumberBox").Text = "4712";
            Find(f, "#174891").Text = "EN 10277";
            ((ComboBox)Find(f, "#176292")).SelectedItem = "Huber";
            ((ComboBox)Find(f, "MaterialComboBox")).SelectedItem = "Alu";
            // After choosing Alu the box shows the new material's density.
            gesehen["Dichte"] = Find(f, "DescriptionBox").Text;
            ((ComboBox)Find(f, "AppearanceComboBox")).SelectedItem = "Rot";
            Click(f, "OkButton");
        });

        Assert.Empty(meldungen);
        Assert.Equal("False", gesehen["Knopf"]);
        Assert.Equal(("Welle", "4711", "Antriebswelle", "alt"), (gesehen["PartNameBox"], gesehen["NumberBox"], gesehen["DescriptionTextBox"], gesehen["CaptionBox"]));
        Assert.Equal(("Stahl", "Stahl"), (gesehen["MaterialComboBox"], gesehen["AppearanceComboBox"]));
        Assert.Equal((1.11).ToString(), gesehen["DescriptionBox"]);
        Assert.Equal(("200", "200 x 30 x 30"), (gesehen["ExtraTextBox6"], gesehen["ExtraTextBox7"]));
        Assert.Equal(("EN 10083", "Norm#17635", "Meier,Huber", "False"), (gesehen["#174891"], gesehen["#175401"], gesehen["Lieferanten"], gesehen["Zeile3"]));

        Assert.Equal("Hohlwelle", teil.PropertySets[1]["#19208"].Value);
        Assert.Equal("4712", teil.PropertySets[3]["#19230"].Value);
        Assert.Equal("EN 10277", teil.PropertySets[4]["Werkstoffnorm"].Value);
        Assert.Equal("Huber", teil.PropertySets[4]["Lieferant"].Value);
        Assert.Equal("200 x 30 x 30", teil.PropertySets[4]["#19298"].Value);
        Assert.Equal(("Alu", "2.7#17430", "Rot"), (teil.ActiveMaterial.DisplayName, gesehen["Dichte"], teil.ActiveAppearance.DisplayName));
        // All writes form one transaction, recorded on the part.
        Assert.Equal(transaktionen + 1, app.TransactionManager.UndoTransactions.Count);
        Assert.Same(teil, app.TransactionManager.UndoTransactions.Last().Document);
        teil.Close(true);
    }

    [Fact]
    public void Fuer_eine_Zeichnung_zeigt_und_schreibt_der_Dialog_das_Modell_der_ersten_Ansicht()
    {
        AlterDialogKonfigurieren();
        var teil = Teil();
        File.WriteAllLines(ordner + "Welle.idw", new[] { "View|Welle.ipt" });
        var zeichnung = app.Documents.Open(ordner + "Welle.idw");
        string nummer = null, rohmass = null;

        Oeffnen(zeichnung, f =>
        {
            nummer = Find(f, "NumberBox").Text;
            rohmass = Find(f, "ExtraTextBox7").Text;
            Assert.True(Find(f, "DocumentPanel").Visible);
            Find(f, "NumberBox").Text = "4713";
            Click(f, "OkButton");
        });

        Assert.Empty(meldungen);
        Assert.Equal(("4711", "200 x 30 x 30"), (nummer, rohmass));
        Assert.Equal("4713", teil.PropertySets[3]["#19230"].Value);
        // The drawing itself gets no such property: the value goes only to the model of its first
        // view.
        Assert.Throws<ArgumentException>(() => zeichnung.PropertySets[3]["#19230"]);
        zeichnung.Close(true);
        teil.Close(true);
    }

    [Fact]
    public void Der_neue_Dialog_baut_seine_Felder_aus_der_Definitionsdatei_verweigert_ein_leeres_Pflichtfeld_und_schreibt_die_Werte()
    {
        // A definition sheet: five header rows (name, text, required "#20754" = yes, type, extra), then the end of the table.
        var definition = ITLibTests.Mappe("Blatt1", "A1=#21002", "B1=Oberflaechenschutz", "A2=#21112", "B2=Schutz", "A3=#21018", "B3=#20754",
            "A4=#21093", "B4=#28195", "A5=#21098", "A6=Ende");
        Konfig(":Eigenschaften:", "Std]Wert", "True");
        Konfig("#21523", "Std]#21675", definition);
        var teil = Teil();
        string beschriftung = null;
        Color markiert = Color.Empty;

        Oeffnen(teil, f =>
        {
            // The label of a required field carries a suffix after its text.
            beschriftung = Find(f, "#20952Oberflaechenschutz").Parent.Controls.OfType<Label>().Single().Text;
            Find(f, "#26914").Text = "neu";
            // The required field is still empty, so finishing is refused with a message and the
            // second step runs.
            Fertig(f);
        }, f =>
        {
            // After the refusal the required field's label is red.
            markiert = Find(f, "#20952Oberflaechenschutz").Parent.Controls.OfType<Label>().Single().ForeColor;
            Find(f, "#20952Oberflaechenschutz").Text = "verzinkt";
            Fertig(f);
        });

        Assert.Equal("Schutz#20885", beschriftung);
        Assert.Equal(Color.Red, markiert);
        // Only one message appears, the refusal of the empty required field.
        Assert.Single(meldungen, m => m.Contains("#28136"));
        Assert.Equal("verzinkt", teil.PropertySets[4]["Oberflaechenschutz"].Value);
        Assert.Equal("neu", teil.PropertySets[1]["#28116"].Value);
        teil.Close(true);
    }
}

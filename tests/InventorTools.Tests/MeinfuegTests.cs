using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using Xunit;
using static AuthorizationTests;
using File = System.IO.File;

// 017 Mehrfach einfügen (frmMeinfüg) on an assembly made by hand: a plate with holes and a slot, and a screw
// that sits in its first hole. The user's picks in the model are answered when the form starts a pick
// (CommandManager.InteractionStarted), one answer per pick, in order; no answer left is Escape.
public class MeinfuegTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "meinfueg-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly ButtonDefinition button = new ButtonDefinition();
    readonly Queue<Action<InteractionEvents>> picks = new Queue<Action<InteractionEvents>>();
    readonly List<string> aufforderungen = new List<string>();
    AssemblyDocument baugruppe;

    public MeinfuegTests()
    {
        Directory.CreateDirectory(ordner);
        // Screw: the edge where shank and head meet (edge 1), centred on its origin.
        File.WriteAllLines(Pfad("Schraube.ipt"), new[] { "Face|Plane|0,0,0|0,0,1", "Face|Cylinder|0,0,0|0,0,1|0.3", "Edge|Circle|0,0,0|0,0,1|0.3|1,2" });
        // Washer (bottom edge 1, top edge 2) and nut, for a chain of insert constraints.
        File.WriteAllLines(Pfad("Scheibe.ipt"), new[] { "Face|Plane|0,0,0|0,0,-1", "Face|Plane|0,0,0.2|0,0,1", "Face|Cylinder|0,0,0|0,0,1|0.3",
            "Edge|Circle|0,0,0|0,0,1|0.3|1,3", "Edge|Circle|0,0,0.2|0,0,1|0.3|2,3" });
        File.WriteAllLines(Pfad("Mutter.ipt"), new[] { "Face|Plane|0,0,0|0,0,-1", "Face|Cylinder|0,0,0|0,0,1|0.3", "Edge|Circle|0,0,0|0,0,1|0.3|1,2" });
        // Plate: top face 1; holes of 6 mm (edges 1-3) and 10 mm (edge 4); a straight outer edge 5; a slot with
        // arc edges 6 and 7 on the end cylinders (faces 6, 7) and straight edges 8 and 9 on its sides.
        File.WriteAllLines(Pfad("Platte.ipt"), new[]
        {
            "Face|Plane|0,0,1|0,0,1", "Face|Cylinder|2,0,0|0,0,1|0.3", "Face|Cylinder|4,0,0|0,0,1|0.3", "Face|Cylinder|6,0,0|0,0,1|0.3", "Face|Cylinder|8,0,0|0,0,1|0.5",
            "Face|Cylinder|12,0,0|0,0,1|0.3", "Face|Cylinder|12,2,0|0,0,1|0.3", "Face|Plane|11.7,0,0|1,0,0", "Face|Plane|12.3,0,0|1,0,0",
            "Edge|Circle|2,0,1|0,0,1|0.3|1,2", "Edge|Circle|4,0,1|0,0,1|0.3|1,3", "Edge|Circle|6,0,1|0,0,1|0.3|1,4", "Edge|Circle|8,0,1|0,0,1|0.5|1,5",
            "Edge|Line|0,0,1|10,0,1|1", "Edge|Arc|12,0,1|0,0,1|0.3|1,6", "Edge|Arc|12,2,1|0,0,1|0.3|1,7", "Edge|Line|11.7,0,1|11.7,2,1|1,8", "Edge|Line|12.3,0,1|12.3,2,1|1,9"
        });
        app.CommandManager.InteractionStarted += Antworten;
    }

    public void Dispose()
    {
        app.CommandManager.InteractionStarted -= Antworten;
        foreach (var datei in new[] { "Baugruppe.iam", "Platte.ipt", "Schraube.ipt", "Scheibe.ipt", "Mutter.ipt" })
            try { app.Documents.get_ItemByName(Pfad(datei)).Close(true); } catch (ArgumentException) { }
    }

    string Pfad(string datei) => Path.Combine(ordner, datei);

    // The assembly: the model pane carries the names the tool looks for (hidden strings: their placeholders).
    void Öffnen(params string[] zeilen)
    {
        File.WriteAllLines(Pfad("Baugruppe.iam"), new[]
        {
            "BrowserPane|#30907|#32649",
            "Occurrence|Platte:1|Platte.ipt", "Occurrence|Schraube:1|Schraube.ipt|2,0,1",
            "Constraint|Insert|Einfügen:1|Schraube:1/Edge1|Platte:1/Edge1|0|True"
        }.Concat(zeilen));
        baugruppe = (AssemblyDocument)app.Documents.Open(Pfad("Baugruppe.iam"));
    }

    void Antworten(InteractionEvents pick)
    {
        aufforderungen.Add(pick.StatusBarText);
        if (picks.Count == 0) pick.Stop();
        else picks.Dequeue()(pick);
    }

    // A click on an edge or face of the model ("Platte:1/Edge2").
    void Pick(params string[] pfade) => picks.Enqueue(pick => { foreach (var pfad in pfade) pick.SelectEvents.Pick(baugruppe.GetEntity(pfad)); });

    // The assembly's lines of that kind, as it is saved.
    string[] Gespeichert(string art)
    {
        var kopie = Pfad("Kopie.iam");
        baugruppe.SaveAs(kopie, true);
        return File.ReadAllLines(kopie).Where(l => l.StartsWith(art + "|")).Select(l => l.Substring(art.Length + 1)).ToArray();
    }

    string[] Vorkommen() => Gespeichert("Occurrence").Select(l => l.Split('|')[0]).ToArray();

    // Opens the form, lets `benutzer` work in it, answers every dialog: the direction of a chain with Scheibe:1, else OK.
    List<string> Ausführen(Action<frmMeinfüg> benutzer) => LicenceTests.RunWithDialogs(() =>
    {
        var form = new frmMeinfüg(app, "Mehrfach einfügen", button);
        form.Show();
        try { benutzer(form); }
        finally { form.Dispose(); }
    }, dialog =>
    {
        if (dialog is frmMultiEinfügRichtungWählen)
        {
            Find<ListBox>(dialog, "lstRichtungen").SelectedItem = "Scheibe:1";
            Find<Button>(dialog, "btnOK").PerformClick();
        }
        else dialog.DialogResult = DialogResult.OK;
    });

    // A click on one of the form's toggle buttons or buttons.
    static void Klicken(Form form, string name) =>
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Find<Control>(form, name), new object[] { EventArgs.Empty });

    // The template is the screw's edge.
    void VorlageWählen(frmMeinfüg form)
    {
        Pick("Schraube:1/Edge1");
        Klicken(form, "ActiveCheck");
    }

    [Fact]
    public void Auf_gewaehlten_Kanten_einfuegen_mit_Rueckgaengig()
    {
        Öffnen();
        bool flächeGenommen = true;
        Ausführen(form =>
        {
            VorlageWählen(form);
            Assert.True(Find<RadioButton>(form, "FirstRadio").Visible);
            Pick("Platte:1/Edge2");
            Pick("Platte:1/Edge3");
            picks.Enqueue(p => ((ButtonDefinition)app.CommandManager.ControlDefinitions["AppUndoCmd"]).Execute());
            // A face is no edge: the pick is not taken, the user then presses Escape.
            picks.Enqueue(p => { flächeGenommen = p.SelectEvents.Pick(baugruppe.GetEntity("Platte:1/Face1")); p.Stop(); });
            Klicken(form, "FirstRadio");
        });
        Assert.False(flächeGenommen);
        Assert.Equal(new[] { "Platte:1", "Schraube:1", "Schraube:2" }, Vorkommen());
        Assert.Equal(new[] { "Insert|Einfügen:1|Schraube:1/Edge1|Platte:1/Edge1|0|True", "Insert|#31603:Insert:2|Schraube:2/Edge1|Platte:1/Edge2|0|True" }, Gespeichert("Constraint"));
        Assert.Equal("#32451", app.TransactionManager.UndoTransactions.Last().DisplayName);
        Assert.Equal(new[] { "#32729", "#31032", "#31032", "#31032", "#31032" }, aufforderungen);
    }

    [Fact]
    public void Letzte_Einfuegung_umdrehen()
    {
        Öffnen();
        Ausführen(form =>
        {
            VorlageWählen(form);
            Pick("Platte:1/Edge2");
            picks.Enqueue(p => { Klicken(form, "OffsetCheck"); p.Stop(); });
            Klicken(form, "FirstRadio");
        });
        Assert.Equal("Insert|#31727:Insert:3|Schraube:2/Edge1|Platte:1/Edge2|0|False", Gespeichert("Constraint").Last());
    }

    [Fact]
    public void Bohrungen_eines_Durchmessers_finden_und_auf_alle_einfuegen()
    {
        Öffnen();
        Ausführen(form =>
        {
            VorlageWählen(form);
            Find<TabControl>(form, "OptionsTabs").SelectedIndex = 1;
            // The diameter from a picked hole: radius 0.3 cm is 6 mm.
            Pick("Platte:1/Edge3");
            Find<Button>(form, "FourthButton").PerformClick();
            Assert.Equal(6m, Find<NumericUpDown>(form, "OffsetNumeric").Value);
            // The top face holds three holes of 6 mm, one of 10 mm and the slot; "Weiter" ends the pick.
            picks.Enqueue(p =>
            {
                p.SelectEvents.Pick(baugruppe.GetEntity("Platte:1/Face1"));
                ((ButtonDefinition)app.CommandManager.ControlDefinitions["cSelect:Weiter"]).Execute();
            });
            Klicken(form, "SecondRadio");
            Find<Button>(form, "SecondButton").PerformClick();
        });
        Assert.Equal(new[] { "Platte:1", "Schraube:1", "Schraube:2", "Schraube:3", "Schraube:4" }, Vorkommen());
        Assert.Equal(new[] { "Platte:1/Edge1", "Platte:1/Edge2", "Platte:1/Edge3" }, Gespeichert("Constraint").Skip(1).Select(l => l.Split('|')[3]));
    }

    [Fact]
    public void In_Langloecher_einfuegen_und_buendig_wiederholen()
    {
        Öffnen();
        Ausführen(form =>
        {
            VorlageWählen(form);
            // A slot: its two arcs and two straight edges; then the flush option places it again.
            Pick("Platte:1/Edge6", "Platte:1/Edge7", "Platte:1/Edge8", "Platte:1/Edge9");
            picks.Enqueue(p => { Klicken(form, "EleventhCheck"); p.Stop(); });
            Klicken(form, "FourthRadio");
        });
        Assert.Equal(new[] { "Platte:1", "Schraube:1", "Schraube:2" }, Vorkommen());
        Assert.Equal(new[]
        {
            "Flush|Flush:1|Schraube:2/Face1|Platte:1/Face1|0", "Mate|Mate:5|Platte:1/Face6|Schraube:2/WorkPlane1|0",
            "Mate|Mate:6|Platte:1/Face7|Schraube:2/WorkPlane1|0", "Mate|Mate:7|Schraube:2/WorkPlane2|Platte:1/Edge9|0"
        }, Gespeichert("Constraint").Skip(1));
    }

    [Fact]
    public void Kette_von_Einfuegungen_kopieren()
    {
        // Screw, washer and nut form a chain; at the screw it branches (plate or washer): the user follows the washer.
        Öffnen("Occurrence|Scheibe:1|Scheibe.ipt", "Occurrence|Mutter:1|Mutter.ipt",
            "Constraint|Insert|Einfügen:2|Schraube:1/Edge1|Scheibe:1/Edge1|0|False", "Constraint|Insert|Einfügen:3|Scheibe:1/Edge2|Mutter:1/Edge1|0|False");
        Ausführen(form =>
        {
            VorlageWählen(form);
            Klicken(form, "assemblyRadio");
            Pick("Platte:1/Edge2");
            Klicken(form, "FirstRadio");
        });
        Assert.Equal(new[] { "Platte:1", "Schraube:1", "Scheibe:1", "Mutter:1", "Schraube:2", "Scheibe:2", "Mutter:2" },
            Vorkommen().Where(n => !n.StartsWith("Assembly")));
        Assert.Equal(new[]
        {
            "Insert|#31371:Insert:4|Schraube:2/Edge1|Scheibe:2/Edge1|0|False", "Insert|#31371:Insert:5|Scheibe:2/Edge2|Mutter:2/Edge1|0|False",
            "Insert|#31603:Insert:6|Schraube:2/Edge1|Platte:1/Edge2|0|True"
        }, Gespeichert("Constraint").Skip(3));
    }

    [Fact]
    public void Kette_mit_doppelter_Verbindung_kopieren()
    {
        // Washer and nut are joined twice: the walk still ends at the nut.
        Öffnen("Occurrence|Scheibe:1|Scheibe.ipt", "Occurrence|Mutter:1|Mutter.ipt",
            "Constraint|Insert|Einfügen:2|Schraube:1/Edge1|Scheibe:1/Edge1|0|False", "Constraint|Insert|Einfügen:3|Scheibe:1/Edge2|Mutter:1/Edge1|0|False",
            "Constraint|Insert|Einfügen:4|Scheibe:1/Edge2|Mutter:1/Edge1|0|False");
        Ausführen(form =>
        {
            VorlageWählen(form);
            Klicken(form, "assemblyRadio");
            Pick("Platte:1/Edge2");
            Klicken(form, "FirstRadio");
        });
        Assert.Equal(new[] { "Schraube:2", "Scheibe:2", "Mutter:2" }, Vorkommen().Where(n => !n.StartsWith("Assembly")).Skip(4));
    }

    [Fact]
    public void Die_Unterbaugruppe_des_Bauteils_einfuegen()
    {
        // The screw sits with its washer in a subassembly: the parent level copies the whole subassembly.
        File.WriteAllLines(Pfad("Satz.iam"), new[] { "Occurrence|Schraube:1|Schraube.ipt", "Occurrence|Scheibe:1|Scheibe.ipt" });
        Öffnen("Occurrence|Satz:1|Satz.iam");
        Ausführen(form =>
        {
            Pick("Satz:1/Schraube:1/Edge1");
            Klicken(form, "ActiveCheck");
            Assert.True(Find<RadioButton>(form, "ComponentRadio").Visible);
            Klicken(form, "ComponentRadio");
            Pick("Platte:1/Edge2");
            Klicken(form, "FirstRadio");
        });
        Assert.Equal("Satz:2", Vorkommen().Last());
        Assert.Equal("Insert|#31603:Insert:2|Satz:2/Schraube:1/Edge1|Platte:1/Edge2|0|True", Gespeichert("Constraint").Last());
        app.Documents.get_ItemByName(Pfad("Satz.iam")).Close(true);
    }

    [Fact]
    public void Auf_die_Bohrungen_ganzer_Bauteile_einfuegen()
    {
        // A picked face stands for its part: on each planar face the first hole of the diameter is taken.
        Öffnen();
        Ausführen(form =>
        {
            VorlageWählen(form);
            Find<NumericUpDown>(form, "OffsetNumeric").Value = 6;
            Find<TabControl>(form, "OptionsTabs").SelectedIndex = 2;
            picks.Enqueue(p =>
            {
                p.SelectEvents.Pick(baugruppe.GetEntity("Platte:1/Face1"));
                ((ButtonDefinition)app.CommandManager.ControlDefinitions["cSelect:Weiter"]).Execute();
            });
            Klicken(form, "ThirdRadio");
            Find<Button>(form, "SixthButton").PerformClick();
        });
        Assert.Equal("Insert|#31603:Insert:2|Schraube:2/Edge1|Platte:1/Edge1|0|True", Gespeichert("Constraint").Last());
    }

    [Fact]
    public void Neue_Vorkommen_im_Browserordner_ablegen()
    {
        // The folder of the model pane is offered; the copies are filed in it, in the order placed. A folder
        // typed and added to the list is offered again the next time the form opens, as the chosen one.
        Öffnen("BrowserFolder|Normteile");
        string[] liste = null;
        string gewählt = null;
        Ausführen(form =>
        {
            var ordnerListe = Find<ComboBox>(form, "folderComboBox");
            Assert.Contains("Normteile", ordnerListe.Items.Cast<string>());
            ordnerListe.SelectedItem = "Normteile";
            VorlageWählen(form);
            Pick("Platte:1/Edge2");
            Pick("Platte:1/Edge3");
            Klicken(form, "FirstRadio");
            ordnerListe.Text = "Schrauben";
            Find<Button>(form, "SeventhButton").PerformClick();
            ordnerListe.SelectedItem = "Schrauben";
            form.Close();
            Assert.False(form.Visible);
            using (var wieder = new frmMeinfüg(app, "Mehrfach einfügen", button))
            {
                wieder.Show();
                liste = Find<ComboBox>(wieder, "folderComboBox").Items.Cast<string>().ToArray();
                gewählt = Find<ComboBox>(wieder, "folderComboBox").Text;
            }
        });
        Assert.Equal(new[] { "Normteile|Schraube:2|Schraube:3" }, Gespeichert("BrowserFolder"));
        Assert.Equal(new[] { "Normteile", "Schrauben" }, liste);
        Assert.Equal("Schrauben", gewählt);
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using InventorTools;
using Xunit;
using File = System.IO.File;

// 017 Mehrfach einfügen (frmMeinfüg) on an assembly made by hand: a plate with holes and a screw that
// sits in one of them. The user's picks in the model are answered when the form starts a pick
// (CommandManager.InteractionStarted), one answer per pick, in order; no answer left is Escape.
public class MeinfuegTests : IDisposable
{
    readonly string ordner = Path.Combine(Path.GetTempPath(), "meinfueg-" + Guid.NewGuid().ToString("N"));
    readonly Inventor.Application app = new Inventor.Application();
    readonly ButtonDefinition button = new ButtonDefinition();
    readonly Queue<Action<InteractionEvents>> picks = new Queue<Action<InteractionEvents>>();
    readonly List<string> aufforderungen = new List<string>();
    readonly AssemblyDocument baugruppe;

    public MeinfuegTests()
    {
        Directory.CreateDirectory(ordner);
        // Screw: the edge where shank and head meet (edge 1), centred on its origin.
        File.WriteAllLines(Pfad("Schraube.ipt"), new[] { "Face|Plane|0,0,0|0,0,1", "Face|Cylinder|0,0,0|0,0,1|0.3", "Edge|Circle|0,0,0|0,0,1|0.3|1,2" });
        // Plate: three holes of 6 mm and one of 10 mm on its top face, and a straight outer edge.
        File.WriteAllLines(Pfad("Platte.ipt"), new[]
        {
            "Face|Plane|0,0,1|0,0,1", "Face|Cylinder|2,0,0|0,0,1|0.3", "Face|Cylinder|4,0,0|0,0,1|0.3", "Face|Cylinder|6,0,0|0,0,1|0.3", "Face|Cylinder|8,0,0|0,0,1|0.5",
            "Edge|Circle|2,0,1|0,0,1|0.3|1,2", "Edge|Circle|4,0,1|0,0,1|0.3|1,3", "Edge|Circle|6,0,1|0,0,1|0.3|1,4", "Edge|Circle|8,0,1|0,0,1|0.5|1,5",
            "Edge|Line|0,0,1|10,0,1|1"
        });
        // The model pane carries the names the tool looks for (hidden strings: their placeholders).
        File.WriteAllLines(Pfad("Baugruppe.iam"), new[]
        {
            "BrowserPane|#30907|#32649",
            "Occurrence|Platte:1|Platte.ipt", "Occurrence|Schraube:1|Schraube.ipt|2,0,1",
            "Constraint|Insert|Einfügen:1|Schraube:1/Edge1|Platte:1/Edge1|0|True"
        });
        baugruppe = (AssemblyDocument)app.Documents.Open(Pfad("Baugruppe.iam"));
        app.CommandManager.InteractionStarted += Antworten;
    }

    public void Dispose()
    {
        app.CommandManager.InteractionStarted -= Antworten;
        foreach (var datei in new[] { "Baugruppe.iam", "Platte.ipt", "Schraube.ipt" })
            app.Documents.get_ItemByName(Pfad(datei)).Close(true);
    }

    string Pfad(string datei) => Path.Combine(ordner, datei);

    void Antworten(InteractionEvents pick)
    {
        aufforderungen.Add(pick.StatusBarText);
        if (picks.Count == 0) pick.Stop();
        else picks.Dequeue()(pick);
    }

    // The edge or face of a placed part as the user picks it in the assembly.
    object Kante(string vorkommen, int nummer) => baugruppe.GetEntity(vorkommen + "/Edge" + nummer);
    object Fläche(string vorkommen, int nummer) => baugruppe.GetEntity(vorkommen + "/Face" + nummer);

    string[] Vorkommen() => baugruppe.ComponentDefinition.Occurrences.Cast<ComponentOccurrence>().Select(o => o.Name).ToArray();

    // "Schraube:2/Edge1 > Platte:1/Edge2" for each insert constraint.
    string[] Einfügungen() => baugruppe.ComponentDefinition.Constraints.Cast<AssemblyConstraint>().OfType<InsertConstraint>()
        .Select(c => Name(c.EntityOne) + " > " + Name(c.EntityTwo)).ToArray();
    static string Name(object kante) => ((EdgeProxy)kante).ContainingOccurrence.Name + "/Edge" + ((EdgeProxy)kante).TransientKey;

    // Opens the form, lets `benutzer` work in it, answers every dialog with OK; gives back the dialogs' texts.
    List<string> Ausführen(Action<frmMeinfüg> benutzer) => LicenceTests.RunWithDialogs(() =>
    {
        var form = new frmMeinfüg(app, "Mehrfach einfügen", button);
        form.Show();
        try { benutzer(form); }
        finally { form.Dispose(); }
    }, dialog => dialog.DialogResult = DialogResult.OK);

    static T Feld<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    // The template is the screw's edge: the pick of the edge in the plate's hole 1 (screw side).
    void VorlageWählen(frmMeinfüg form)
    {
        picks.Enqueue(p => p.SelectEvents.Pick(Kante("Schraube:1", 1)));
        Feld<RadioButton>(form, "ActiveCheck").PerformClick();
    }

    [Fact]
    public void Auf_gewaehlten_Kanten_einfuegen_mit_Rueckgaengig()
    {
        bool flächeGenommen = true;
        Ausführen(form =>
        {
            VorlageWählen(form);
            Assert.True(Feld<RadioButton>(form, "FirstRadio").Visible);
            picks.Enqueue(p => p.SelectEvents.Pick(Kante("Platte:1", 2)));
            picks.Enqueue(p => p.SelectEvents.Pick(Kante("Platte:1", 3)));
            picks.Enqueue(p => ((ButtonDefinition)app.CommandManager.ControlDefinitions["AppUndoCmd"]).Execute());
            // A face is no edge: the pick is not taken, the user then presses Escape.
            picks.Enqueue(p => { flächeGenommen = p.SelectEvents.Pick(Fläche("Platte:1", 1)); p.Stop(); });
            Feld<RadioButton>(form, "FirstRadio").PerformClick();
        });
        Assert.False(flächeGenommen);
        Assert.Equal(new[] { "Platte:1", "Schraube:1", "Schraube:2" }, Vorkommen());
        Assert.Equal(new[] { "Schraube:1/Edge1 > Platte:1/Edge1", "Schraube:2/Edge1 > Platte:1/Edge2" }, Einfügungen());
        Assert.StartsWith("#31603:", baugruppe.ComponentDefinition.Constraints[2].Name);
        Assert.Equal("#32451", app.TransactionManager.UndoTransactions.Last().DisplayName);
        Assert.Equal(new[] { "#32729", "#31032", "#31032", "#31032", "#31032" }, aufforderungen);
    }
}

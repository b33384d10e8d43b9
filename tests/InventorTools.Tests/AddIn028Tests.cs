using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Inventor;
using Xunit;
using Button = System.Windows.Forms.Button;
using CheckBox = System.Windows.Forms.CheckBox;
using File = System.IO.File;

// 028 InventorTools: the add-in activated as the host activates it (once: the session is the process's), its
// commands run through their buttons on a hand-made assembly: a plate with two screws, each in an insert constraint.
public class AddIn028Tests
{
    static readonly Inventor.Application app = new Inventor.Application();

    static AddIn028Tests()
    {
        // The static constructor runs once per process. Every test then finds the commands that
        // activation registered in the shared app.CommandManager.
        new InventorTools.StandardAddInServer().Activate(new ApplicationAddInSite(app), true);
    }

    /// <summary>
    /// The add-in's commands are looked up under the "InventorTools:" prefix.
    /// </summary>
    static ButtonDefinition Befehl(string name) => (ButtonDefinition)app.CommandManager.ControlDefinitions["InventorTools:" + name];

    static Control Find(Form f, string name) => AuthorizationTests.Find(f, name);

    static AssemblyDocument Baugruppe()
    {
        // Each call uses a new folder, so the full file names never match documents that earlier
        // tests left open.
        var ordner = Path.Combine(Path.GetTempPath(), "addin028-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(ordner);
        File.WriteAllLines(Path.Combine(ordner, "Schraube.ipt"), new[] { "Design Tracking Properties|Part Number=Schraube-M6",
            "Face|Plane|0,0,0|0,0,1", "Face|Cylinder|0,0,0|0,0,1|0.3", "Edge|Circle|0,0,0|0,0,1|0.3|1,2" });
        File.WriteAllLines(Path.Combine(ordner, "Platte.ipt"), new[] { "Design Tracking Properties|Part Number=Platte-100",
            "Face|Plane|0,0,1|0,0,1", "Face|Cylinder|2,0,0|0,0,1|0.3", "Face|Cylinder|4,0,0|0,0,1|0.3",
            "Edge|Circle|2,0,1|0,0,1|0.3|1,2", "Edge|Circle|4,0,1|0,0,1|0.3|1,3" });
        // Schraube:1 is inserted at Edge1 (x = 2) and Schraube:2 at Edge2 (x = 4). The trailing
        // True is the AxesOpposed that the quick-connect test still finds on Einfügen:1.
        File.WriteAllLines(Path.Combine(ordner, "Baugruppe.iam"), new[] { "Occurrence|Platte:1|Platte.ipt",
            "Occurrence|Schraube:1|Schraube.ipt|2,0,1", "Occurrence|Schraube:2|Schraube.ipt|4,0,1",
            "Constraint|Insert|Einfügen:1|Schraube:1/Edge1|Platte:1/Edge1|0|True", "Constraint|Insert|Einfügen:2|Schraube:2/Edge1|Platte:1/Edge2|0|True" });
        return (AssemblyDocument)app.Documents.Open(Path.Combine(ordner, "Baugruppe.iam"));
    }

    [Fact]
    public void Stuecklistennummern_schreiben_die_Position_jeder_Stuecklistenzeile_in_ihr_Bauteil()
    {
        var doc = Baugruppe();
        var befehl = Befehl("Stuecklistennummern");
        var zeilen = new List<string>();
        bool gesperrt = false;
        LicenceTests.RunWithDialogs(befehl.Execute, dialog =>
        {
            // Taken while the dialog is open: the command must be disabled then and enabled again
            // afterwards.
            gesperrt = !befehl.Enabled;
            ((Button)Find(dialog, "btnAktualisieren")).PerformClick();
            foreach (ListViewItem zeile in ((ListView)Find(dialog, "lvStueckliste")).Items)
                zeilen.Add(string.Join("|", zeile.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            dialog.Close();
        });

        // Position, part number, quantity, and the value now in the part.
        Assert.Equal(new[] { "1|Platte-100|1|1", "2|Schraube-M6|2|2" }, zeilen);
        // Occurrences[3] is Schraube:2 (1-based, file order). Its part is the shared Schraube.ipt,
        // which holds row position 2.
        Assert.Equal("2", doc.ComponentDefinition.Occurrences[3].Definition.Document.PropertySets["Inventor User Defined Properties"]["Position"].Value);
        // The whole update is a single undo step under this name.
        Assert.Equal("Stücklistennummern aktualisieren", app.TransactionManager.UndoTransactions.Last().DisplayName);
        Assert.True(gesperrt);
        Assert.True(befehl.Enabled);
    }

    [Fact]
    public void Schnellverbindung_nach_dem_Sperren_aendert_die_zuletzt_gesetzte_Einfuegen_Abhaengigkeit()
    {
        var doc = Baugruppe();
        var abhaengigkeiten = doc.ComponentDefinition.Constraints;
        var meldungen = LicenceTests.RunWithDialogs(() =>
        {
            // The host's lock command ran last: the add-in's own command does not count.
            app.CommandManager.ControlDefinitions["AssemblyLockCmd"].Execute();
            Befehl("Schnellverbindung").Execute();
            var dialog = System.Windows.Forms.Application.OpenForms.OfType<ITQuickConnect.frmQuickConnect>().Single();
            // Einfügen:2 is the constraint set last, so it is the one offered.
            Assert.Equal("Einfügen:2", Find(dialog, "cboAbhaengigkeit").Text);
            Assert.Equal("Schraube:2  –  Platte:1", Find(dialog, "lblKomponenten").Text);
            ((CheckBox)Find(dialog, "chkEntgegengesetzt")).Checked = false;
            ((CheckBox)Find(dialog, "chkDrehungGesperrt")).Checked = true;
            // With its unit given, 0.5 cm is stored as Distance.Value 0.5.
            Find(dialog, "txtAbstand").Text = "0.5 cm";
            ((Button)Find(dialog, "btnUebernehmen")).PerformClick();
            // A distance that is no value is refused and changes nothing.
            ((CheckBox)Find(dialog, "chkDrehungGesperrt")).Checked = false;
            Find(dialog, "txtAbstand").Text = "weit";
            ((Button)Find(dialog, "btnUebernehmen")).PerformClick();
            // After the refused apply the dialog shows the constraint's stored values again, so
            // the box unchecked just before reads checked.
            Assert.True(((CheckBox)Find(dialog, "chkDrehungGesperrt")).Checked);

            // The next command closes it; after another host command the first constraint is offered.
            app.CommandManager.ControlDefinitions["AppUndoCmd"].Execute();
            Befehl("Schnellverbindung").Execute();
            // Running the command again disposes the open dialog before offering a new one.
            Assert.True(dialog.IsDisposed);
            var neu = System.Windows.Forms.Application.OpenForms.OfType<ITQuickConnect.frmQuickConnect>().Single();
            Assert.Equal("Einfügen:1", Find(neu, "cboAbhaengigkeit").Text);
            neu.Close();
        }, f => f.Close());

        // Constraints are 1-based: [2] is Einfügen:2, [1] is Einfügen:1, which stays as the file
        // set it.
        var einfuegen = (InsertConstraint)abhaengigkeiten[2];
        Assert.False(einfuegen.AxesOpposed);
        Assert.True(einfuegen.LockRotation);
        Assert.Equal(0.5, (double)einfuegen.Distance.Value, 6);
        Assert.True(((InsertConstraint)abhaengigkeiten[1]).AxesOpposed);
        // The single message is the refusal of "weit".
        Assert.Single(meldungen);
        Assert.Equal("Schnellverbindung", app.TransactionManager.UndoTransactions.Last().DisplayName);
        // Only host commands update lastCommand: the add-in's Schnellverbindung ran after
        // AppUndoCmd and is not recorded.
        Assert.Equal("AppUndoCmd", InventorTools.StandardAddInServer.lastCommand);
    }
}

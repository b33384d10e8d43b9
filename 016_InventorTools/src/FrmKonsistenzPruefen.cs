using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Shows the projects of the configuration list beside the projects that have settings stored, marks
    /// those missing on the other side, and lets the user choose to repair the list.
    /// </summary>
    internal class FrmKonsistenzPrüfen : Form
    {
        public enum kAktion
        {
            Keine,
            Reparieren
        }

        public string[] ProjekteInListe = new string[0];
        public string[] ProjekteInDatenbank = new string[0];
        public kAktion Aktion = kAktion.Keine;

        private readonly ListBox lstListe = new ListBox { Location = new Point(12, 12), Size = new Size(200, 220) };
        private readonly ListBox lstDatenbank = new ListBox { Location = new Point(224, 12), Size = new Size(200, 220) };

        public FrmKonsistenzPrüfen()
        {
            Button reparieren = new Button { Text = "Reparieren", Location = new Point(268, 240) };
            Button schliessen = new Button { Text = "Schließen", DialogResult = DialogResult.Cancel, Location = new Point(349, 240) };
            reparieren.Click += (sender, e) => { Aktion = kAktion.Reparieren; Close(); };
            Controls.AddRange(new Control[] { lstListe, lstDatenbank, reparieren, schliessen });
            Text = "Konsistenz";
            ClientSize = new Size(436, 274);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            CancelButton = schliessen;
            Load += (sender, e) =>
            {
                // A project missing on the other side is marked with "*".
                lstListe.Items.AddRange(ProjekteInListe.Select(p => ProjekteInDatenbank.Contains(p) ? p : "* " + p).ToArray<object>());
                lstDatenbank.Items.AddRange(ProjekteInDatenbank.Select(p => ProjekteInListe.Contains(p) ? p : "* " + p).ToArray<object>());
            };
        }
    }
}

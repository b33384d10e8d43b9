using System.Drawing;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    /// <summary>
    /// Asks whether every occurrence of the component is replaced (Yes), only the selected one (No), or
    /// nothing (Cancel).
    /// </summary>
    public class frmErsetzenEinzelnAlle : Form
    {
        public frmErsetzenEinzelnAlle()
        {
            Label lblFrage = new Label { Text = "Die Komponente kommt in der Baugruppe mehrmals vor.\nSollen alle Vorkommen ersetzt werden oder nur das ausgewählte?", Location = new Point(12, 12), Size = new Size(436, 40) };
            // Yes means all occurrences; as AcceptButton it is also what Enter picks.
            Button btnAlle = new Button { Name = "btnAlle", Text = "Alle", DialogResult = DialogResult.Yes, Location = new Point(12, 62), Size = new Size(140, 23) };
            Button btnEinzeln = new Button { Name = "btnEinzeln", Text = "Nur das ausgewählte", DialogResult = DialogResult.No, Location = new Point(160, 62), Size = new Size(140, 23) };
            // Esc and closing the window both give Cancel, which the caller must treat as "replace
            // nothing".
            Button btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(308, 62), Size = new Size(140, 23) };
            Controls.AddRange(new Control[] { lblFrage, btnAlle, btnEinzeln, btnAbbrechen });
            // Enter replaces every occurrence, not just the selected one.
            AcceptButton = btnAlle;
            CancelButton = btnAbbrechen;
            ClientSize = new Size(460, 97);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Komponente ersetzen";
        }
    }
}

using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>Chooses which of the four image file counters start anew, and the number they start at.</summary>
    internal class frmBilddateiZählerNeu : Form
    {
        /// <summary>
        /// The four boxes are labelled 1 to 4 and stacked 24 pixels apart, from y 12 to y 84.
        /// </summary>
        private readonly CheckBox[] zähler = Enumerable.Range(1, 4)
            .Select(i => new CheckBox { Text = i.ToString(), Location = new Point(12, 12 + (i - 1) * 24), AutoSize = true }).ToArray();
        /// <summary>
        /// The minimum stays at its default of 0, so the start number lies between 0 and 100000 and
        /// begins at 1.
        /// </summary>
        private readonly NumericUpDown start = new NumericUpDown { Location = new Point(12, 112), Maximum = 100000, Value = 1 };

        public frmBilddateiZählerNeu()
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(56, 144) };
            Button abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(137, 144) };
            Controls.AddRange(zähler);
            Controls.AddRange(new Control[] { start, ok, abbrechen });
            Text = "Zähler";
            ClientSize = new Size(224, 178);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = abbrechen;
        }

        /// <summary>The chosen counters (none when cancelled) and the start number.</summary>
        public DialogResult ShowDialog(out bool[] gewählt, out int startwert)
        {
            DialogResult ergebnis = ShowDialog();
            // Unless the result is OK, every entry is false, whatever was ticked.
            gewählt = zähler.Select(z => ergebnis == DialogResult.OK && z.Checked).ToArray();
            // The start number is returned even when cancelled. With no decimal places set, the
            // cast loses nothing.
            startwert = (int)start.Value;
            return ergebnis;
        }
    }
}

using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Print size assistant: lists the paper sizes of the default printer; OK adds the chosen one as a row
    /// (name, width and height in mm) to the grid it was opened for.
    /// </summary>
    internal class frmDruckgrößenassistent : Form
    {
        private readonly Control ziel;
        private readonly ListBox lstGrößen = new ListBox { Location = new Point(12, 12), Size = new Size(300, 220) };

        public frmDruckgrößenassistent(Control ziel)
        {
            this.ziel = ziel;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(156, 240) };
            Button abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(237, 240) };
            ok.Click += Übernehmen;
            foreach (PaperSize größe in new PrinterSettings().PaperSizes)
            {
                lstGrößen.Items.Add(größe.PaperName);
            }
            Controls.AddRange(new Control[] { lstGrößen, ok, abbrechen });
            Text = "Druckgrößen";
            ClientSize = new Size(324, 274);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AcceptButton = ok;
            CancelButton = abbrechen;
        }

        private void Übernehmen(object sender, System.EventArgs e)
        {
            if (ziel is DataGridView grid && lstGrößen.SelectedIndex >= 0)
            {
                // PaperSize measures in hundredths of an inch.
                PaperSize größe = new PrinterSettings().PaperSizes[lstGrößen.SelectedIndex];
                grid.Rows.Add(größe.PaperName, (größe.Width * 0.254).ToString("0"), (größe.Height * 0.254).ToString("0"));
            }
        }
    }
}

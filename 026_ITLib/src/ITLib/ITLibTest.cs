using System;
using System.Data;
using System.Windows.Forms;

namespace ITLib
{
    /// <summary>
    /// Test harness of the OpenXml import: a user picks an .xlsx file and a sheet, and the grid shows
    /// the sheet as OpenXmlImportHelper reads it (first row = column titles).
    /// </summary>
    public class ITLibTest : Form
    {
        /// <summary>Base name of this program's resources (ITLib.Properties.Resources).</summary>
        internal static string တraDataResource = "ITLib.Properties.Resources";

        private readonly Button btnDateiOeffnen = new Button();
        private readonly ComboBox cboTabellenblatt = new ComboBox();
        private readonly DataGridView dgvTabelle = new DataGridView();
        private string dateiName;

        public ITLibTest()
        {
            Text = "ITLib Test: Excel-Import";
            Width = 800;
            Height = 500;
            btnDateiOeffnen.Text = "Excel-Datei öffnen...";
            btnDateiOeffnen.SetBounds(10, 10, 160, 26);
            btnDateiOeffnen.Click += btnDateiOeffnen_Click;
            // DropDownList lets only listed sheet names be picked, so SelectedItem is always one
            // of the strings bound.
            cboTabellenblatt.DropDownStyle = ComboBoxStyle.DropDownList;
            cboTabellenblatt.SetBounds(180, 12, 200, 24);
            cboTabellenblatt.SelectedIndexChanged += cboTabellenblatt_SelectedIndexChanged;
            dgvTabelle.SetBounds(10, 46, 764, 400);
            dgvTabelle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgvTabelle.ReadOnly = true;
            // Without this the read-only grid would still show an empty new row at the end.
            dgvTabelle.AllowUserToAddRows = false;
            Controls.AddRange(new Control[] { btnDateiOeffnen, cboTabellenblatt, dgvTabelle });
        }

        private void btnDateiOeffnen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Excel-Dateien (*.xlsx)|*.xlsx" })
            {
                // On cancel, the file, caption and sheet list already shown stay as they are.
                if (ofd.ShowDialog(this) != DialogResult.OK) return;
                dateiName = ofd.FileName;
                Text = "ITLib Test: " + dateiName;
                // Binding the sheet names makes the first one selected, which raises
                // SelectedIndexChanged, so the grid shows that sheet at once.
                cboTabellenblatt.DataSource = OpenXmlImportHelper.TabellenblattNamen(dateiName);
            }
        }

        private void cboTabellenblatt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new table for each sheet, so no columns of the sheet shown before remain.
            DataTable dt = new DataTable();
            OpenXmlImportHelper.TabellenblattEinlesen(dateiName, (string)cboTabellenblatt.SelectedItem, dt, true);
            dgvTabelle.DataSource = dt;
        }
    }
}

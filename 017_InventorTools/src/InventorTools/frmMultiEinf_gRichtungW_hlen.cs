using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>Asks which neighbour the chain of insert constraints is followed to, where the picked part has several.</summary>
    public class frmMultiEinfügRichtungWählen : Form
    {
        private ListBox lstRichtungen;
        private Button btnOK;
        private Button btnAbbrechen;

        public frmMultiEinfügRichtungWählen(Inventor.Application oApp)
        {
            InitializeComponent();
        }

        /// <summary>The chosen name, or null when cancelled.</summary>
        public string ShowDialog(List<string> namen)
        {
            // Clearing first means a reused instance never shows names left from an earlier call.
            lstRichtungen.Items.Clear();
            lstRichtungen.Items.AddRange(namen.ToArray());
            // OK or Enter with nothing selected returns null, exactly like cancelling.
            if (ShowDialog() != DialogResult.OK || lstRichtungen.SelectedItem == null)
            {
                return null;
            }
            return lstRichtungen.SelectedItem.ToString();
        }

        private void InitializeComponent()
        {
            lstRichtungen = new ListBox();
            btnOK = new Button();
            btnAbbrechen = new Button();
            SuspendLayout();
            lstRichtungen.Location = new System.Drawing.Point(12, 12);
            lstRichtungen.Name = "lstRichtungen";
            lstRichtungen.Size = new System.Drawing.Size(260, 134);
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new System.Drawing.Point(116, 156);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Text = "OK";
            btnAbbrechen.DialogResult = DialogResult.Cancel;
            btnAbbrechen.Location = new System.Drawing.Point(197, 156);
            btnAbbrechen.Name = "btnAbbrechen";
            btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            btnAbbrechen.Text = "Abbrechen";
            AcceptButton = btnOK;
            CancelButton = btnAbbrechen;
            ClientSize = new System.Drawing.Size(284, 191);
            Controls.Add(lstRichtungen);
            Controls.Add(btnOK);
            Controls.Add(btnAbbrechen);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMultiEinfügRichtungWählen";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Richtung wählen";
            ResumeLayout(false);
        }
    }
}

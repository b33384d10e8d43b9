/*
 * The closing, help and shown handlers hide the form rather than close it, so one instance stays
 * alive with its control state and can be shown again. SaveSettings copies the folder list, the
 * chosen folder, the numeric value and two check box states into the application settings and
 * persists them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Inventor;

namespace InventorTools
{
    public partial class frmMeinfüg : Form
    {

    #region "Verwaltung Form"
        //###############################################################################################
        //Form schliessen
        private void HandleFormClosing(object sender, CancelEventArgs e)
        {
            this.Hide();
            // Cancelling the close stops the form from being disposed, so the next show can reuse
            // it.
            e.Cancel = true;
        }

        private void HandleHelpRequested(object sender, HelpEventArgs e)
        {
            this.Hide();
        }

        private void HandleShown(object sender, EventArgs e)
        {
            this.Hide();
        }
        
        //###############################################################################################
        //Form ist geladen
        private void HandleLoad(object sender, EventArgs e)
        {
        }
        
        //###############################################################################################

        //Alle Daten speichern
        private void SaveSettings()
        {
            // At most six items are stored, under keys ending 0 to 5; with three items only keys 0
            // to 2 are written and the others keep their old values.
            for (int i = 5; i >= 0; i -= 1)
            {
                if (this.folderComboBox.Items.Count > i)
                {
                    ITMultiInsert.Properties.Settings.Default["Normteilordner" + i] = Convert.ToString(this.folderComboBox.Items[i]);
                }
            }
            // With an empty list the folder setting stays unchanged; otherwise a selected item
            // wins over the typed text.
            if (this.folderComboBox.Items.Count > 0)
            {
                if (this.folderComboBox.SelectedItem != null)
                {
                    ITMultiInsert.Properties.Settings.Default.Normteilordner = Convert.ToString(this.folderComboBox.SelectedItem);
                }
                else
                {
                    ITMultiInsert.Properties.Settings.Default.Normteilordner = this.folderComboBox.Text;
                }
            }
            // The cast drops the fraction, so 4.7 is stored as 4.
            ITMultiInsert.Properties.Settings.Default.Bohrungsdurchmesser = (int)this.OffsetNumeric.Value;
            ITMultiInsert.Properties.Settings.Default.NormteilordnerVerwenden = this.FolderCheck.Checked;
            ITMultiInsert.Properties.Settings.Default.KlemmlängeVerwenden = this.FifteenCheck.Checked;

            // Without Save the changed values would last only until the application exits.
            ITMultiInsert.Properties.Settings.Default.Save();
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && this.Components != null)
            {
                this.Components.Dispose();
            }
            base.Dispose(disposing);
        }
     
        #endregion
   }
        

}

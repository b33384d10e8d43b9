using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using InventorTools;
using KomponenteErsetzenDurchKopieMitIDW.Properties;

namespace KomponenteErsetzenDurchKopieMitIDW
{
    public partial class frmKompErsetz
    {
        #region Laden, Kopieren und Ersetzen
        private void frmKompErsetz_Load(object sender, EventArgs e)
        {
            // The component to replace is the occurrence selected in the active assembly.
            asmDoc = m_inventorApp.ActiveDocument as Inventor.AssemblyDocument;
            if (asmDoc != null && asmDoc.SelectSet.Count == 1)
                selectedOcc = asmDoc.SelectSet[1] as Inventor.ComponentOccurrence;
            if (selectedOcc == null)
            {
                MessageBox.Show(this, "Bitte in einer Baugruppe genau eine Komponente auswählen.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            asmDef = asmDoc.ComponentDefinition;
            occProxy = selectedOcc as Inventor.ComponentOccurrenceProxy;
            textBoxAlteDatei.Text = selectedOcc.ReferencedDocumentDescriptor.FullDocumentName;

            // The configuration names the drawing folders and names; the number generator's files stand in the
            // configuration folder under the names its own defaults give.
            konfigDatei = cITKonfig.AktuellerKonfigurationsnameEinlesen(m_inventorApp, "InventorTools2020.cfg");
            nummernTyp = cITKonfig.CFG_Pfad() + "Nummerngenerator.xlsx";
            nummernPfad = Path.Combine(cITKonfig.CFG_Pfad() + "AutonummerData", "Nummerngenerator.txt");

            checkBoxIDWKopieren.Checked = Settings.Default.IDW_kopieren;
            checkBoxIDWOption.Checked = Settings.Default.IDW_exportieren;
            checkBoxKonfigVerwenden.Checked = Settings.Default.nach_Muster;
            checkBoxAlteKomponente.Checked = Settings.Default.Ersetzte_markieren;
            checkBoxAlteKomponente_CheckedChanged(this, EventArgs.Empty);

            textBoxAlteIDW.Text = GetIDWFile(textBoxAlteDatei.Text);
            labelFehlerIDW.Visible = textBoxAlteIDW.Text == "";
            checkBoxIDWKopieren_CheckedChanged(this, EventArgs.Empty);

            // The favourites panel opens as it was left: the toggle is clicked from the other state.
            btnFavoritenUmschalten.Tag = StringResolver.GetString(Settings.Default.FavoritSichtbar ? 9785 : 9778);
            btnFavoritenUmschalten.PerformClick();

            // The new name starts as the old one, to be edited; the check refuses it until it differs.
            textBoxNeueDatei.Text = textBoxAlteDatei.Text;
            textBoxNeueDatei.SelectionStart = textBoxNeueDatei.Text.Length;
        }
        private void checkBoxIDWKopieren_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxKonfigVerwenden.Enabled = checkBoxIDWKopieren.Checked;
            checkBoxIDWOption.Enabled = checkBoxIDWKopieren.Checked;
            if (checkBoxIDWKopieren.Checked && File.Exists(textBoxAlteIDW.Text))
                NeueIDWBerechnen();
            else
                textBoxNeueIDW.Text = "";
        }
        /// <summary>
        /// Asks for the new file in the host's save dialog, starting in the folder typed so far or beside the old
        /// component, with the name typed so far (e.g. the number generator's).
        /// </summary>
        private void btnDurchsuchen_Click(object sender, EventArgs e)
        {
            string erweiterung = Path.GetExtension(textBoxAlteDatei.Text);
            Inventor.FileDialog dialog;
            m_inventorApp.CreateFileDialog(out dialog);
            dialog.DialogTitle = labelNeueDatei.Text;
            dialog.Filter = "*" + erweiterung + "|*" + erweiterung;
            dialog.CancelError = true;
            try
            {
                string ordner = textBoxNeueDatei.Text.Length > 0 ? Path.GetDirectoryName(textBoxNeueDatei.Text) : "";
                dialog.InitialDirectory = Directory.Exists(ordner) ? ordner : Path.GetDirectoryName(textBoxAlteDatei.Text);
                dialog.FileName = Path.GetFileNameWithoutExtension(textBoxNeueDatei.Text) + erweiterung;
                dialog.ShowSave();
                textBoxNeueDatei.Text = dialog.FileName;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Copies the component under the new name (an existing file is used as it is), copies its drawing under
        /// the new drawing name and points it at the copy, replaces the selected occurrence by the copy, marks
        /// the replaced occurrence as chosen and saves the assembly.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string alteDatei = textBoxAlteDatei.Text;
            string neueDatei = textBoxNeueDatei.Text;
            try
            {
                // Inventor asks before migrating a file of an older version only when the setting says so.
                m_inventorApp.SilentOperation = !Settings.Default.Fragen_vor_Migration;
                if (!File.Exists(neueDatei))
                    ((Inventor.Document)selectedOcc.Definition.Document).SaveAs(neueDatei, true);

                if (checkBoxIDWKopieren.Checked && File.Exists(textBoxAlteIDW.Text) && textBoxNeueIDW.Text.Length > 0 && !File.Exists(textBoxNeueIDW.Text))
                {
                    File.Copy(textBoxAlteIDW.Text, textBoxNeueIDW.Text);
                    // The new drawing stays open when the drawing option is checked.
                    Inventor.Document neueIDW = m_inventorApp.Documents.Open(textBoxNeueIDW.Text, checkBoxIDWOption.Checked);
                    foreach (Inventor.FileDescriptor referenz in neueIDW.File.ReferencedFileDescriptors)
                    {
                        if (string.Equals(referenz.FullFileName, alteDatei, StringComparison.OrdinalIgnoreCase))
                            referenz.ReplaceReference(neueDatei);
                    }
                    neueIDW.Save();
                    if (!checkBoxIDWOption.Checked)
                        neueIDW.Close(true);
                }

                selectedOcc.Replace(neueDatei, false);
                Inventor.Document neuesDokument = (Inventor.Document)selectedOcc.Definition.Document;
                AlteKomponenteBearbeiten(asmDef.Occurrences.AllReferencedOccurrences(neuesDokument), neuesDokument.FullFileName);
                asmDoc.Save();
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                m_inventorApp.SilentOperation = false;
            }
        }
        private void frmKompErsetz_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.LetztePos = this.Location;
            Settings.Default.VollständigerPfad = radioButtonVollstaendigerPfad.Checked;
            Settings.Default.NurDateiname = radioButtonNurDateiname.Checked;
            Settings.Default.PfadTeilAusblenden = radioButtonPfadTeilAusblenden.Checked;
            Settings.Default.AuszublendenderPfadteil = textBoxAusZuBlendenderPfad.Text;
            Settings.Default.IDW_kopieren = checkBoxIDWKopieren.Checked;
            Settings.Default.IDW_exportieren = checkBoxIDWOption.Checked;
            Settings.Default.nach_Muster = checkBoxKonfigVerwenden.Checked;
            Settings.Default.Ersetzte_markieren = checkBoxAlteKomponente.Checked;
            Settings.Default.Save();
            // The favourites are kept in the same file the constructor reads them from.
            if (listBoxFavoriten.Tag is List<string>)
                File.WriteAllLines(Path.GetTempPath() + StringResolver.GetString(10245), (List<string>)listBoxFavoriten.Tag, Encoding.Default);
        }
        #endregion
    }
}

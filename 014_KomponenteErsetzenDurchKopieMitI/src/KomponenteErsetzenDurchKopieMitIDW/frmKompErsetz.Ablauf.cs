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
            textBoxAlteDatei.Text = selectedOcc.ReferencedDocumentDescriptor.FullDocumentName;

            // The configuration names the drawing folders and names.
            konfigDatei = cITKonfig.AktuellerKonfigurationsnameEinlesen(m_inventorApp, "InventorTools2020.cfg");
            nummernTyp = KopieMitZeichnung.NummernTyp;
            nummernPfad = KopieMitZeichnung.NummernPfad;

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
            string datei = KopieMitZeichnung.DateiWählen(m_inventorApp, labelNeueDatei.Text, textBoxAlteDatei.Text, textBoxNeueDatei.Text);
            if (datei != null)
                textBoxNeueDatei.Text = datei;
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
                    // The new drawing stays open when the drawing option is checked.
                    Inventor.Document neueIDW = KopieMitZeichnung.ZeichnungKopieren(m_inventorApp, textBoxAlteIDW.Text, textBoxNeueIDW.Text, checkBoxIDWOption.Checked, alteDatei, neueDatei);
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

    /// <summary>
    /// What this form and 021's save-as form share: the number generator's files, the choice of a new model's name in
    /// the host's save dialog, and the drawing copied for the new model.
    /// </summary>
    internal static class KopieMitZeichnung
    {
        /// <summary>The number generator's files stand in the configuration folder under the names its own defaults give.</summary>
        public static string NummernTyp => cITKonfig.CFG_Pfad() + "Nummerngenerator.xlsx";
        public static string NummernPfad => Path.Combine(cITKonfig.CFG_Pfad() + "AutonummerData", "Nummerngenerator.txt");

        /// <summary>
        /// Asks for a file of the model's kind in the host's save dialog, starting in the folder of the name typed so
        /// far (else the model's) with that name (e.g. the number generator's); null when the dialog is cancelled.
        /// </summary>
        public static string DateiWählen(Inventor.Application app, string titel, string modell, string name)
        {
            string erweiterung = Path.GetExtension(modell);
            Inventor.FileDialog dialog;
            app.CreateFileDialog(out dialog);
            dialog.DialogTitle = titel;
            dialog.Filter = "*" + erweiterung + "|*" + erweiterung;
            dialog.CancelError = true;
            try
            {
                string ordner = name.Length > 0 ? Path.GetDirectoryName(name) : "";
                dialog.InitialDirectory = Directory.Exists(ordner) ? ordner : Path.GetDirectoryName(modell);
                dialog.FileName = Path.GetFileNameWithoutExtension(name) + erweiterung;
                dialog.ShowSave();
                return dialog.FileName;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Copies the drawing under the new name, opens the copy (visible or not), points its references to the old
        /// model at the new one and saves it.
        /// </summary>
        public static Inventor.Document ZeichnungKopieren(Inventor.Application app, string vorlage, string neueZeichnung, bool sichtbar, string altesModell, string neuesModell)
        {
            File.Copy(vorlage, neueZeichnung);
            Inventor.Document zeichnung = app.Documents.Open(neueZeichnung, sichtbar);
            foreach (Inventor.FileDescriptor referenz in zeichnung.File.ReferencedFileDescriptors)
            {
                if (string.Equals(referenz.FullFileName, altesModell, StringComparison.OrdinalIgnoreCase))
                    referenz.ReplaceReference(neuesModell);
            }
            zeichnung.Save();
            return zeichnung;
        }
    }
}

using System;
using System.IO;
using System.Windows.Forms;
using InventorTools;
using KomponenteErsetzenDurchKopieMitIDW;

namespace SpeichernUnterUndOeffnenMitIDW
{
    public partial class frmSpeichernUnterMitIdw
    {
        #region Laden, Speichern
        /// <summary>
        /// The model to save is the active part or assembly; its drawing (the same name with .idw, else .dwg, beside
        /// it) is the template that is copied. The number generator's files stand in the configuration folder under
        /// the names its own defaults give. The new name starts as the model's, without its extension, to be edited.
        /// </summary>
        private void frmSpeichernUnterMitIdw_Shown(object sender, EventArgs e)
        {
            _mDoc = _mInvApp.ActiveDocument;
            if (!(_mDoc is Inventor.PartDocument || _mDoc is Inventor.AssemblyDocument))
            {
                MessageBox.Show(this, "Bitte ein Bauteil oder eine Baugruppe öffnen.", lblTitel.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Close();
                return;
            }
            txtQuelldatei.Text = _mDoc.FullFileName;
            txtVorlage.Text = StringTable.LookupString(35215);
            foreach (string endung in new[] { ".idw", ".dwg" })
            {
                if (File.Exists(Path.ChangeExtension(_mDoc.FullFileName, endung)))
                {
                    txtVorlage.Text = Path.ChangeExtension(_mDoc.FullFileName, endung);
                    break;
                }
            }
            OptionenFreigeben();

            _VerzeichnisProjekt = _mInvApp.FileLocations.Workspace;
            _TeileNrStandard = KopieMitZeichnung.NummernTyp;
            _EngAuftragsnummer = KopieMitZeichnung.NummernPfad;

            txtDateinamenMitIdw.Text = Path.Combine(Path.GetDirectoryName(_mDoc.FullFileName), Path.GetFileNameWithoutExtension(_mDoc.FullFileName));
            txtDateinamenMitIdw.SelectionStart = txtDateinamenMitIdw.Text.Length;
        }

        /// <summary>
        /// Asks for the new name in the host's save dialog, in the folder typed so far (else the model's) and with the
        /// name typed so far (e.g. the number generator's); the name is taken without its extension.
        /// </summary>
        private void btnDateiAuswahl_Click(object sender, EventArgs e)
        {
            string datei = KopieMitZeichnung.DateiWählen(_mInvApp, lblDateiname.Text, txtQuelldatei.Text, txtDateinamenMitIdw.Text);
            if (datei != null)
                txtDateinamenMitIdw.Text = Path.Combine(Path.GetDirectoryName(datei), Path.GetFileNameWithoutExtension(datei));
        }

        /// <summary>
        /// The numbers are taken over only into a name built automatically; without it there is no target path.
        /// </summary>
        private void chkNameAutomatisch_CheckedChanged(object sender, EventArgs e)
        {
            chkNummernUebernehmen.Enabled = chkNameAutomatisch.Checked;
            txtZielpfad.Text = "";
            txtDateinamenMitIdw_TextChanged(sender, e);
        }

        /// <summary>
        /// Saves the model under the new name (the name typed, with the model's extension); the model stays open under
        /// it. Its drawing is copied to the target path built from the numbers, else beside the new model under its
        /// name, pointed at the new model and opened. A file of either name that exists already is refused.
        /// </summary>
        private void btnSpeichernIDW_Click(object sender, EventArgs e)
        {
            string quelle = txtQuelldatei.Text;
            string neuesModell = Path.Combine(Path.GetDirectoryName(txtDateinamenMitIdw.Text), Path.GetFileNameWithoutExtension(txtDateinamenMitIdw.Text) + Path.GetExtension(quelle));
            bool mitZeichnung = File.Exists(txtVorlage.Text);
            string neueZeichnung = chkNameAutomatisch.Checked && txtZielpfad.Text.Length > 0 ? txtZielpfad.Text : Path.ChangeExtension(neuesModell, Path.GetExtension(txtVorlage.Text));
            foreach (string datei in mitZeichnung ? new[] { neuesModell, neueZeichnung } : new[] { neuesModell })
            {
                if (File.Exists(datei))
                {
                    MessageBox.Show(this, "Die Datei ist schon vorhanden:\r\n" + datei, lblTitel.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            try
            {
                _mInvApp.SilentOperation = true;
                _mDoc.SaveAs(neuesModell, false);
                if (mitZeichnung)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(neueZeichnung)));
                    KopieMitZeichnung.ZeichnungKopieren(_mInvApp, txtVorlage.Text, neueZeichnung, true, quelle, _mDoc.FullFileName);
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, lblTitel.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                _mInvApp.SilentOperation = false;
            }
        }

        private void frmSpeichernUnterMitIdw_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.LetztePos = this.Location;
            Properties.Settings.Default.Save();
        }
        #endregion
    }
}

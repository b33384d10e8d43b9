/*
 * Loads one set of naming settings from a configuration table into a modal dialog, lets the user
 * edit them, and writes them back only when the dialog ends with OK. Showdialog reads each value
 * under a key built from KonfigName, Bereich and a setting name. It fills still-empty fields from
 * string resources and runs Layoutänderung once before showing the form. ButtonOK_Click checks the
 * fields that belong to the chosen layout before closing with OK, and Layoutänderung keeps the
 * enabled text boxes in step with rb_Layout2.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmNamenAbmaßeKonfigurieren : Form
    {

        /// <summary>
        /// Released by Dispose in the designer part; while it stays null, Dispose skips it.
        /// </summary>
        private IContainer components = null;
        public frmNamenAbmaßeKonfigurieren()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keys are KonfigName + "." + Bereich + "." + setting, so KonfigName "X" and Bereich "Y"
        /// give "X.Y.Layout". The table is written only when the dialog returns OK, and the
        /// returned DialogResult tells the caller which case happened.
        /// </summary>
        public DialogResult Showdialog(ref DataTable AktuelleKonfig, string KonfigName, string Bereich)
        {

            bool Data;

            // A value that does not parse as a boolean leaves rb_Layout2 unchecked.
            string Wert = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "Layout");
            if (Boolean.TryParse(Wert, out Data))
            {
                rb_Layout2.Checked = Data;
            }
            else
            {
                rb_Layout2.Checked = false;
            }
            txt_Format.Text = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "FormatZahl");
            txt_TrennZeichenZahlen.Text = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "DezimalTrennzeichenZahlen");
            txt_Vorsilbe.Text = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "Präfix");
            // This is read after the Layout value, so a true value here wins: checking rb_Layout1
            // unchecks rb_Layout2, because both radio buttons sit directly in the form's controls.
            // A value that does not parse checks rb_Layout1.
            Wert = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "ParameterStatt");
            if (Boolean.TryParse(Wert, out Data))
            {
                rb_Layout1.Checked = Data;
            }
            else
            {
                rb_Layout1.Checked = true;
            }
            txt_Layout2_Kürzel.Text = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "Suffix");
            // An empty value keeps the designer default, which is checked. Only a non-empty value
            // that fails to parse falls back to true. The box is hidden in the designer, but its
            // state is still saved on OK.
            Wert = cITKonfig.ZeileEnthält(AktuelleKonfig, KonfigName + "." + Bereich + "." + "ModelNameUseFE");
            if (Wert.Length > 0)
            {
                if (Boolean.TryParse(Wert, out Data))
                {
                    chk_ModelNameUseFE.Checked = Data;
                }
                else
                {
                    chk_ModelNameUseFE.Checked = true;
                }
            }

            // Only fields left empty after loading are filled, and stored values are kept. This
            // Bereich uses one set of resource defaults, and every other Bereich uses another.
            if (Bereich == StringResourceLoader.GetString(10983))
            {
                if (txt_Format.Text.Length == 0)
                {
                    txt_Format.Text = StringResourceLoader.GetString(11182);
                }
                if (txt_TrennZeichenZahlen.Text.Length == 0)
                {
                    txt_TrennZeichenZahlen.Text = StringResourceLoader.GetString(11061);
                }
                if (txt_Vorsilbe.Text.Length == 0)
                {
                    txt_Vorsilbe.Text = StringResourceLoader.GetString(8331);
                }
                if (txt_Layout2_Kürzel.Text.Length == 0)
                {
                    txt_Layout2_Kürzel.Text = StringResourceLoader.GetString(8344);
                }
            }
            else
            {
                if (txt_Format.Text.Length == 0)
                {
                    txt_Format.Text = StringResourceLoader.GetString(8301);
                }
                if (txt_TrennZeichenZahlen.Text.Length == 0)
                {
                    txt_TrennZeichenZahlen.Text = StringResourceLoader.GetString(8261);
                }
                if (txt_Vorsilbe.Text.Length == 0)
                {
                    txt_Vorsilbe.Text = StringResourceLoader.GetString(8236);
                }
                if (txt_Layout2_Kürzel.Text.Length == 0)
                {
                    txt_Layout2_Kürzel.Text = StringResourceLoader.GetString(8563);
                }
            }

            // CheckedChanged fires only when rb_Layout2 actually changes. If loading left it as it
            // was, the enabled states would stay at the designer defaults without this direct
            // call.
            Layoutänderung(null, null);
            DialogResult ergeb = this.ShowDialog();
            // On OK, all seven settings are written back, with booleans stored through
            // Convert.ToString. Any other result writes nothing.
            if (ergeb == DialogResult.OK)
            {
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "Layout", Convert.ToString(rb_Layout2.Checked)); ;
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "FormatZahl", txt_Format.Text);
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "DezimalTrennzeichenZahlen", txt_TrennZeichenZahlen.Text);
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "Präfix", txt_Vorsilbe.Text);
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "ParameterStatt", Convert.ToString(rb_Layout1.Checked));
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "Suffix", txt_Layout2_Kürzel.Text);
                cITKonfig.ZeileAktualisieren(AktuelleKonfig, KonfigName + "." + Bereich + "." + "ModelNameUseFE", Convert.ToString(chk_ModelNameUseFE.Checked));

            }
            return ergeb;
        }

        /// <summary>
        /// Reached from the button and also from Esc, because btnCancel is the form's CancelButton.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();

        }

        /// <summary>
        /// Checks only the fields that Layoutänderung enables for the chosen layout. With
        /// rb_Layout2, the format, separator and prefix boxes must be non-empty; otherwise only the
        /// suffix box is checked. On failure, the message is shown and the dialog stays open,
        /// because DialogResult is not set.
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {

            if (rb_Layout2.Checked)
            {
                if (Convert.ToString(txt_Format.Text).Length <= 0 | Convert.ToString(txt_TrennZeichenZahlen.Text).Length <= 0 | Convert.ToString(txt_Vorsilbe.Text).Length <= 0)
                {
                    MessageBox.Show("Alle Felder sind auszufüllen.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    return;
                }
            }
            else
            {
                if (Convert.ToString(txt_Layout2_Kürzel.Text).Length <= 0)
                {
                    MessageBox.Show("Alle Felder sind auszufüllen.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    return;
                }
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Enables the format, separator and prefix boxes when rb_Layout2 is checked and the suffix
        /// box otherwise, so only one group can be edited at a time.
        /// </summary>
        private void Layoutänderung(object sender, EventArgs e)
        {
            txt_Format.Enabled = rb_Layout2.Checked;
            txt_Vorsilbe.Enabled = rb_Layout2.Checked;
            txt_TrennZeichenZahlen.Enabled = rb_Layout2.Checked;
            txt_Layout2_Kürzel.Enabled = !rb_Layout2.Checked;
        }
    }
}

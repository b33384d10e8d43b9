/*
 * Shows a start dialog with an end date and a difference value passed in by the caller, and lets
 * the user either start or open the authorization dialog. The constructor only stores its inputs,
 * and Load turns them into the window title and label text. Starting closes the form, first
 * writing a setting if the checkbox is ticked.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmStartdialog : Form
    {
        string _NameRegDatei_OhneEndung;
        string _internerName;
        string _interneVersion;
        int _Differenz;
        DateTime _Datum;

        public bool _autorisiert = false;


        public frmStartdialog(string NameRegDatei_OhneEndung, string it, string interneVersion, int idiff, DateTime ende)
        {
            InitializeComponent();

            _NameRegDatei_OhneEndung = NameRegDatei_OhneEndung;
            _interneVersion = interneVersion;
            _internerName = it;
            _Differenz = idiff;

            _Datum = ende;
        }


        private void frmStartdialog_Load(object sender, EventArgs e)
        {
            KonfigPfade.HoleWert(KonfigPfade.Benutzerpfad, _NameRegDatei_OhneEndung);

            // Builds the label from the end date in the current culture's short date format and
            // the difference value, separated by fixed character codes.
            lblrestlaufzeit.Text = (char)29 + _Datum.ToShortDateString() + (char)11 + _Differenz + (char)22;

            this.Text = _NameRegDatei_OhneEndung + ": " + _interneVersion;
        }

        private void btnstarten_Click(object sender, EventArgs e)
        {
            if (chkGesamteMeldung.Checked)
            {
                // The write happens only when Pruefe_Wert returns false for the stored value and
                // the two listed strings.
                if (!KonfigPfade.Pruefe_Wert(KonfigPfade.HoleWert(_NameRegDatei_OhneEndung, "Dauerhaft angezeigt"), "Nein(ext)", "Nein(lokal)"))
                {
                    KonfigPfade.Gruender.Schreibe_Wert("Dauerhaft angezeigt", _NameRegDatei_OhneEndung);
                }
            }
            this.Close();
        }

        private void btnaendern_Click(object sender, EventArgs e)
        {
            frmAutorisierung frm = new frmAutorisierung(_NameRegDatei_OhneEndung, _internerName,_interneVersion);
            frm.TopMost = true;
            // When this form is shown modally, assigning DialogResult closes it with the
            // authorization dialog's result.
            this.DialogResult = frm.ShowDialog();
        }

        private void lblinternet_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(KonfigPfade.URLautorisierung);
        }

        private void btnlogo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.example.com/");
        }
    }
}

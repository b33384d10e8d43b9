/*
 * Windows Forms dialog that shows a machine-bound key and stores a matching unlock code. On load,
 * AuthorizationChecker builds the key in tbSa from the first MAC address, the module id and the
 * internal version. Testen recomputes the expected code from that key and writes FS and Datum to
 * the profile section named after the registration file plus "Reg" only on an exact match. FCOK
 * runs the same check and write without the dialog. Two buttons open frmFreischalten, modeless to
 * show the key or modal to receive a code into tbFc.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using System.Runtime.InteropServices;
using ITLib;
using ITKonfigHelper;
namespace InventorTools
{
   
	public class frmAutorisierung : Form
    {
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);
        public bool _autorisiert;
        /// <summary>
        /// Base name of the registration file; it titles the dialog and message boxes, and with
        /// "Reg" appended it names the profile section written to.
        /// </summary>
        private string NameRegDatei;
        /// <summary>
        /// Module id, used both when building the key and when deriving the expected unlock code.
        /// </summary>
        private string _it;
        private string _interneVersion;
        private AuthorizationChecker _itAut;

        private System.ComponentModel.IContainer components = null;
        private TextBox tbSa;
        private Label lblSchlüssel;
        private TextBox tbFc;
        private Label lblFreischaltcode;
        private Button cmdTesten;
        private LinkLabel linkHomepage;
        private Button cmdAbbruch;
        private TextBox tbFs;
        private Label lblVersion;
        private Button cmdFreischaltenAnzeigen;
        private Button cmdFreischalten;

        /// <summary>
        /// The checker is created before the key exists; the key itself is only computed in the
        /// Load handler.
        /// </summary>
        public frmAutorisierung(string NameRegDatei_OhneEndung, string it, string interneVersion)
        {
            InitializeComponent();
            _itAut = new AuthorizationChecker(NameRegDatei_OhneEndung);
            this.Text = "Autorisierung " + NameRegDatei_OhneEndung;
            NameRegDatei = NameRegDatei_OhneEndung;
            _it = it;
            tbFs.Text = interneVersion;
            _interneVersion = interneVersion;
        }

        private void frmAutorisierung_Load(object sender, EventArgs e)
        {
            System.Collections.Generic.List<string> l = AuthorizationChecker.GetMacAddresses();
            // The key is bound to the first MAC address, so a different first adapter gives a
            // different key. Without one there is no key, and nothing can be tested against it.
            if (l.Count == 0) { cmdTesten.Enabled = false; return; }
            tbSa.Text = _itAut.Lizenzschlüssel(l[0], _it, _interneVersion);

        }

        private void cmdTesten_Click(object sender, EventArgs e)
        {
            // Set first so that every early return below leaves the result as No.
            DialogResult = System.Windows.Forms.DialogResult.No;
            // Argument order here is key, version, module id, unlike the key call in Load; the
            // match is case-sensitive.
            if (tbFc.Text.Equals(_itAut.Freischaltcode(tbSa.Text, _interneVersion, _it)))
            {
            }
            else
            {
                return;
            }
            try
            {

				cITKonfig c = new cITKonfig();
                // A false return stops before Datum is written, so FS without Datum is never left
                // by this path.
                if (!cSystem.WritePrivateProfileString(NameRegDatei + "Reg", "FS", tbFc.Text))
                {
                    MessageBox.Show("Fehler Schreiben von FS in Registry \r\nVersuchen sie die Autorisation neu zu starten", NameRegDatei);
                    return;
                }
                // Return value is ignored; only the FS write decides success.
                cSystem.WritePrivateProfileString(NameRegDatei + "Reg", "Datum", DateTime.Now.ToShortDateString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler im IT Autorisierung für WPF.UserKonfig Schreiben: " + ex.Message, NameRegDatei);
                return;
            }
            MessageBox.Show("Erfolgreich Autorisiert", NameRegDatei);
            // OK is reached only after the code matched and FS was stored.
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Returns true only when fsc matches the derived code and FS was written; a mismatch
        /// returns false with no message.
        /// </summary>
        public static bool FCOK(string nameRegDateiOhneEndung, string schlüssel, string fsc, string interneVersion, string modulName)
        {
            bool _testOK = false;
            try
            {
                AuthorizationChecker _itAut = new AuthorizationChecker(nameRegDateiOhneEndung);
                if (fsc.Equals(_itAut.Freischaltcode(schlüssel, interneVersion, modulName)))
                {
                    _testOK = cSystem.WritePrivateProfileString(nameRegDateiOhneEndung + "Reg", "FS", fsc);
                    if (_testOK)
                    {
                        cSystem.WritePrivateProfileString(nameRegDateiOhneEndung + "Reg", "Datum", DateTime.Now.ToShortDateString());
                        MessageBox.Show("Erfolgreich autorisiert", nameRegDateiOhneEndung);
                    }
                    else
                    {
                        MessageBox.Show("Fehler Schreiben von FS in Registry \r\nVersuchen sie die Autorisation neu zu starten", nameRegDateiOhneEndung);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler im FrmAutorisierung.FCOK: " + ex.Message, nameRegDateiOhneEndung);
            }
            // If the Datum write or the message box throws after FS succeeded, the catch still
            // returns true.
            return _testOK;
        }


        private void linkHomepage_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            cSystem.StarteProzess("https://vendor.example/Inventor-Tools");
        }

        private void cmdAbbruch_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmdFreischaltenAnzeigen_Click(object sender, EventArgs e)
        {
            frmFreischalten frm = new frmFreischalten();
            // Looks for a window titled like a fresh frmFreischalten; Control.FromHandle yields a
            // form only from this process, otherwise the new instance is kept.
            IntPtr hwnd = FindWindow(null, frm.Text);
            if (hwnd != IntPtr.Zero)
            {
                frm = (Control.FromHandle(hwnd) as frmFreischalten) ?? frm;
            }
            // Retitled so later lookups by the default title no longer find this window.
            frm.Text = "Freischaltung in Bearbeitung bitte schließen";
            frm.Show("Modul: " + NameRegDatei + " Freischalten: " + tbFs.Text + "\r\n" + tbSa.Text);
            frm.Activate();
        }

        private void cmdFreischalten_Click(object sender, EventArgs e)
        {
            frmFreischalten frm = new frmFreischalten();
            IntPtr hwnd = FindWindow(null, frm.Text);
            // The break makes this loop run at most once, like an if.
            while (hwnd != IntPtr.Zero)
            {
                frm = (Control.FromHandle(hwnd) as frmFreischalten) ?? frm;
                break;
            }

            string lizenz = frm.ShowDialog("Modul: " + NameRegDatei + " Freischalten: " + tbFs.Text + "\r\n" + tbSa.Text);
            // Only a 32-character result is taken; anything else leaves tbFc as it was.
            if (lizenz.Length == 32)
            {
                tbFc.Text = lizenz;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// tbSa and tbFs are read-only, so key and version come only from code; cmdFreischalten
        /// starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbSa = new TextBox();
            this.lblSchlüssel = new Label();
            this.tbFc = new TextBox();
            this.lblFreischaltcode = new Label();
            this.cmdTesten = new Button();
            this.linkHomepage = new LinkLabel();
            this.cmdAbbruch = new Button();
            this.tbFs = new TextBox();
            this.lblVersion = new Label();
            this.cmdFreischaltenAnzeigen = new Button();
            this.cmdFreischalten = new Button();
            this.SuspendLayout();
            // 
            // tbSa
            // 
            this.tbSa.Location = new Point(97, 12);
            this.tbSa.Name = "tbSa";
            this.tbSa.ReadOnly = true;
            this.tbSa.Size = new Size(247, 20);
            this.tbSa.TabIndex = 0;
            // 
            // lblSchlüssel
            // 
            this.lblSchlüssel.AutoSize = true;
            this.lblSchlüssel.Location = new Point(12, 15);
            this.lblSchlüssel.Name = "lblSchlüssel";
            this.lblSchlüssel.Size = new Size(55, 13);
            this.lblSchlüssel.TabIndex = 1;
            this.lblSchlüssel.Text = "Schlüssel:";
            // 
            // tbFc
            // 
            this.tbFc.Location = new Point(97, 163);
            this.tbFc.Name = "tbFc";
            this.tbFc.Size = new Size(247, 20);
            this.tbFc.TabIndex = 2;
            // 
            // lblFreischaltcode
            // 
            this.lblFreischaltcode.AutoSize = true;
            this.lblFreischaltcode.Location = new Point(12, 166);
            this.lblFreischaltcode.Name = "lblFreischaltcode";
            this.lblFreischaltcode.Size = new Size(79, 13);
            this.lblFreischaltcode.TabIndex = 3;
            this.lblFreischaltcode.Text = "Freischaltcode:";
            // 
            // cmdTesten
            // 
            this.cmdTesten.Location = new Point(188, 199);
            this.cmdTesten.Name = "cmdTesten";
            this.cmdTesten.Size = new Size(75, 23);
            this.cmdTesten.TabIndex = 4;
            this.cmdTesten.Text = "Testen";
            this.cmdTesten.UseVisualStyleBackColor = true;
            this.cmdTesten.Click += new EventHandler(this.cmdTesten_Click);
            // 
            // linkHomepage
            // 
            this.linkHomepage.AutoSize = true;
            this.linkHomepage.Location = new Point(12, 209);
            this.linkHomepage.Name = "linkHomepage";
            this.linkHomepage.Size = new Size(112, 13);
            this.linkHomepage.TabIndex = 8;
            this.linkHomepage.TabStop = true;
            this.linkHomepage.Text = "Zur Homepage";
            this.linkHomepage.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkHomepage_LinkClicked);
            // 
            // cmdAbbruch
            // 
            this.cmdAbbruch.Location = new Point(269, 199);
            this.cmdAbbruch.Name = "cmdAbbruch";
            this.cmdAbbruch.Size = new Size(75, 23);
            this.cmdAbbruch.TabIndex = 4;
            this.cmdAbbruch.Text = "Abbruch";
            this.cmdAbbruch.UseVisualStyleBackColor = true;
            this.cmdAbbruch.Click += new EventHandler(this.cmdAbbruch_Click);
            // 
            // tbFs
            // 
            this.tbFs.Location = new Point(97, 38);
            this.tbFs.Name = "tbFs";
            this.tbFs.ReadOnly = true;
            this.tbFs.Size = new Size(166, 20);
            this.tbFs.TabIndex = 9;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new Point(12, 41);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(45, 13);
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version:";
            // 
            // cmdFreischaltenAnzeigen
            // 
            this.cmdFreischaltenAnzeigen.Location = new Point(97, 121);
            this.cmdFreischaltenAnzeigen.Name = "cmdFreischaltenAnzeigen";
            this.cmdFreischaltenAnzeigen.Size = new Size(247, 23);
            this.cmdFreischaltenAnzeigen.TabIndex = 10;
            this.cmdFreischaltenAnzeigen.Text = "Freischaltung anzeigen";
            this.cmdFreischaltenAnzeigen.UseVisualStyleBackColor = true;
            this.cmdFreischaltenAnzeigen.Click += new EventHandler(this.cmdFreischaltenAnzeigen_Click);
            // 
            // cmdFreischalten
            // 
            this.cmdFreischalten.Location = new Point(97, 82);
            this.cmdFreischalten.Name = "cmdFreischalten";
            this.cmdFreischalten.Size = new Size(247, 23);
            this.cmdFreischalten.TabIndex = 11;
            this.cmdFreischalten.Text = "Freischalten";
            this.cmdFreischalten.UseVisualStyleBackColor = true;
            this.cmdFreischalten.Visible = false;
            this.cmdFreischalten.Click += new EventHandler(this.cmdFreischalten_Click);
            // 
            // frmAutorisierung
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(362, 234);
            this.Controls.Add(this.cmdFreischalten);
            this.Controls.Add(this.cmdFreischaltenAnzeigen);
            this.Controls.Add(this.tbFs);
            this.Controls.Add(this.linkHomepage);
            this.Controls.Add(this.cmdAbbruch);
            this.Controls.Add(this.cmdTesten);
            this.Controls.Add(this.lblFreischaltcode);
            this.Controls.Add(this.tbFc);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblSchlüssel);
            this.Controls.Add(this.tbSa);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutorisierung";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Autorisierung";
            this.Load += new EventHandler(this.frmAutorisierung_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

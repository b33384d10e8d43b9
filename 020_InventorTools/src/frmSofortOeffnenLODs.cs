using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Fragt beim Sofort-Öffnen einer Baugruppe nach der Detailgenauigkeit, in der sie geöffnet wird.
    /// </summary>
    public class frmSofortOeffnenLODs : Form
    {
        public frmSofortOeffnenLODs(string[] vLODs, int nVorauswahl)
        {
            InitializeComponent();

            lbDetailgenauigkeiten.Items.AddRange(vLODs);
            // An index at or past the end, e.g. 3 with three entries, is skipped and leaves
            // nothing preselected.
            if (nVorauswahl < lbDetailgenauigkeiten.Items.Count)
            {
                lbDetailgenauigkeiten.SelectedIndex = nVorauswahl;
            }
        }

        /// <summary>
        /// Zeigt die Auswahl an. Liefert die gewählte Detailgenauigkeit, bei Abbrechen "" (die Baugruppe
        /// öffnet dann in der zuletzt aktiven).
        /// </summary>
        public string _ShowDialog()
        {
            // OK with nothing selected also yields "", so callers cannot tell it apart from
            // Abbrechen.
            if (ShowDialog() != DialogResult.OK || lbDetailgenauigkeiten.SelectedItem == null)
            {
                return "";
            }
            return lbDetailgenauigkeiten.SelectedItem.ToString();
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lbDetailgenauigkeiten = new System.Windows.Forms.ListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAbbrechen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Baugruppe öffnen mit Detailgenauigkeit:";
            // 
            // lbDetailgenauigkeiten
            // 
            this.lbDetailgenauigkeiten.Location = new System.Drawing.Point(15, 28);
            this.lbDetailgenauigkeiten.Name = "lbDetailgenauigkeiten";
            this.lbDetailgenauigkeiten.Size = new System.Drawing.Size(257, 134);
            this.lbDetailgenauigkeiten.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(116, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnAbbrechen
            // 
            this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbrechen.Location = new System.Drawing.Point(197, 172);
            this.btnAbbrechen.Name = "btnAbbrechen";
            this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
            this.btnAbbrechen.TabIndex = 3;
            this.btnAbbrechen.Text = "Abbrechen";
            this.btnAbbrechen.UseVisualStyleBackColor = true;
            // 
            // frmSofortOeffnenLODs
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAbbrechen;
            this.ClientSize = new System.Drawing.Size(284, 207);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbDetailgenauigkeiten);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAbbrechen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSofortOeffnenLODs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detailgenauigkeit";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbDetailgenauigkeiten;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAbbrechen;
    }
}

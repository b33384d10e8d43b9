using System;
using System.Drawing;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    /// <summary>
    /// Asks whether an existing target file is overwritten. Both answers close with OK, Cancel stops the
    /// run; the decision can be kept for the files that follow.
    /// </summary>
    public class frmDateiÜberschreibenFragen : Form
    {
        private readonly Label lblDatei;
        private readonly CheckBox cbMerken;

        public frmDateiÜberschreibenFragen()
        {
            Label lblFrage = new Label { Text = "Die Zieldatei ist schon vorhanden:", Location = new Point(12, 12), AutoSize = true };
            lblDatei = new Label { Location = new Point(12, 32), Size = new Size(456, 32) };
            cbMerken = new CheckBox { Name = "cbMerken", Text = "Entscheidung für alle weiteren Dateien merken", Location = new Point(12, 70), AutoSize = true };
            // Both answers return OK, so the caller must read Überschreiben to tell them apart.
            Button btnJa = new Button { Name = "btnUeberschreiben", Text = "Überschreiben", DialogResult = DialogResult.OK, Location = new Point(12, 100), Size = new Size(148, 23) };
            Button btnNein = new Button { Name = "btnBehalten", Text = "Nicht überschreiben", DialogResult = DialogResult.OK, Location = new Point(166, 100), Size = new Size(148, 23) };
            // Cancel, by button or Esc, leaves Überschreiben as it was: false on a new dialog,
            // else the last answer.
            Button btnAbbrechen = new Button { Name = "btnAbbrechen", Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(320, 100), Size = new Size(148, 23) };
            // The Click handler runs before ShowDialog returns, so the answer is set by the time
            // the caller reads it.
            btnJa.Click += (sender, e) => Überschreiben = true;
            btnNein.Click += (sender, e) => Überschreiben = false;
            Controls.AddRange(new Control[] { lblFrage, lblDatei, cbMerken, btnJa, btnNein, btnAbbrechen });
            CancelButton = btnAbbrechen;
            ClientSize = new Size(480, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Datei überschreiben?";
        }

        /// <summary>The existing target file.</summary>
        public string Datei
        {
            set { lblDatei.Text = value; }
        }

        /// <summary>
        /// The box is read whichever button closed the dialog, Cancel included.
        /// </summary>
        public bool EntscheidungMerken => cbMerken.Checked;

        public bool Überschreiben { get; private set; }
    }
}

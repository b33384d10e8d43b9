using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>A notice to confirm: title, text and a hint below it, with OK and Abbrechen.</summary>
    internal class NoticeDialog : Form
    {
        public NoticeDialog(string titel, string text, string hinweis)
        {
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 128) };
            Button abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 128) };
            // The labels do not size themselves, so text longer than the box fits is cut off.
            Controls.Add(new Label { Text = text, Location = new Point(12, 12), Size = new Size(360, 60) });
            Controls.Add(new Label { Text = hinweis, Location = new Point(12, 76), Size = new Size(360, 40) });
            Controls.AddRange(new Control[] { ok, abbrechen });
            Text = titel;
            ClientSize = new Size(384, 162);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            // Enter gives OK, and Esc or closing the window gives Cancel.
            AcceptButton = ok;
            CancelButton = abbrechen;
        }
    }
}

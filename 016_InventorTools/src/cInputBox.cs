using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>Asks for one text: a prompt, a text box (filled with the value given) and OK / Abbrechen.</summary>
    internal class cInputBox
    {
        public DialogResult Show(string titel, string frage, ref string wert)
        {
            // The entered text must be read inside the using block, before the form is disposed.
            using (Form form = new Form())
            {
                Label label = new Label { Text = frage, Location = new Point(12, 12), Size = new Size(360, 40) };
                TextBox eingabe = new TextBox { Text = wert, Location = new Point(12, 56), Size = new Size(360, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(216, 88) };
                Button abbrechen = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel, Location = new Point(297, 88) };
                form.Text = titel;
                form.ClientSize = new Size(384, 122);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.Controls.AddRange(new Control[] { label, eingabe, ok, abbrechen });
                form.AcceptButton = ok;
                form.CancelButton = abbrechen;
                DialogResult ergebnis = form.ShowDialog();
                // wert is changed only on OK; on Cancel or when the window is closed, the caller
                // keeps its own value.
                if (ergebnis == DialogResult.OK)
                {
                    wert = eingabe.Text;
                }
                return ergebnis;
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    /// <summary>
    /// Shows the log of a run: the files copied and the references replaced, and what failed.
    /// </summary>
    public class frmProtokoll : Form
    {
        public TextBox txtProtokoll;

        public frmProtokoll(string sProtokoll)
        {
            // No wrapping plus both scroll bars keeps each log line on one line, however long.
            txtProtokoll = new TextBox { Name = "txtProtokoll", Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = sProtokoll };
            Button btnSchliessen = new Button { Name = "btnSchliessen", Text = "Schließen", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            // DialogResult closes the form only when it is shown modally; Close also ends it when
            // it is shown with Show.
            btnSchliessen.Click += (sender, e) => Close();
            Controls.Add(txtProtokoll);
            // Added last, the button docks first, so it takes the bottom edge and the text box
            // fills what is left.
            Controls.Add(btnSchliessen);
            CancelButton = btnSchliessen;
            ClientSize = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Protokoll";
        }
    }
}

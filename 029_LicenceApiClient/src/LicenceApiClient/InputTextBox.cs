using System.Windows.Forms;

namespace LicenceApiClient
{
    /// <summary>
    /// Dialog that asks the user for one line of text: Title is the caption, Message the question,
    /// InputText the answer (read after ShowDialog returns OK).
    /// </summary>
    public class InputTextBox : Form
    {
        private readonly Label labelMessage = new Label { Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(6) };
        private readonly TextBox textInput = new TextBox { Dock = DockStyle.Top };
        private readonly FlowLayoutPanel panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };

        public InputTextBox()
        {
            var btnCancel = new Button { Text = "Abbrechen", DialogResult = DialogResult.Cancel };
            var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            // With RightToLeft flow the first button added sits furthest right, so Cancel ends up
            // on the right and OK to its left.
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Controls.Add(btnOk);
            // Docking is laid out from the last-added control back to the first. The bottom panel
            // is placed first, then the label at the top, then the text box below the label.
            // Adding these in another order changes the stacking.
            Controls.Add(textInput);
            Controls.Add(labelMessage);
            Controls.Add(panelButtons);
            // Enter clicks OK and Escape clicks Cancel. Each button's DialogResult closes the
            // dialog with that result.
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(420, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string Message
        {
            get { return labelMessage.Text; }
            set { labelMessage.Text = value; }
        }

        public string InputText
        {
            get { return textInput.Text; }
            set { textInput.Text = value; }
        }
    }
}

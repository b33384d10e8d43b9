using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// The add-in's start screen: a frameless window over the host's main window with the given text (copyright and
    /// version). A click closes it, else it closes itself after five seconds.
    /// </summary>
    public class Splashscreen : Form
    {
        private readonly Label lblText = new Label();
        private readonly Timer timer = new Timer();

        public Splashscreen(Inventor.Application oApp, string text)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 120);
            BackColor = Color.FromArgb(242, 197, 106);
            Name = "Splashscreen";
            Text = "InventorTools";
            lblText.Name = "lblText";
            lblText.Dock = DockStyle.Fill;
            lblText.TextAlign = ContentAlignment.MiddleCenter;
            lblText.Font = new Font(Font.FontFamily, 10f);
            lblText.Text = "InventorTools" + System.Environment.NewLine + System.Environment.NewLine + text;
            lblText.Click += (s, e) => Close();
            Controls.Add(lblText);
            timer.Interval = 5000;
            timer.Tick += (s, e) => Close();
            timer.Start();
            FormClosed += (s, e) => timer.Dispose();
        }
    }
}

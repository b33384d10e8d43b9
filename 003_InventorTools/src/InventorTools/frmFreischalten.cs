using System;
using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
	/// <summary>
	/// Shows the activation request (module, version, key) for the user to send, and takes the
	/// 32-character activation code that comes back. ShowDialog gives that code ("" on Abbruch).
	/// </summary>
	public class frmFreischalten : Form
	{
		private TextBox tbAnfrage;
		private Label lblCode;
		private TextBox tbCode;
		private Button cmdOk;
		private Button cmdAbbruch;

		public frmFreischalten()
		{
			InitializeComponent();
		}

		public void Show(string info)
		{
			tbAnfrage.Text = info;
			base.Show();
		}

		public string ShowDialog(string info)
		{
			tbAnfrage.Text = info;
			return base.ShowDialog() == DialogResult.OK ? tbCode.Text.Trim() : "";
		}

		private void InitializeComponent()
		{
			this.tbAnfrage = new TextBox();
			this.lblCode = new Label();
			this.tbCode = new TextBox();
			this.cmdOk = new Button();
			this.cmdAbbruch = new Button();
			this.SuspendLayout();
			this.tbAnfrage.Location = new Point(12, 12);
			this.tbAnfrage.Multiline = true;
			this.tbAnfrage.ReadOnly = true;
			this.tbAnfrage.Size = new Size(332, 60);
			this.lblCode.AutoSize = true;
			this.lblCode.Location = new Point(12, 85);
			this.lblCode.Text = "Freischaltcode:";
			this.tbCode.Location = new Point(97, 82);
			this.tbCode.Size = new Size(247, 20);
			this.cmdOk.DialogResult = DialogResult.OK;
			this.cmdOk.Location = new Point(188, 115);
			this.cmdOk.Size = new Size(75, 23);
			this.cmdOk.Text = "OK";
			this.cmdAbbruch.DialogResult = DialogResult.Cancel;
			this.cmdAbbruch.Location = new Point(269, 115);
			this.cmdAbbruch.Size = new Size(75, 23);
			this.cmdAbbruch.Text = "Abbruch";
			this.AcceptButton = this.cmdOk;
			this.CancelButton = this.cmdAbbruch;
			this.ClientSize = new Size(362, 150);
			this.Controls.Add(this.tbAnfrage);
			this.Controls.Add(this.lblCode);
			this.Controls.Add(this.tbCode);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.cmdAbbruch);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Freischalten";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

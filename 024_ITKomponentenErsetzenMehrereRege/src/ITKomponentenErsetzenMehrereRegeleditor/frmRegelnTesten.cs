using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereRegeleditor
{
	/// <summary>
	/// Wendet die Regeln des Regeleditors auf eingegebene Dateinamen an und zeigt das Ergebnis.
	/// </summary>
	public class frmRegelnTesten : Form
	{
		private DataTable dtErsetzungsregeln;

		private TextBox textBoxTestregel;

		private Button buttonTestregelUmwandlung;

		private TextBox textBoxTestUmwandlungErgebnis;

		private Button buttonAbbrechen;

		/// <summary>
		/// Regeltest. Constructor
		/// </summary>
		/// <param name="dtErsetzungsregeln">Die Regeln in der Reihenfolge der Liste.</param>
		public frmRegelnTesten(DataTable dtErsetzungsregeln)
		{
			this.InitializeComponent();
			this.dtErsetzungsregeln = dtErsetzungsregeln;
		}

		/// <summary>
		/// Jede nicht leere Zeile ist ein alter Dateiname mit Pfad; das Ergebnis steht in derselben Reihenfolge darunter.
		/// </summary>
		private void buttonTestregelUmwandlung_Click(object sender, EventArgs e)
		{
			// Cleared first so each click shows only the result of the current input.
			this.textBoxTestUmwandlungErgebnis.Text = "";
			foreach (string zeile in this.textBoxTestregel.Lines)
			{
				// Only fully empty lines are skipped; lines of spaces are still converted. With
				// blank lines in the input, results no longer line up row for row.
				if (zeile.Length == 0)
				{
					continue;
				}
				// Every result, including the last, ends with CRLF.
				this.textBoxTestUmwandlungErgebnis.Text += frmKompErsetzMehrfachRegeleditor.AusAltMachNeu(this.dtErsetzungsregeln, zeile) + "\r\n";
			}
		}

		private void buttonAbbrechen_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void InitializeComponent()
		{
			this.textBoxTestregel = new TextBox();
			this.buttonTestregelUmwandlung = new Button();
			this.textBoxTestUmwandlungErgebnis = new TextBox();
			this.buttonAbbrechen = new Button();
			this.SuspendLayout();
			this.textBoxTestregel.Location = new Point(12, 12);
			this.textBoxTestregel.Multiline = true;
			this.textBoxTestregel.Name = "textBoxTestregel";
			this.textBoxTestregel.ScrollBars = ScrollBars.Both;
			this.textBoxTestregel.Size = new Size(476, 180);
			this.textBoxTestregel.TabIndex = 0;
			this.textBoxTestregel.WordWrap = false;
			this.buttonTestregelUmwandlung.Location = new Point(12, 198);
			this.buttonTestregelUmwandlung.Name = "buttonTestregelUmwandlung";
			this.buttonTestregelUmwandlung.Size = new Size(94, 23);
			this.buttonTestregelUmwandlung.TabIndex = 1;
			this.buttonTestregelUmwandlung.Text = "Umwandlung";
			this.buttonTestregelUmwandlung.UseVisualStyleBackColor = true;
			this.buttonTestregelUmwandlung.Click += new EventHandler(this.buttonTestregelUmwandlung_Click);
			this.textBoxTestUmwandlungErgebnis.Location = new Point(12, 227);
			this.textBoxTestUmwandlungErgebnis.Multiline = true;
			this.textBoxTestUmwandlungErgebnis.Name = "textBoxTestUmwandlungErgebnis";
			this.textBoxTestUmwandlungErgebnis.ReadOnly = true;
			this.textBoxTestUmwandlungErgebnis.ScrollBars = ScrollBars.Both;
			this.textBoxTestUmwandlungErgebnis.Size = new Size(476, 180);
			this.textBoxTestUmwandlungErgebnis.TabIndex = 2;
			this.textBoxTestUmwandlungErgebnis.WordWrap = false;
			this.buttonAbbrechen.DialogResult = DialogResult.Cancel;
			this.buttonAbbrechen.Location = new Point(394, 413);
			this.buttonAbbrechen.Name = "buttonAbbrechen";
			this.buttonAbbrechen.Size = new Size(94, 23);
			this.buttonAbbrechen.TabIndex = 3;
			this.buttonAbbrechen.Text = "Schließen";
			this.buttonAbbrechen.UseVisualStyleBackColor = true;
			this.buttonAbbrechen.Click += new EventHandler(this.buttonAbbrechen_Click);
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = this.buttonAbbrechen;
			this.ClientSize = new Size(500, 448);
			this.Controls.Add(this.textBoxTestregel);
			this.Controls.Add(this.buttonTestregelUmwandlung);
			this.Controls.Add(this.textBoxTestUmwandlungErgebnis);
			this.Controls.Add(this.buttonAbbrechen);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRegelnTesten";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Ersetzungsregeln testen";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

/*
 * Shows a fixed three-button dialog for choosing how a PDF is printed. The caller reads the choice
 * as DialogResult Yes, No or Cancel, which comes from the DialogResult of the button that was
 * clicked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
  public class frmSchnelldruckFragen : Form
  {
    private IContainer components;
    private Button butPDFSchnell;
    private Button butPDFMitSteuerung;
    private Button butPDFAbbrechen;

    public frmSchnelldruckFragen() => this.InitializeComponent();

    private void butPDFSchnell_Click(object sender, System.EventArgs e) => this.Close();

    private void butPDFMitSteuerung_Click(object sender, System.EventArgs e) => this.Close();

    private void butPDFAbbrechen_Click(object sender, System.EventArgs e) => this.Close();

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Each button's DialogResult is what the caller gets back. All three buttons share TabIndex 0.
    /// </summary>
    private void InitializeComponent()
    {
      this.butPDFSchnell = new Button();
      this.butPDFMitSteuerung = new Button();
      this.butPDFAbbrechen = new Button();
      this.SuspendLayout();
      this.butPDFSchnell.DialogResult = DialogResult.Yes;
      this.butPDFSchnell.Location = new Point(13, 13);
      this.butPDFSchnell.Name = "butPDFSchnell";
      this.butPDFSchnell.Size = new Size(259, 49);
      this.butPDFSchnell.TabIndex = 0;
      this.butPDFSchnell.Text = "PDF-Dokument in bessere Lesequalität drucken";
      this.butPDFSchnell.UseVisualStyleBackColor = true;
      this.butPDFSchnell.Click += new System.EventHandler(this.butPDFSchnell_Click);
      this.butPDFMitSteuerung.DialogResult = DialogResult.No;
      this.butPDFMitSteuerung.Location = new Point(12, 68);
      this.butPDFMitSteuerung.Name = "butPDFMitSteuerung";
      this.butPDFMitSteuerung.Size = new Size(259, 49);
      this.butPDFMitSteuerung.TabIndex = 0;
      this.butPDFMitSteuerung.Text = "PDF-Dokument mit Offsetlinien und aussenliegender Bemaßung in bessere Lesequalität drucken";
      this.butPDFMitSteuerung.UseVisualStyleBackColor = true;
      this.butPDFMitSteuerung.Click += new System.EventHandler(this.butPDFMitSteuerung_Click);
      this.butPDFAbbrechen.DialogResult = DialogResult.Cancel;
      this.butPDFAbbrechen.Location = new Point(12, 123);
      this.butPDFAbbrechen.Name = "butPDFAbbrechen";
      this.butPDFAbbrechen.Size = new Size(259, 49);
      this.butPDFAbbrechen.TabIndex = 0;
      this.butPDFAbbrechen.Text = "Abbrechen";
      this.butPDFAbbrechen.UseVisualStyleBackColor = true;
      this.butPDFAbbrechen.Click += new System.EventHandler(this.butPDFAbbrechen_Click);
      this.AutoScaleDimensions = new SizeF(96f, 96f);
      this.AutoScaleMode = AutoScaleMode.Dpi;
      this.BackColor = Color.White;
      this.ClientSize = new Size(284, 182);
      this.Controls.Add((Control) this.butPDFAbbrechen);
      this.Controls.Add((Control) this.butPDFMitSteuerung);
      this.Controls.Add((Control) this.butPDFSchnell);
      this.Font = new Font(this.Font.FontFamily, 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte) 0);
      this.ForeColor = Color.FromArgb(96, 95, 94);
      this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
      this.Name = "frmSchnelldruckFragen";
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "DruckOption";
      this.ResumeLayout(false);
    }
  }
}

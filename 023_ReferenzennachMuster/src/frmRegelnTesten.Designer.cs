using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using ITLib;
using ITKonfigHelper;
//
namespace Referenzen_nach_Muster
{
    public partial class frmRegelnTesten
    {
        private IContainer components;

        //UPGRADE_NOTE: Das Form überschreibt Dispose, um die Komponentenliste zu bereinigen.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!(components == null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            textBoxTestregel = new TextBox();
            labelregelTesten = new Label();
            GroupBox1 = new GroupBox();
            buttonTestregelUmwandlung = new Button();
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest = new GroupBox();
            textBoxTestUmwandlungErgebnis = new TextBox();
            buttonAbbrechen = new Button();
            GroupBox1.SuspendLayout();
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.SuspendLayout();
            SuspendLayout();
            // 
            // textBoxTestregel
            // 
            textBoxTestregel.Location = new Point(9, 41);
            textBoxTestregel.Multiline = true;
            textBoxTestregel.Name = "textBoxTestregel";
            textBoxTestregel.ScrollBars = ScrollBars.Both;
            textBoxTestregel.Size = new Size(461, 156);
            textBoxTestregel.TabIndex = 0;
            // 
            // labelregelTesten
            // 
            labelregelTesten.AutoSize = true;
            labelregelTesten.Location = new Point(6, 25);
            labelregelTesten.Name = "labelregelTesten";
            labelregelTesten.Size = new Size(349, 13);
            labelregelTesten.TabIndex = 1;
            labelregelTesten.Text = "Hier können Sie Ersetzungsregeln vor der Verwendung testen.";
            // 
            // GroupBox1
            // 
            GroupBox1.Controls.Add(this.labelregelTesten);
            GroupBox1.Controls.Add(this.textBoxTestregel);
            GroupBox1.Location = new Point(12, 12);
            GroupBox1.Name = "GroupBox1";
            GroupBox1.Size = new Size(476, 203);
            GroupBox1.TabIndex = 2;
            GroupBox1.TabStop = false;
            GroupBox1.Text = "Regel testen";
            // 
            // buttonTestregelUmwandlung
            // 
            buttonTestregelUmwandlung.Location = new Point(12, 221);
            buttonTestregelUmwandlung.Name = "buttonTestregelUmwandlung";
            buttonTestregelUmwandlung.Size = new Size(75, 23);
            buttonTestregelUmwandlung.TabIndex = 3;
            buttonTestregelUmwandlung.Text = "Umwandlung";
            buttonTestregelUmwandlung.UseVisualStyleBackColor = true;
            buttonTestregelUmwandlung.Click += new EventHandler(buttonTestregelUmwandlung_Click);
            // 
            // GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest
            // 
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.Controls.Add(this.textBoxTestUmwandlungErgebnis);
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.Location = new Point(12, 250);
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.Name = "GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest";
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.Size = new Size(476, 203);
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.TabIndex = 4;
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.TabStop = false;
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.Text = "Ergebnis";
            // 
            // textBoxTestUmwandlungErgebnis
            // 
            textBoxTestUmwandlungErgebnis.Location = new Point(9, 19);
            textBoxTestUmwandlungErgebnis.Multiline = true;
            textBoxTestUmwandlungErgebnis.Name = "textBoxTestUmwandlungErgebnis";
            textBoxTestUmwandlungErgebnis.ReadOnly = true;
            textBoxTestUmwandlungErgebnis.ScrollBars = ScrollBars.Both;
            textBoxTestUmwandlungErgebnis.Size = new Size(461, 178);
            textBoxTestUmwandlungErgebnis.TabIndex = 1;
            // 
            // buttonAbbrechen
            // 
            buttonAbbrechen.DialogResult = DialogResult.Cancel;
            buttonAbbrechen.Location = new Point(413, 460);
            buttonAbbrechen.Name = "buttonAbbrechen";
            buttonAbbrechen.Size = new Size(75, 23);
            buttonAbbrechen.TabIndex = 5;
            buttonAbbrechen.Text = "Schließen";
            buttonAbbrechen.UseVisualStyleBackColor = true;
            buttonAbbrechen.Click += new EventHandler(buttonAbbrechen_Click);
            // 
            // frmRegelnTesten
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = this.buttonAbbrechen;
            ClientSize = new Size(499, 495);
            Controls.Add(this.buttonAbbrechen);
            Controls.Add(this.GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest);
            Controls.Add(this.buttonTestregelUmwandlung);
            Controls.Add(this.GroupBox1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRegelnTesten";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "Ersetzungsregeln testen";
            Load += new EventHandler(frmRegelnTesten_Load);
            GroupBox1.ResumeLayout(false);
            GroupBox1.PerformLayout();
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.ResumeLayout(false);
            GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest.PerformLayout();
            ResumeLayout(false);
        }
        private TextBox textBoxTestregel;
        private Label labelregelTesten;
        private GroupBox GroupBox1;
        private GroupBox GroupBox_Groupboxumbenennen_Einstellungen_Regel_Umwandlungstest;
        private Button buttonTestregelUmwandlung;
        private TextBox textBoxTestUmwandlungErgebnis;
        private Button buttonAbbrechen;
    }
}

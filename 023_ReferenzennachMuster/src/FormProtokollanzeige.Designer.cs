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
    public partial class FormProtokollanzeige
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
            textBoxProtokollanzeige1 = new TextBox();
            textBoxProtokollanzeige1.TextChanged += new EventHandler(this.TxT_Protokollanzeige_Form_TextChanged);
            buttonBeenden = new Button();
            buttonBeenden.Click += new EventHandler(buttonBeenden_Click);
            lbl_AktuelleAktion = new Label();
            progressBar1 = new ProgressBar();
            lbl_Status = new Label();
            SuspendLayout();
            // 
            // textBoxProtokollanzeige1
            // 
            textBoxProtokollanzeige1.Anchor = (AnchorStyles)(AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            textBoxProtokollanzeige1.Location = new Point(9, 9);
            textBoxProtokollanzeige1.Margin = new Padding(0);
            textBoxProtokollanzeige1.Multiline = true;
            textBoxProtokollanzeige1.Name = "textBoxProtokollanzeige1";
            textBoxProtokollanzeige1.ReadOnly = true;
            textBoxProtokollanzeige1.ScrollBars = ScrollBars.Both;
            textBoxProtokollanzeige1.Size = new Size(643, 262);
            textBoxProtokollanzeige1.TabIndex = 0;
            // 
            // buttonBeenden
            // 
            buttonBeenden.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right);
            buttonBeenden.Location = new Point(578, 295);
            buttonBeenden.Margin = new Padding(9, 0, 9, 9);
            buttonBeenden.Name = "buttonBeenden";
            buttonBeenden.Size = new Size(74, 24);
            buttonBeenden.TabIndex = 1;
            buttonBeenden.Text = "Beenden";
            buttonBeenden.UseVisualStyleBackColor = true;
            // 
            // lbl_AktuelleAktion
            // 
            lbl_AktuelleAktion.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            lbl_AktuelleAktion.AutoSize = true;
            lbl_AktuelleAktion.Location = new Point(12, 279);
            lbl_AktuelleAktion.Name = "lbl_AktuelleAktion";
            lbl_AktuelleAktion.Size = new Size(108, 13);
            lbl_AktuelleAktion.TabIndex = 69;
            lbl_AktuelleAktion.Text = "Aktuelle Ersetzung:";
            // 
            // progressBar1
            // 
            progressBar1.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            progressBar1.Location = new Point(12, 298);
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(256, 21);
            progressBar1.TabIndex = 71;
            progressBar1.Visible = false;
            // 
            // lbl_Status
            // 
            lbl_Status.Anchor = (AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            lbl_Status.AutoSize = true;
            lbl_Status.Location = new Point(274, 301);
            lbl_Status.Name = "lbl_Status";
            lbl_Status.Size = new Size(60, 13);
            lbl_Status.TabIndex = 70;
            lbl_Status.Text = "Fortschritt:";
            lbl_Status.Visible = false;
            // 
            // FormProtokollanzeige
            // 
            AutoScaleDimensions = new SizeF(96.0f, 96.0f);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(661, 330);
            Controls.Add(this.textBoxProtokollanzeige1);
            Controls.Add(this.progressBar1);
            Controls.Add(this.lbl_Status);
            Controls.Add(this.lbl_AktuelleAktion);
            Controls.Add(this.buttonBeenden);
            MinimumSize = new Size(677, 250);
            Name = "FormProtokollanzeige";
            SizeGripStyle = SizeGripStyle.Show;
            Text = "Protokollanzeige (letzten 1000 Zeilen des Protokolls)";
            ResumeLayout(false);
            PerformLayout();
        }
        public TextBox textBoxProtokollanzeige1;
        private Button buttonBeenden;
        public Label lbl_AktuelleAktion;
        public ProgressBar progressBar1;
        public Label lbl_Status;
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmNamenAbmaßeKonfigurieren : Form
    {
        private RadioButton rb_Layout1;
        private RadioButton rb_Layout2;
        private Label lblLayout;
        private Label lbl_Format;
        private Label lblDezimalTrennzeichen;
        private TextBox txt_Format;
        private TextBox txt_TrennZeichenZahlen;
        private TextBox txt_Vorsilbe;
        private TextBox txt_Layout2_Kürzel;
        private Label lbl_Layout2_Kürzel;
        private Button btnCancel;
        private Button ButtonOK;


        private TextBox txtFormatDisplay;
        private CheckBox chk_ModelNameUseFE;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.rb_Layout2 = new RadioButton();
            this.rb_Layout1 = new RadioButton();
            this.lblLayout = new Label();
            this.lbl_Format = new Label();
            this.lblDezimalTrennzeichen = new Label();
            this.txt_Format = new TextBox();
            this.txt_TrennZeichenZahlen = new TextBox();
            this.txt_Vorsilbe = new TextBox();
            this.txt_Layout2_Kürzel = new TextBox();
            this.lbl_Layout2_Kürzel = new Label();
            this.ButtonOK = new Button();
            this.btnCancel = new Button();
            this.txtFormatDisplay = new TextBox();
            this.chk_ModelNameUseFE = new CheckBox();
            this.SuspendLayout();

            this.rb_Layout2.AutoSize = true;
            this.rb_Layout2.Location = new Point(12, 54);
            this.rb_Layout2.Margin = new Padding(3, 4, 3, 4);
            this.rb_Layout2.Name = StringResourceLoader.GetString(14993);
            this.rb_Layout2.Size = new Size(167, 17);
            this.rb_Layout2.TabIndex = 0;
            this.rb_Layout2.Text = StringResourceLoader.GetString(14360);
            this.rb_Layout2.UseVisualStyleBackColor = true;
            this.rb_Layout2.CheckedChanged += new EventHandler(this.Layoutänderung);

            this.rb_Layout1.AutoSize = true;
            this.rb_Layout1.Checked = true;
            this.rb_Layout1.Location = new Point(13, 169);
            this.rb_Layout1.Margin = new Padding(3, 4, 3, 4);
            this.rb_Layout1.Name = StringResourceLoader.GetString(14837);
            this.rb_Layout1.Size = new Size(176, 17);
            this.rb_Layout1.TabIndex = 1;
            this.rb_Layout1.TabStop = true;
            this.rb_Layout1.Text = StringResourceLoader.GetString(15879);
            this.rb_Layout1.UseVisualStyleBackColor = true;

            this.lblLayout.AutoSize = true;
            this.lblLayout.Location = new Point(31, 82);
            this.lblLayout.Margin = new Padding(3, 4, 3, 4);
            this.lblLayout.Name = StringResourceLoader.GetString(14949);
            this.lblLayout.Size = new Size(54, 13);
            this.lblLayout.TabIndex = 2;
            this.lblLayout.Text = StringResourceLoader.GetString(14958);

            this.lbl_Format.AutoSize = true;
            this.lbl_Format.Location = new Point(31, 112);
            this.lbl_Format.Margin = new Padding(3, 4, 3, 4);
            this.lbl_Format.Name = StringResourceLoader.GetString(14344);
            this.lbl_Format.Size = new Size(54, 13);
            this.lbl_Format.TabIndex = 3;
            this.lbl_Format.Text = StringResourceLoader.GetString(14353);

            this.lblDezimalTrennzeichen.AutoSize = true;
            this.lblDezimalTrennzeichen.Location = new Point(31, 142);
            this.lblDezimalTrennzeichen.Margin = new Padding(3, 4, 3, 4);
            this.lblDezimalTrennzeichen.Name = StringResourceLoader.GetString(15208);
            this.lblDezimalTrennzeichen.Size = new Size(54, 13);
            this.lblDezimalTrennzeichen.TabIndex = 4;
            this.lblDezimalTrennzeichen.Text = StringResourceLoader.GetString(15217);

            this.txt_Format.Location = new Point(91, 79);
            this.txt_Format.Margin = new Padding(3, 4, 3, 4);
            this.txt_Format.Name = StringResourceLoader.GetString(14769);
            this.txt_Format.Size = new Size(190, 22);
            this.txt_Format.TabIndex = 5;

            this.txt_TrennZeichenZahlen.Location = new Point(91, 109);
            this.txt_TrennZeichenZahlen.Margin = new Padding(3, 4, 3, 4);
            this.txt_TrennZeichenZahlen.Name = StringResourceLoader.GetString(15070);
            this.txt_TrennZeichenZahlen.Size = new Size(190, 22);
            this.txt_TrennZeichenZahlen.TabIndex = 6;

            this.txt_Vorsilbe.Location = new Point(91, 139);
            this.txt_Vorsilbe.Margin = new Padding(3, 4, 3, 4);
            this.txt_Vorsilbe.Name = StringResourceLoader.GetString(15249);
            this.txt_Vorsilbe.Size = new Size(190, 22);
            this.txt_Vorsilbe.TabIndex = 7;

            this.txt_Layout2_Kürzel.Location = new Point(91, 194);
            this.txt_Layout2_Kürzel.Margin = new Padding(3, 4, 3, 4);
            this.txt_Layout2_Kürzel.Name = StringResourceLoader.GetString(15259);
            this.txt_Layout2_Kürzel.Size = new Size(190, 22);
            this.txt_Layout2_Kürzel.TabIndex = 8;
            this.txt_Layout2_Kürzel.Text = StringResourceLoader.GetString(14337);

            this.lbl_Layout2_Kürzel.AutoSize = true;
            this.lbl_Layout2_Kürzel.Location = new Point(31, 197);
            this.lbl_Layout2_Kürzel.Margin = new Padding(3, 4, 3, 4);
            this.lbl_Layout2_Kürzel.Name = StringResourceLoader.GetString(14969);
            this.lbl_Layout2_Kürzel.Size = new Size(39, 13);
            this.lbl_Layout2_Kürzel.TabIndex = 9;
            this.lbl_Layout2_Kürzel.Text = StringResourceLoader.GetString(15294);

            this.ButtonOK.Location = new Point(107, 250);
            this.ButtonOK.Name = StringResourceLoader.GetString(15232);
            this.ButtonOK.Size = new Size(83, 23);
            this.ButtonOK.TabIndex = 10;
            this.ButtonOK.Text = StringResourceLoader.GetString(15982);
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(196, 250);
            this.btnCancel.Name = StringResourceLoader.GetString(15900);
            this.btnCancel.Size = new Size(83, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = StringResourceLoader.GetString(16328);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.Cancel_Click);

            this.txtFormatDisplay.BackColor = Color.White;
            this.txtFormatDisplay.BorderStyle = BorderStyle.None;
            this.txtFormatDisplay.Location = new Point(13, 12);
            this.txtFormatDisplay.Multiline = true;
            this.txtFormatDisplay.Name = StringResourceLoader.GetString(15201);
            this.txtFormatDisplay.ReadOnly = true;
            this.txtFormatDisplay.Size = new Size(266, 36);
            this.txtFormatDisplay.TabIndex = 12;
            this.txtFormatDisplay.Text = StringResourceLoader.GetString(15936);

            this.chk_ModelNameUseFE.AutoSize = true;
            this.chk_ModelNameUseFE.Checked = true;
            this.chk_ModelNameUseFE.CheckState = CheckState.Checked;
            this.chk_ModelNameUseFE.Location = new Point(12, 227);
            this.chk_ModelNameUseFE.Name = StringResourceLoader.GetString(15175);
            this.chk_ModelNameUseFE.Size = new Size(125, 17);
            this.chk_ModelNameUseFE.TabIndex = 13;
            this.chk_ModelNameUseFE.Text = StringResourceLoader.GetString(15194);
            this.chk_ModelNameUseFE.UseVisualStyleBackColor = true;
            this.chk_ModelNameUseFE.Visible = false;

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(291, 290);
            this.Controls.Add(this.chk_ModelNameUseFE);
            this.Controls.Add(this.txtFormatDisplay);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.lbl_Layout2_Kürzel);
            this.Controls.Add(this.txt_Layout2_Kürzel);
            this.Controls.Add(this.txt_Vorsilbe);
            this.Controls.Add(this.txt_TrennZeichenZahlen);
            this.Controls.Add(this.txt_Format);
            this.Controls.Add(this.lblDezimalTrennzeichen);
            this.Controls.Add(this.lbl_Format);
            this.Controls.Add(this.lblLayout);
            this.Controls.Add(this.rb_Layout1);
            this.Controls.Add(this.rb_Layout2);
            this.Font = new Font(StringResourceLoader.GetString(15224), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.ForeColor = Color.FromArgb(96, 95, 94);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResourceLoader.GetString(16344);
            this.Text = StringResourceLoader.GetString(14574);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

namespace InventorTools
{
    partial class frmStartdialog
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblkunde = new System.Windows.Forms.Label();
            this.chkGesamteMeldung = new System.Windows.Forms.CheckBox();
            this.btnstarten = new System.Windows.Forms.Button();
            this.lblrestlaufzeit = new System.Windows.Forms.Label();
            this.btnaendern = new System.Windows.Forms.Button();
            this.lblhinweis1 = new System.Windows.Forms.Label();
            this.lblhinweis2 = new System.Windows.Forms.Label();
            this.btnlogo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblkunde
            // 
            this.lblkunde.AutoSize = true;
            this.lblkunde.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblkunde.Location = new System.Drawing.Point(16, 11);
            this.lblkunde.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblkunde.Name = "lblkunde";
            this.lblkunde.Size = new System.Drawing.Size(89, 16);
            this.lblkunde.TabIndex = 0;
            this.lblkunde.Text = "Kunde";
            // 
            // chkGesamteMeldung
            // 
            this.chkGesamteMeldung.AutoSize = true;
            this.chkGesamteMeldung.Location = new System.Drawing.Point(20, 160);
            this.chkGesamteMeldung.Margin = new System.Windows.Forms.Padding(4);
            this.chkGesamteMeldung.Name = "chkGesamteMeldung";
            this.chkGesamteMeldung.Size = new System.Drawing.Size(245, 19);
            this.chkGesamteMeldung.TabIndex = 1;
            this.chkGesamteMeldung.Text = "Gesamte Meldung";
            this.chkGesamteMeldung.UseVisualStyleBackColor = true;
            // 
            // btnstarten
            // 
            this.btnstarten.Location = new System.Drawing.Point(136, 263);
            this.btnstarten.Margin = new System.Windows.Forms.Padding(4);
            this.btnstarten.Name = "btnstarten";
            this.btnstarten.Size = new System.Drawing.Size(100, 28);
            this.btnstarten.TabIndex = 2;
            this.btnstarten.Text = "Starten";
            this.btnstarten.UseVisualStyleBackColor = true;
            this.btnstarten.Click += new System.EventHandler(this.btnstarten_Click);
            // 
            // lblrestlaufzeit
            // 
            this.lblrestlaufzeit.AutoSize = true;
            this.lblrestlaufzeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblrestlaufzeit.Location = new System.Drawing.Point(16, 52);
            this.lblrestlaufzeit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblrestlaufzeit.Name = "lblrestlaufzeit";
            this.lblrestlaufzeit.Size = new System.Drawing.Size(70, 13);
            this.lblrestlaufzeit.TabIndex = 4;
            this.lblrestlaufzeit.Text = "Restlaufzeit";
            // 
            // btnaendern
            // 
            this.btnaendern.Location = new System.Drawing.Point(99, 103);
            this.btnaendern.Margin = new System.Windows.Forms.Padding(4);
            this.btnaendern.Name = "btnaendern";
            this.btnaendern.Size = new System.Drawing.Size(173, 28);
            this.btnaendern.TabIndex = 9;
            this.btnaendern.Text = "Autorisierung ändern";
            this.btnaendern.UseVisualStyleBackColor = true;
            this.btnaendern.Click += new System.EventHandler(this.btnaendern_Click);
            // 
            // lblhinweis1
            // 
            this.lblhinweis1.AutoSize = true;
            this.lblhinweis1.Location = new System.Drawing.Point(43, 185);
            this.lblhinweis1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblhinweis1.Name = "lblhinweis1";
            this.lblhinweis1.Size = new System.Drawing.Size(251, 15);
            this.lblhinweis1.TabIndex = 10;
            this.lblhinweis1.Text = "Hinweis";
            // 
            // lblhinweis2
            // 
            this.lblhinweis2.AutoSize = true;
            this.lblhinweis2.Location = new System.Drawing.Point(43, 201);
            this.lblhinweis2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblhinweis2.Name = "lblhinweis2";
            this.lblhinweis2.Size = new System.Drawing.Size(128, 15);
            this.lblhinweis2.TabIndex = 11;
            this.lblhinweis2.Text = "Hinweis";
            // 
            // btnlogo
            // 
            this.btnlogo.Image = global::InventorTools.Properties.Resources.LogoImage;
            this.btnlogo.Location = new System.Drawing.Point(20, 263);
            this.btnlogo.Name = "btnlogo";
            this.btnlogo.Size = new System.Drawing.Size(48, 48);
            this.btnlogo.TabIndex = 12;
            this.btnlogo.UseVisualStyleBackColor = true;
            this.btnlogo.Click += new System.EventHandler(this.btnlogo_Click);
            // 
            // frmStartdialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(371, 329);
            this.ControlBox = false;
            this.Controls.Add(this.btnlogo);
            this.Controls.Add(this.lblhinweis2);
            this.Controls.Add(this.lblhinweis1);
            this.Controls.Add(this.btnaendern);
            this.Controls.Add(this.lblrestlaufzeit);
            this.Controls.Add(this.btnstarten);
            this.Controls.Add(this.chkGesamteMeldung);
            this.Controls.Add(this.lblkunde);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmStartdialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Start";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmStartdialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblkunde;
        private System.Windows.Forms.CheckBox chkGesamteMeldung;
        private System.Windows.Forms.Button btnstarten;
        private System.Windows.Forms.Label lblrestlaufzeit;
        private System.Windows.Forms.Button btnaendern;
        private System.Windows.Forms.Label lblhinweis1;
        private System.Windows.Forms.Label lblhinweis2;
        private System.Windows.Forms.Button btnlogo;
    }
}

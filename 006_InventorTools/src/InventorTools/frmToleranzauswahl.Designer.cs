namespace InventorTools
{
    partial class frmToleranzauswahl
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.combo_Passung = new System.Windows.Forms.ComboBox();
            this.label_Welle_oben = new System.Windows.Forms.Label();
            this.TextBox_oben = new System.Windows.Forms.TextBox();
            this.label_Welle_unten = new System.Windows.Forms.Label();
            this.TextBox_unten = new System.Windows.Forms.TextBox();
            this.label_Bohrung_oben = new System.Windows.Forms.Label();
            this.TextBox_Bohrung_oben = new System.Windows.Forms.TextBox();
            this.label_Bohrung_unten = new System.Windows.Forms.Label();
            this.TextBox_Bohrung_unten = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // combo_Passung
            // 
            this.combo_Passung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Passung.FormattingEnabled = true;
            this.combo_Passung.Location = new System.Drawing.Point(13, 13);
            this.combo_Passung.Name = "combo_Passung";
            this.combo_Passung.Size = new System.Drawing.Size(233, 21);
            this.combo_Passung.TabIndex = 0;
            this.combo_Passung.SelectedIndexChanged += new System.EventHandler(this.combo_Passung_SelectedIndexChanged);
            // 
            // label_Welle_oben
            // 
            this.label_Welle_oben.AutoSize = true;
            this.label_Welle_oben.Location = new System.Drawing.Point(13, 44);
            this.label_Welle_oben.Name = "label_Welle_oben";
            this.label_Welle_oben.Size = new System.Drawing.Size(74, 13);
            this.label_Welle_oben.TabIndex = 1;
            this.label_Welle_oben.Text = "Welle";
            // 
            // TextBox_oben
            // 
            this.TextBox_oben.Location = new System.Drawing.Point(13, 60);
            this.TextBox_oben.Name = "TextBox_oben";
            this.TextBox_oben.Size = new System.Drawing.Size(100, 22);
            this.TextBox_oben.TabIndex = 2;
            this.TextBox_oben.TextChanged += new System.EventHandler(this.TextBox_oben_TextChanged);
            this.TextBox_oben.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_oben_KeyDown);
            this.TextBox_oben.Leave += new System.EventHandler(this.TextBox_oben_Leave);
            // 
            // label_Welle_unten
            // 
            this.label_Welle_unten.AutoSize = true;
            this.label_Welle_unten.Location = new System.Drawing.Point(13, 92);
            this.label_Welle_unten.Name = "label_Welle_unten";
            this.label_Welle_unten.Size = new System.Drawing.Size(77, 13);
            this.label_Welle_unten.TabIndex = 3;
            this.label_Welle_unten.Text = "Welle";
            // 
            // TextBox_unten
            // 
            this.TextBox_unten.Location = new System.Drawing.Point(13, 108);
            this.TextBox_unten.Name = "TextBox_unten";
            this.TextBox_unten.Size = new System.Drawing.Size(100, 22);
            this.TextBox_unten.TabIndex = 4;
            this.TextBox_unten.TextChanged += new System.EventHandler(this.TextBox_unten_TextChanged);
            this.TextBox_unten.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TextBox_unten_KeyDown);
            this.TextBox_unten.Leave += new System.EventHandler(this.TextBox_unten_Leave);
            // 
            // label_Bohrung_oben
            // 
            this.label_Bohrung_oben.AutoSize = true;
            this.label_Bohrung_oben.Location = new System.Drawing.Point(145, 44);
            this.label_Bohrung_oben.Name = "label_Bohrung_oben";
            this.label_Bohrung_oben.Size = new System.Drawing.Size(55, 13);
            this.label_Bohrung_oben.TabIndex = 5;
            this.label_Bohrung_oben.Text = "Bohrung";
            // 
            // TextBox_Bohrung_oben
            // 
            this.TextBox_Bohrung_oben.Location = new System.Drawing.Point(146, 60);
            this.TextBox_Bohrung_oben.Name = "TextBox_Bohrung_oben";
            this.TextBox_Bohrung_oben.Size = new System.Drawing.Size(100, 22);
            this.TextBox_Bohrung_oben.TabIndex = 6;
            this.TextBox_Bohrung_oben.TextChanged += new System.EventHandler(this.TextBox_Bohrung_oben_TextChanged);
            // 
            // label_Bohrung_unten
            // 
            this.label_Bohrung_unten.AutoSize = true;
            this.label_Bohrung_unten.Location = new System.Drawing.Point(145, 92);
            this.label_Bohrung_unten.Name = "label_Bohrung_unten";
            this.label_Bohrung_unten.Size = new System.Drawing.Size(39, 13);
            this.label_Bohrung_unten.TabIndex = 7;
            this.label_Bohrung_unten.Text = "Bohrung";
            // 
            // TextBox_Bohrung_unten
            // 
            this.TextBox_Bohrung_unten.Location = new System.Drawing.Point(146, 108);
            this.TextBox_Bohrung_unten.Name = "TextBox_Bohrung_unten";
            this.TextBox_Bohrung_unten.Size = new System.Drawing.Size(100, 22);
            this.TextBox_Bohrung_unten.TabIndex = 8;
            this.TextBox_Bohrung_unten.TextChanged += new System.EventHandler(this.TextBox_Bohrung_unten_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 143);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Abbruch";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(112, 143);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmToleranzauswahl
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 174);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.TextBox_Bohrung_unten);
            this.Controls.Add(this.label_Bohrung_unten);
            this.Controls.Add(this.TextBox_Bohrung_oben);
            this.Controls.Add(this.label_Bohrung_oben);
            this.Controls.Add(this.TextBox_unten);
            this.Controls.Add(this.label_Welle_unten);
            this.Controls.Add(this.TextBox_oben);
            this.Controls.Add(this.label_Welle_oben);
            this.Controls.Add(this.combo_Passung);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToleranzauswahl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Toleranzauswahl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox combo_Passung;
        private System.Windows.Forms.Label label_Welle_oben;
        private System.Windows.Forms.TextBox TextBox_oben;
        private System.Windows.Forms.Label label_Welle_unten;
        private System.Windows.Forms.TextBox TextBox_unten;
        private System.Windows.Forms.Label label_Bohrung_oben;
        private System.Windows.Forms.TextBox TextBox_Bohrung_oben;
        private System.Windows.Forms.Label label_Bohrung_unten;
        private System.Windows.Forms.TextBox TextBox_Bohrung_unten;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}

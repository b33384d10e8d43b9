namespace ITBarcodeSketchedSymbol
{
    partial class frmBarcodeNeu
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarcodeNeu));
            this.btnOk = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnApply = new System.Windows.Forms.Button();
            this.plYear = new System.Windows.Forms.Label();
            this.titlePanel = new System.Windows.Forms.Panel();
            this.TitleLabel = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.miniIconLabel = new System.Windows.Forms.Label();
            this.linkUserGuide = new System.Windows.Forms.LinkLabel();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.midPanel = new System.Windows.Forms.Panel();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.cmbCodierung = new System.Windows.Forms.ComboBox();
            this.cmbFarbe = new System.Windows.Forms.GroupBox();
            this.numLinienbreite = new System.Windows.Forms.TextBox();
            this.plLinienbreite = new System.Windows.Forms.Label();
            this.plCodierung = new System.Windows.Forms.Label();
            this.txtHöhe = new System.Windows.Forms.TextBox();
            this.plHoehe = new System.Windows.Forms.Label();
            this.chMaster = new System.Windows.Forms.CheckBox();
            this.plCodierung1 = new System.Windows.Forms.Label();
            this.btnModeller = new System.Windows.Forms.Button();
            this.plmodeller = new System.Windows.Forms.Label();
            this.txtIdPunkt = new System.Windows.Forms.TextBox();
            this.chIdPunkt = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.midPanel.SuspendLayout();
            this.cmbFarbe.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnOk.Location = new System.Drawing.Point(236, 12);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(167, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "3D-Skizzensymbol erstellen";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnApply
            // 
            this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnApply.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnApply.Location = new System.Drawing.Point(410, 12);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(84, 23);
            this.btnApply.TabIndex = 10;
            this.btnApply.Text = "Einstellungen";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // plYear
            // 
            this.plYear.AutoSize = true;
            this.plYear.Location = new System.Drawing.Point(15, 367);
            this.plYear.Name = "plYear";
            this.plYear.Size = new System.Drawing.Size(250, 13);
            this.plYear.TabIndex = 11;
            this.plYear.Text = "© Sample Tools 2018 - https://sampletools.example";
            // 
            // titlePanel
            // 
            this.titlePanel.BackColor = System.Drawing.SystemColors.Control;
            this.titlePanel.Controls.Add(this.miniIconLabel);
            this.titlePanel.Controls.Add(this.btnMin);
            this.titlePanel.Controls.Add(this.btnClose);
            this.titlePanel.Controls.Add(this.TitleLabel);
            this.titlePanel.Controls.Add(this.linkUserGuide);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(0, 0);
            this.titlePanel.Name = "titlePanel";
            this.titlePanel.Size = new System.Drawing.Size(506, 69);
            this.titlePanel.TabIndex = 12;
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TitleLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
            this.TitleLabel.Location = new System.Drawing.Point(3, 9);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(441, 30);
            this.TitleLabel.TabIndex = 1;
            this.TitleLabel.Text = "2D-Barcode an Skizzensymbol im 3D-Modell anbringen";
            // 
            // btnMin
            // 
            this.btnMin.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnMin.BackColor = System.Drawing.SystemColors.Control;
            this.btnMin.FlatAppearance.BorderSize = 0;
            this.btnMin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMin.Location = new System.Drawing.Point(452, 3);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(24, 24);
            this.btnMin.TabIndex = 0;
            this.btnMin.Text = "_";
            this.btnMin.UseVisualStyleBackColor = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(479, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(24, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // miniIconLabel
            // 
            this.miniIconLabel.AutoSize = true;
            this.miniIconLabel.Location = new System.Drawing.Point(13, 43);
            this.miniIconLabel.Name = "miniIconLabel";
            this.miniIconLabel.Size = new System.Drawing.Size(104, 13);
            this.miniIconLabel.TabIndex = 2;
            this.miniIconLabel.Text = "Barcode-Parameter";
            // 
            // linkUserGuide
            // 
            this.linkUserGuide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.linkUserGuide.AutoSize = true;
            this.linkUserGuide.Location = new System.Drawing.Point(368, 43);
            this.linkUserGuide.Name = "linkUserGuide";
            this.linkUserGuide.Size = new System.Drawing.Size(126, 13);
            this.linkUserGuide.TabIndex = 3;
            this.linkUserGuide.TabStop = true;
            this.linkUserGuide.Text = "https://userguide.example/ITSketchedSymbols/";
            // 
            // bottomPanel
            // 
            this.bottomPanel.BackColor = System.Drawing.SystemColors.Control;
            this.bottomPanel.Controls.Add(this.btnHelp);
            this.bottomPanel.Controls.Add(this.btnOk);
            this.bottomPanel.Controls.Add(this.btnApply);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 337);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(506, 47);
            this.bottomPanel.TabIndex = 13;
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnHelp.Image = ITBarcodeSketchedSymbol.Properties.Resources.Help;
            this.btnHelp.Location = new System.Drawing.Point(206, 11);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(24, 24);
            this.btnHelp.TabIndex = 50;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // midPanel
            // 
            this.midPanel.BackColor = System.Drawing.Color.Transparent;
            this.midPanel.Controls.Add(this.txtContent);
            this.midPanel.Controls.Add(this.cmbCodierung);
            this.midPanel.Controls.Add(this.cmbFarbe);
            this.midPanel.Controls.Add(this.chMaster);
            this.midPanel.Controls.Add(this.plCodierung1);
            this.midPanel.Controls.Add(this.btnModeller);
            this.midPanel.Controls.Add(this.plmodeller);
            this.midPanel.Controls.Add(this.txtIdPunkt);
            this.midPanel.Controls.Add(this.chIdPunkt);
            this.midPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.midPanel.Location = new System.Drawing.Point(0, 69);
            this.midPanel.Name = "midPanel";
            this.midPanel.Size = new System.Drawing.Size(506, 268);
            this.midPanel.TabIndex = 14;
            // 
            // txtContent
            // 
            this.txtContent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtContent.Location = new System.Drawing.Point(16, 128);
            this.txtContent.Name = "txtContent";
            this.txtContent.Size = new System.Drawing.Size(460, 22);
            this.txtContent.TabIndex = 15;
            // 
            // cmbCodierung
            // 
            this.cmbCodierung.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbCodierung.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCodierung.FormattingEnabled = true;
            this.cmbCodierung.Items.AddRange(new object[] {
            "Aztec",
            "Code 11",
            "Code 128",
            "Code 39",
            "Code 93",
            "PDF417",
            "Datamatrix",
            "EAN13",
            "EAN8",
            "EAN128 (UCC128)",
            "GS1 128",
            "Interleaved 2 of 5",
            "ITF14",
            "MSI_Plessey",
            "QR Code",
            "Standard 2 of 5",
            "UPC-A",
            "UPC-E",
            "Codabar",
            "Code 128A",
            "Code 128B",
            "Code 128C",
            "2 of 5 Matrix",
            "Plessey",
            "Code 2 of 5",
            "Code 32",
            "Telepen"});
            this.cmbCodierung.Location = new System.Drawing.Point(16, 206);
            this.cmbCodierung.Name = "cmbCodierung";
            this.cmbCodierung.Size = new System.Drawing.Size(259, 21);
            this.cmbCodierung.TabIndex = 18;
            // 
            // cmbFarbe
            // 
            this.cmbFarbe.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cmbFarbe.Controls.Add(this.numLinienbreite);
            this.cmbFarbe.Controls.Add(this.plLinienbreite);
            this.cmbFarbe.Controls.Add(this.plCodierung);
            this.cmbFarbe.Controls.Add(this.txtHöhe);
            this.cmbFarbe.Controls.Add(this.plHoehe);
            this.cmbFarbe.Location = new System.Drawing.Point(333, 166);
            this.cmbFarbe.Name = "cmbFarbe";
            this.cmbFarbe.Size = new System.Drawing.Size(131, 83);
            this.cmbFarbe.TabIndex = 19;
            this.cmbFarbe.TabStop = false;
            this.cmbFarbe.Text = "Größe";
            // 
            // numLinienbreite
            // 
            this.numLinienbreite.Location = new System.Drawing.Point(9, 42);
            this.numLinienbreite.Name = "numLinienbreite";
            this.numLinienbreite.Size = new System.Drawing.Size(35, 22);
            this.numLinienbreite.TabIndex = 2;
            // 
            // plLinienbreite
            // 
            this.plLinienbreite.AutoSize = true;
            this.plLinienbreite.Location = new System.Drawing.Point(6, 22);
            this.plLinienbreite.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plLinienbreite.Name = "plLinienbreite";
            this.plLinienbreite.Size = new System.Drawing.Size(36, 13);
            this.plLinienbreite.TabIndex = 0;
            this.plLinienbreite.Text = "Breite";
            // 
            // plCodierung
            // 
            this.plCodierung.AutoSize = true;
            this.plCodierung.Location = new System.Drawing.Point(75, 22);
            this.plCodierung.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.plCodierung.Name = "plCodierung";
            this.plCodierung.Size = new System.Drawing.Size(35, 13);
            this.plCodierung.TabIndex = 1;
            this.plCodierung.Text = "Höhe";
            // 
            // txtHöhe
            // 
            this.txtHöhe.Location = new System.Drawing.Point(78, 42);
            this.txtHöhe.Name = "txtHöhe";
            this.txtHöhe.Size = new System.Drawing.Size(35, 22);
            this.txtHöhe.TabIndex = 4;
            // 
            // plHoehe
            // 
            this.plHoehe.AutoSize = true;
            this.plHoehe.Location = new System.Drawing.Point(55, 45);
            this.plHoehe.Name = "plHoehe";
            this.plHoehe.Size = new System.Drawing.Size(12, 13);
            this.plHoehe.TabIndex = 3;
            this.plHoehe.Text = "x";
            // 
            // chMaster
            // 
            this.chMaster.AutoSize = true;
            this.chMaster.Location = new System.Drawing.Point(16, 19);
            this.chMaster.Name = "chMaster";
            this.chMaster.Size = new System.Drawing.Size(113, 17);
            this.chMaster.TabIndex = 11;
            this.chMaster.Text = "Barcode übernehmen";
            this.chMaster.UseVisualStyleBackColor = true;
            this.chMaster.CheckedChanged += new System.EventHandler(this.chMaster_CheckedChanged);
            // 
            // plmodeller
            // 
            this.plmodeller.AutoSize = true;
            this.plmodeller.Location = new System.Drawing.Point(13, 109);
            this.plmodeller.Margin = new System.Windows.Forms.Padding(3);
            this.plmodeller.Name = "plmodeller";
            this.plmodeller.Size = new System.Drawing.Size(117, 13);
            this.plmodeller.TabIndex = 14;
            this.plmodeller.Text = "Barcode Wert/Formel:";
            // 
            // plCodierung1
            // 
            this.plCodierung1.AutoSize = true;
            this.plCodierung1.Location = new System.Drawing.Point(13, 187);
            this.plCodierung1.Margin = new System.Windows.Forms.Padding(3);
            this.plCodierung1.Name = "plCodierung1";
            this.plCodierung1.Size = new System.Drawing.Size(64, 13);
            this.plCodierung1.TabIndex = 17;
            this.plCodierung1.Text = "Codierung:";
            // 
            // btnModeller
            // 
            this.btnModeller.Enabled = false;
            this.btnModeller.Location = new System.Drawing.Point(16, 70);
            this.btnModeller.Name = "btnModeller";
            this.btnModeller.Size = new System.Drawing.Size(83, 23);
            this.btnModeller.TabIndex = 13;
            this.btnModeller.Text = "anpassen";
            this.btnModeller.UseVisualStyleBackColor = true;
            this.btnModeller.Click += new System.EventHandler(this.btnModeller_Click);
            // 
            // txtIdPunkt
            // 
            this.txtIdPunkt.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtIdPunkt.Enabled = false;
            this.txtIdPunkt.Location = new System.Drawing.Point(16, 42);
            this.txtIdPunkt.Name = "txtIdPunkt";
            this.txtIdPunkt.Size = new System.Drawing.Size(460, 22);
            this.txtIdPunkt.TabIndex = 12;
            // 
            // chIdPunkt
            // 
            this.chIdPunkt.AutoSize = true;
            this.chIdPunkt.Location = new System.Drawing.Point(16, 156);
            this.chIdPunkt.Name = "chIdPunkt";
            this.chIdPunkt.Size = new System.Drawing.Size(145, 17);
            this.chIdPunkt.TabIndex = 16;
            this.chIdPunkt.Text = "Ankerpunkt ID vorgeben";
            this.chIdPunkt.UseVisualStyleBackColor = true;
            // 
            // frmBarcodeNeu
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnApply;
            this.ClientSize = new System.Drawing.Size(506, 384);
            this.Controls.Add(this.midPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.titlePanel);
            this.Controls.Add(this.plYear);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(95)))), ((int)(((byte)(94)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 384);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(506, 384);
            this.Name = "frmBarcodeNeu";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "frmBarcodeNeu";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.Form1_HelpButtonClicked);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.Form1_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.midPanel.ResumeLayout(false);
            this.midPanel.PerformLayout();
            this.cmbFarbe.ResumeLayout(false);
            this.cmbFarbe.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Label plYear;
        private System.Windows.Forms.Panel titlePanel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label miniIconLabel;
        private System.Windows.Forms.LinkLabel linkUserGuide;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel midPanel;
        private System.Windows.Forms.TextBox numLinienbreite;
        private System.Windows.Forms.ComboBox cmbCodierung;
        private System.Windows.Forms.GroupBox cmbFarbe;
        private System.Windows.Forms.Label plLinienbreite;
        private System.Windows.Forms.Label plCodierung;
        private System.Windows.Forms.Label plHoehe;
        private System.Windows.Forms.TextBox txtHöhe;
        private System.Windows.Forms.Button btnMin;
        private System.Windows.Forms.TextBox txtContent;
        private System.Windows.Forms.Label plmodeller;
        private System.Windows.Forms.CheckBox chMaster;
        private System.Windows.Forms.TextBox txtIdPunkt;
        private System.Windows.Forms.Label plCodierung1;
        private System.Windows.Forms.Button btnModeller;
        private System.Windows.Forms.CheckBox chIdPunkt;
        private System.Windows.Forms.Button btnHelp;
    }
}

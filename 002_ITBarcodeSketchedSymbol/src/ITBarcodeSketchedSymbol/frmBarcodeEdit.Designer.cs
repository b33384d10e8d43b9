namespace ITBarcodeSketchedSymbol
{
  partial class frmBarcodeEdit
  {
    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.pnTitle = new System.Windows.Forms.Panel();
      this.lbTitle = new System.Windows.Forms.Label();
      this.btMinimize = new System.Windows.Forms.Button();
      this.btClose = new System.Windows.Forms.Button();
      this.llHomepage = new System.Windows.Forms.LinkLabel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.label7 = new System.Windows.Forms.Label();
      this.btTransferBarcodeToDrawing = new System.Windows.Forms.Button();
      this.chkUseVariables = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.tbBarcodeText = new System.Windows.Forms.TextBox();
      this.btCreate = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.txtBarcodeName = new System.Windows.Forms.TextBox();
      this.label6 = new System.Windows.Forms.Label();
      this.cbBarcodetype = new System.Windows.Forms.ComboBox();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtBarcodeLength = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.txtHeight = new System.Windows.Forms.TextBox();
      this.chkShowText = new System.Windows.Forms.CheckBox();
      this.panel2 = new System.Windows.Forms.Panel();
      this.btmHelp = new System.Windows.Forms.Button();
      this.btSave = new System.Windows.Forms.Button();
      this.btExit = new System.Windows.Forms.Button();
      this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
      this.pnTitle.SuspendLayout();
      this.panel1.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnTitle
      // 
      this.pnTitle.BackColor = System.Drawing.SystemColors.Control;
      this.pnTitle.Controls.Add(this.lbTitle);
      this.pnTitle.Controls.Add(this.btMinimize);
      this.pnTitle.Controls.Add(this.btClose);
      this.pnTitle.Controls.Add(this.llHomepage);
      this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnTitle.Location = new System.Drawing.Point(0, 0);
      this.pnTitle.Name = "pnTitle";
      this.pnTitle.Size = new System.Drawing.Size(400, 58);
      this.pnTitle.TabIndex = 0;
      // 
      // lbTitle
      // 
      this.lbTitle.AutoSize = true;
      this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
      this.lbTitle.Location = new System.Drawing.Point(3, 6);
      this.lbTitle.Name = "lbTitle";
      this.lbTitle.Size = new System.Drawing.Size(190, 25);
      this.lbTitle.TabIndex = 0;
      this.lbTitle.Text = "Barcode bearbeiten";
      // 
      // btMinimize
      // 
      this.btMinimize.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btMinimize.FlatAppearance.BorderSize = 0;
      this.btMinimize.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btMinimize.Location = new System.Drawing.Point(346, 3);
      this.btMinimize.Name = "btMinimize";
      this.btMinimize.Size = new System.Drawing.Size(24, 24);
      this.btMinimize.TabIndex = 1;
      this.btMinimize.Text = "_";
      // 
      // btClose
      // 
      this.btClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btClose.FlatAppearance.BorderSize = 0;
      this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.btClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btClose.Location = new System.Drawing.Point(373, 3);
      this.btClose.Name = "btClose";
      this.btClose.Size = new System.Drawing.Size(24, 24);
      this.btClose.TabIndex = 2;
      this.btClose.Text = "X";
      // 
      // llHomepage
      // 
      this.llHomepage.AutoSize = true;
      this.llHomepage.Location = new System.Drawing.Point(5, 38);
      this.llHomepage.Name = "llHomepage";
      this.llHomepage.Size = new System.Drawing.Size(130, 13);
      this.llHomepage.TabIndex = 3;
      this.llHomepage.TabStop = true;
      this.llHomepage.Text = "www.company.example";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.label7);
      this.panel1.Controls.Add(this.btTransferBarcodeToDrawing);
      this.panel1.Controls.Add(this.chkUseVariables);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.tbBarcodeText);
      this.panel1.Controls.Add(this.btCreate);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.txtBarcodeName);
      this.panel1.Controls.Add(this.label6);
      this.panel1.Controls.Add(this.cbBarcodetype);
      this.panel1.Controls.Add(this.groupBox1);
      this.panel1.Controls.Add(this.chkShowText);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 58);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(400, 262);
      this.panel1.TabIndex = 1;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.Location = new System.Drawing.Point(13, 16);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(140, 13);
      this.label7.TabIndex = 0;
      this.label7.Text = "Skizziertes Symbol wählen:";
      // 
      // btTransferBarcodeToDrawing
      // 
      this.btTransferBarcodeToDrawing.Location = new System.Drawing.Point(170, 10);
      this.btTransferBarcodeToDrawing.Name = "btTransferBarcodeToDrawing";
      this.btTransferBarcodeToDrawing.Size = new System.Drawing.Size(120, 24);
      this.btTransferBarcodeToDrawing.TabIndex = 1;
      this.btTransferBarcodeToDrawing.Text = "Symbol wählen";
      this.btTransferBarcodeToDrawing.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btTransferBarcodeToDrawing.UseVisualStyleBackColor = true;
      this.btTransferBarcodeToDrawing.Click += new System.EventHandler(this.btTransferBarcodeToDrawing_Click);
      // 
      // chkUseVariables
      // 
      this.chkUseVariables.AutoSize = true;
      this.chkUseVariables.Location = new System.Drawing.Point(16, 44);
      this.chkUseVariables.Name = "chkUseVariables";
      this.chkUseVariables.Size = new System.Drawing.Size(130, 17);
      this.chkUseVariables.TabIndex = 2;
      this.chkUseVariables.Text = "Variablen verwenden";
      this.chkUseVariables.UseVisualStyleBackColor = true;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(13, 68);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(70, 13);
      this.label1.TabIndex = 3;
      this.label1.Text = "Barcodetext:";
      // 
      // tbBarcodeText
      // 
      this.tbBarcodeText.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.tbBarcodeText.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tbBarcodeText.ForeColor = System.Drawing.SystemColors.GrayText;
      this.tbBarcodeText.Location = new System.Drawing.Point(16, 86);
      this.tbBarcodeText.Name = "tbBarcodeText";
      this.tbBarcodeText.Size = new System.Drawing.Size(280, 20);
      this.tbBarcodeText.TabIndex = 4;
      this.tbBarcodeText.Text = "Barcodetext eingeben";
      this.tbBarcodeText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tbBarcodeText_MouseDown);
      // 
      // btCreate
      // 
      this.btCreate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btCreate.Location = new System.Drawing.Point(304, 84);
      this.btCreate.Name = "btCreate";
      this.btCreate.Size = new System.Drawing.Size(80, 24);
      this.btCreate.TabIndex = 5;
      this.btCreate.Text = "auflösen";
      this.btCreate.UseVisualStyleBackColor = true;
      this.btCreate.Click += new System.EventHandler(this.BtnBarcodeName_Click);
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(13, 114);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(80, 13);
      this.label2.TabIndex = 6;
      this.label2.Text = "Barcode-Inhalt:";
      // 
      // txtBarcodeName
      // 
      this.txtBarcodeName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.txtBarcodeName.Location = new System.Drawing.Point(16, 132);
      this.txtBarcodeName.Name = "txtBarcodeName";
      this.txtBarcodeName.Size = new System.Drawing.Size(368, 20);
      this.txtBarcodeName.TabIndex = 7;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.Location = new System.Drawing.Point(13, 164);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(60, 13);
      this.label6.TabIndex = 8;
      this.label6.Text = "Codierung:";
      // 
      // cbBarcodetype
      // 
      this.cbBarcodetype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbBarcodetype.FormattingEnabled = true;
      this.cbBarcodetype.Items.AddRange(new object[] {
        "UPC-A",
        "UPC-E",
        "UPC 2 Digit Ext.",
        "UPC 5 Digit Ext.",
        "EAN-13",
        "JAN-13",
        "EAN-8",
        "ITF-14",
        "Codabar",
        "PostNet",
        "Bookland/ISBN",
        "Code11",
        "Code39",
        "Code39 Extended",
        "Code39 Mod 43",
        "CODE93",
        "LOGMARS",
        "MSI",
        "Interleaved 2 of 5",
        "Standard 2 of 5",
        "Code128",
        "Code128-A",
        "Code128-B",
        "Code128-C",
        "Telepen",
        "FIM",
        "Pharmacode"});
      this.cbBarcodetype.Location = new System.Drawing.Point(16, 182);
      this.cbBarcodetype.Name = "cbBarcodetype";
      this.cbBarcodetype.Size = new System.Drawing.Size(200, 21);
      this.cbBarcodetype.TabIndex = 9;
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.txtBarcodeLength);
      this.groupBox1.Controls.Add(this.label4);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.txtHeight);
      this.groupBox1.Location = new System.Drawing.Point(253, 158);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(131, 70);
      this.groupBox1.TabIndex = 10;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Größe";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(6, 20);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(37, 13);
      this.label3.TabIndex = 0;
      this.label3.Text = "Länge";
      // 
      // txtBarcodeLength
      // 
      this.txtBarcodeLength.Location = new System.Drawing.Point(9, 38);
      this.txtBarcodeLength.Name = "txtBarcodeLength";
      this.txtBarcodeLength.Size = new System.Drawing.Size(40, 20);
      this.txtBarcodeLength.TabIndex = 1;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(57, 41);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(12, 13);
      this.label4.TabIndex = 2;
      this.label4.Text = "x";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(75, 20);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(33, 13);
      this.label5.TabIndex = 3;
      this.label5.Text = "Höhe";
      // 
      // txtHeight
      // 
      this.txtHeight.Location = new System.Drawing.Point(78, 38);
      this.txtHeight.Name = "txtHeight";
      this.txtHeight.Size = new System.Drawing.Size(40, 20);
      this.txtHeight.TabIndex = 4;
      // 
      // chkShowText
      // 
      this.chkShowText.AutoSize = true;
      this.chkShowText.Location = new System.Drawing.Point(16, 214);
      this.chkShowText.Name = "chkShowText";
      this.chkShowText.Size = new System.Drawing.Size(110, 17);
      this.chkShowText.TabIndex = 11;
      this.chkShowText.Text = "Klartext anzeigen";
      this.chkShowText.UseVisualStyleBackColor = true;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.btmHelp);
      this.panel2.Controls.Add(this.btSave);
      this.panel2.Controls.Add(this.btExit);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel2.Location = new System.Drawing.Point(0, 320);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(400, 44);
      this.panel2.TabIndex = 2;
      // 
      // btmHelp
      // 
      this.btmHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btmHelp.Image = ITBarcodeSketchedSymbol.Properties.Resources.Help;
      this.btmHelp.Location = new System.Drawing.Point(176, 10);
      this.btmHelp.Name = "btmHelp";
      this.btmHelp.Size = new System.Drawing.Size(24, 24);
      this.btmHelp.TabIndex = 0;
      this.btmHelp.UseVisualStyleBackColor = true;
      this.btmHelp.Click += new System.EventHandler(this.btmHelp_Click);
      // 
      // btSave
      // 
      this.btSave.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btSave.Enabled = false;
      this.btSave.Location = new System.Drawing.Point(206, 10);
      this.btSave.Name = "btSave";
      this.btSave.Size = new System.Drawing.Size(90, 24);
      this.btSave.TabIndex = 1;
      this.btSave.Text = "Speichern";
      this.btSave.UseVisualStyleBackColor = true;
      this.btSave.Click += new System.EventHandler(this.Barcode_erzeugen_Click);
      // 
      // btExit
      // 
      this.btExit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btExit.Location = new System.Drawing.Point(302, 10);
      this.btExit.Name = "btExit";
      this.btExit.Size = new System.Drawing.Size(90, 24);
      this.btExit.TabIndex = 2;
      this.btExit.Text = "Schließen";
      this.btExit.UseVisualStyleBackColor = true;
      this.btExit.Click += new System.EventHandler(this.btExit_Click);
      // 
      // errorProvider
      // 
      this.errorProvider.ContainerControl = this;
      // 
      // frmBarcodeEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.CancelButton = this.btExit;
      this.ClientSize = new System.Drawing.Size(400, 364);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.pnTitle);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmBarcodeEdit";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Barcode bearbeiten";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmBarcodeEdit_HelpButtonClicked);
      this.Load += new System.EventHandler(this.frmBarcodeEdit_Load);
      this.Shown += new System.EventHandler(this.frmBarcodeEdit_Shown);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmBarcodeEdit_HelpRequested);
      this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmBarcodeEdit_Paint);
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
      this.pnTitle.ResumeLayout(false);
      this.pnTitle.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}

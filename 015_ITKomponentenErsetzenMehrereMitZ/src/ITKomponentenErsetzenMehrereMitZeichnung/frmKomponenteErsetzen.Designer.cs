namespace ITKomponentenErsetzenMehrereMitZeichnung
{
    partial class frmKomponenteErsetzen
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblReferenz = new System.Windows.Forms.Label();
            this.tb_twVergl = new System.Windows.Forms.TextBox();
            this.txtTw = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.cbAlleErsetzen = new System.Windows.Forms.CheckBox();
            this.cbPrivoteINfo = new System.Windows.Forms.CheckBox();
            this.lblRegelung = new System.Windows.Forms.Label();
            this.cMS_Pwert = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cMSen_kopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.colPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btn_Bauen = new System.Windows.Forms.Button();
            this.btn_ErsetzteDateienLoeschen = new System.Windows.Forms.Button();
            this.btn_SperreStellenSpeichern = new System.Windows.Forms.Button();
            this.cbFrage = new System.Windows.Forms.CheckBox();
            this.cb_Markieren = new System.Windows.Forms.CheckBox();
            this.rdb_Sicht = new System.Windows.Forms.RadioButton();
            this.rdb_Visib = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.cb_NurKopieren = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btQuitt = new System.Windows.Forms.Button();
            this.dgvKomp = new AdvancedDataGridView.TreeGridView();
            this.txtHinweis = new System.Windows.Forms.TextBox();
            this.cb_Auswahl = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUntertitel = new System.Windows.Forms.Label();
            this.btn_Min = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pnlDataGridViewTitel = new System.Windows.Forms.Panel();
            this.btn_Config = new System.Windows.Forms.Button();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cMS_Pwert.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKomp)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlDataGridViewTitel.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblReferenz
            // 
            this.lblReferenz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReferenz.AutoSize = true;
            this.lblReferenz.Location = new System.Drawing.Point(581, 7);
            this.lblReferenz.Name = "lblReferenz";
            this.lblReferenz.Size = new System.Drawing.Size(58, 13);
            this.lblReferenz.TabIndex = 2;
            this.lblReferenz.Text = "Referenz:";
            this.lblReferenz.Visible = false;
            // 
            // tb_twVergl
            // 
            this.tb_twVergl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_twVergl.Location = new System.Drawing.Point(578, 19);
            this.tb_twVergl.Name = "tb_twVergl";
            this.tb_twVergl.ReadOnly = true;
            this.tb_twVergl.Size = new System.Drawing.Size(130, 22);
            this.tb_twVergl.TabIndex = 3;
            this.tb_twVergl.Visible = false;
            // 
            // txtTw
            // 
            this.txtTw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTw.Location = new System.Drawing.Point(670, 19);
            this.txtTw.Name = "txtTw";
            this.txtTw.Size = new System.Drawing.Size(130, 22);
            this.txtTw.TabIndex = 7;
            this.txtTw.Visible = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(640, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(49, 13);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "lblTitle";
            this.lblTitle.Visible = false;
            // 
            // cbAlleErsetzen
            // 
            this.cbAlleErsetzen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbAlleErsetzen.AutoSize = true;
            this.cbAlleErsetzen.Location = new System.Drawing.Point(581, 38);
            this.cbAlleErsetzen.Name = "cbAlleErsetzen";
            this.cbAlleErsetzen.Size = new System.Drawing.Size(138, 17);
            this.cbAlleErsetzen.TabIndex = 9;
            this.cbAlleErsetzen.Text = "bestätigt alle Dialoge";
            this.cbAlleErsetzen.UseVisualStyleBackColor = true;
            this.cbAlleErsetzen.Visible = false;
            this.cbAlleErsetzen.CheckedChanged += new System.EventHandler(this.cbAlleErsetzen_CheckedChanged);
            // 
            // cbPrivoteINfo
            // 
            this.cbPrivoteINfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbPrivoteINfo.AutoSize = true;
            this.cbPrivoteINfo.Location = new System.Drawing.Point(670, 38);
            this.cbPrivoteINfo.Name = "cbPrivoteINfo";
            this.cbPrivoteINfo.Size = new System.Drawing.Size(132, 17);
            this.cbPrivoteINfo.TabIndex = 10;
            this.cbPrivoteINfo.Text = "Änderungsinfo einfügen";
            this.cbPrivoteINfo.UseVisualStyleBackColor = true;
            this.cbPrivoteINfo.Visible = false;
            this.cbPrivoteINfo.CheckedChanged += new System.EventHandler(this.cbPrivoteINfo_CheckedChanged);
            // 
            // lblRegelung
            // 
            this.lblRegelung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegelung.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRegelung.Location = new System.Drawing.Point(686, 16);
            this.lblRegelung.Name = "lblRegelung";
            this.lblRegelung.Size = new System.Drawing.Size(281, 14);
            this.lblRegelung.TabIndex = 75;
            this.lblRegelung.Text = "lblRegelung";
            this.lblRegelung.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblRegelung.Visible = false;
            // 
            // cMS_Pwert
            // 
            this.cMS_Pwert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cMSen_kopieren,
            this.colPaste});
            this.cMS_Pwert.Name = "cMS_Pwert";
            this.cMS_Pwert.Size = new System.Drawing.Size(166, 48);
            this.cMS_Pwert.Opening += new System.ComponentModel.CancelEventHandler(this.cMS_Pwert_Opening);
            // 
            // cMSen_kopieren
            // 
            this.cMSen_kopieren.Name = "cMSen_kopieren";
            this.cMSen_kopieren.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.cMSen_kopieren.Size = new System.Drawing.Size(165, 22);
            this.cMSen_kopieren.Text = "Zellenwert kopieren";
            this.cMSen_kopieren.Click += new System.EventHandler(this.cMSen_kopieren_Click);
            // 
            // colPaste
            // 
            this.colPaste.Name = "colPaste";
            this.colPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.colPaste.Size = new System.Drawing.Size(165, 22);
            this.colPaste.Text = "Zellenwert einfügen";
            this.colPaste.Click += new System.EventHandler(this.colPaste_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(259, 16);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(162, 13);
            this.lblStatus.TabIndex = 76;
            this.lblStatus.Text = "lblStatus";
            // 
            // btn_Bauen
            // 
            this.btn_Bauen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Bauen.Location = new System.Drawing.Point(872, 51);
            this.btn_Bauen.Name = "btn_Bauen";
            this.btn_Bauen.Size = new System.Drawing.Size(95, 23);
            this.btn_Bauen.TabIndex = 78;
            this.btn_Bauen.Text = "btn_Bauen";
            this.btn_Bauen.UseVisualStyleBackColor = true;
            this.btn_Bauen.Click += new System.EventHandler(this.btn_Bauen_Click);
            // 
            // btn_ErsetzteDateienLoeschen
            // 
            this.btn_ErsetzteDateienLoeschen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ErsetzteDateienLoeschen.Location = new System.Drawing.Point(771, 51);
            this.btn_ErsetzteDateienLoeschen.Name = "btn_ErsetzteDateienLoeschen";
            this.btn_ErsetzteDateienLoeschen.Size = new System.Drawing.Size(95, 23);
            this.btn_ErsetzteDateienLoeschen.TabIndex = 78;
            this.btn_ErsetzteDateienLoeschen.Text = "OK";
            this.btn_ErsetzteDateienLoeschen.UseVisualStyleBackColor = true;
            this.btn_ErsetzteDateienLoeschen.Click += new System.EventHandler(this.btn_ErsetzteDateienLoeschen_Click);
            // 
            // btn_SperreStellenSpeichern
            // 
            this.btn_SperreStellenSpeichern.Location = new System.Drawing.Point(127, 11);
            this.btn_SperreStellenSpeichern.Name = "btn_SperreStellenSpeichern";
            this.btn_SperreStellenSpeichern.Size = new System.Drawing.Size(113, 23);
            this.btn_SperreStellenSpeichern.TabIndex = 78;
            this.btn_SperreStellenSpeichern.Text = "Regeln ";
            this.toolTip1.SetToolTip(this.btn_SperreStellenSpeichern, "btn_SperreStellenSpeichern");
            this.btn_SperreStellenSpeichern.UseVisualStyleBackColor = true;
            this.btn_SperreStellenSpeichern.Click += new System.EventHandler(this.btn_SperreStellenSpeichern_Click);
            // 
            // cbFrage
            // 
            this.cbFrage.AutoSize = true;
            this.cbFrage.Location = new System.Drawing.Point(12, 8);
            this.cbFrage.Name = "cbFrage";
            this.cbFrage.Size = new System.Drawing.Size(274, 17);
            this.cbFrage.TabIndex = 79;
            this.cbFrage.Text = "Komplette Hierarchie oder nur die vorhandene Auswahl";
            this.cbFrage.UseVisualStyleBackColor = true;
            // 
            // cb_Markieren
            // 
            this.cb_Markieren.AutoSize = true;
            this.cb_Markieren.Location = new System.Drawing.Point(12, 31);
            this.cb_Markieren.Name = "cb_Markieren";
            this.cb_Markieren.Size = new System.Drawing.Size(278, 17);
            this.cb_Markieren.TabIndex = 80;
            this.cb_Markieren.Text = "Ersetzte Dokumente in der Baugruppe markieren.";
            this.cb_Markieren.UseVisualStyleBackColor = true;
            this.cb_Markieren.CheckedChanged += new System.EventHandler(this.cb_Markieren_CheckedChanged);
            // 
            // rdb_Sicht
            // 
            this.rdb_Sicht.AutoSize = true;
            this.rdb_Sicht.Checked = true;
            this.rdb_Sicht.Location = new System.Drawing.Point(0, 0);
            this.rdb_Sicht.Name = "rdb_Sicht";
            this.rdb_Sicht.Size = new System.Drawing.Size(107, 17);
            this.rdb_Sicht.TabIndex = 81;
            this.rdb_Sicht.TabStop = true;
            this.rdb_Sicht.Text = "rdb_Sicht";
            this.rdb_Sicht.UseVisualStyleBackColor = true;
            // 
            // rdb_Visib
            // 
            this.rdb_Visib.AutoSize = true;
            this.rdb_Visib.Location = new System.Drawing.Point(108, 0);
            this.rdb_Visib.Name = "rdb_Visib";
            this.rdb_Visib.Size = new System.Drawing.Size(88, 17);
            this.rdb_Visib.TabIndex = 82;
            this.rdb_Visib.TabStop = true;
            this.rdb_Visib.Text = "rdb_Visib";
            this.rdb_Visib.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // cb_NurKopieren
            // 
            this.cb_NurKopieren.AutoSize = true;
            this.cb_NurKopieren.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.cb_NurKopieren.Location = new System.Drawing.Point(320, 8);
            this.cb_NurKopieren.Name = "cb_NurKopieren";
            this.cb_NurKopieren.Size = new System.Drawing.Size(293, 30);
            this.cb_NurKopieren.TabIndex = 85;
            this.cb_NurKopieren.Text = "cb_NurKopieren";
            this.cb_NurKopieren.UseVisualStyleBackColor = true;
            // 
            // btQuitt
            // 
            this.btQuitt.Image = global::ITKomponentenErsetzenMehrereMitZeichnung.Properties.Resources.ICO_Regeln;
            this.btQuitt.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btQuitt.Location = new System.Drawing.Point(8, 11);
            this.btQuitt.Name = "btQuitt";
            this.btQuitt.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.btQuitt.Size = new System.Drawing.Size(113, 23);
            this.btQuitt.TabIndex = 77;
            this.btQuitt.Text = "btQuitt";
            this.btQuitt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolTip1.SetToolTip(this.btQuitt, "btQuitt");
            this.btQuitt.UseVisualStyleBackColor = true;
            this.btQuitt.Click += new System.EventHandler(this.btQuitt_Click);
            // 
            // dgvKomp
            // 
            this.dgvKomp.AllowUserToAddRows = false;
            this.dgvKomp.AllowUserToDeleteRows = false;
            this.dgvKomp.AllowUserToResizeRows = false;
            this.dgvKomp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKomp.BackgroundColor = System.Drawing.Color.White;
            this.dgvKomp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvKomp.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystrokeOrF2;
            this.dgvKomp.ImageList = null;
            this.dgvKomp.Location = new System.Drawing.Point(3, 41);
            this.dgvKomp.Name = "dgvKomp";
            this.dgvKomp.RowHeadersVisible = false;
            this.dgvKomp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvKomp.Size = new System.Drawing.Size(973, 390);
            this.dgvKomp.TabIndex = 4;
            this.dgvKomp.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvKomp_CellBeginEdit);
            this.dgvKomp.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKomp_CellEndEdit);
            this.dgvKomp.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvKomp_CellValueValidating);
            this.dgvKomp.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKomp_CellValueChanged);
            this.dgvKomp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvKomp_KeyDown);
            // 
            // txtHinweis
            // 
            this.txtHinweis.Location = new System.Drawing.Point(656, 11);
            this.txtHinweis.Multiline = true;
            this.txtHinweis.Name = "txtHinweis";
            this.txtHinweis.Size = new System.Drawing.Size(178, 40);
            this.txtHinweis.TabIndex = 86;
            this.txtHinweis.Text = "Mit verpackten \r\nOriginalbaugruppen kopieren";
            this.txtHinweis.Visible = false;
            // 
            // cb_Auswahl
            // 
            this.cb_Auswahl.Appearance = System.Windows.Forms.Appearance.Button;
            this.cb_Auswahl.BackColor = System.Drawing.Color.Gainsboro;
            this.cb_Auswahl.Checked = true;
            this.cb_Auswahl.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_Auswahl.FlatAppearance.CheckedBackColor = System.Drawing.Color.LightSteelBlue;
            this.cb_Auswahl.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.cb_Auswahl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_Auswahl.Location = new System.Drawing.Point(320, 51);
            this.cb_Auswahl.Name = "cb_Auswahl";
            this.cb_Auswahl.Size = new System.Drawing.Size(354, 23);
            this.cb_Auswahl.TabIndex = 87;
            this.cb_Auswahl.Text = "NC-Code einer Änderung unterw.";
            this.cb_Auswahl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Auswahl.UseVisualStyleBackColor = false;
            this.cb_Auswahl.CheckedChanged += new System.EventHandler(this.cb_Auswahl_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel1.Controls.Add(this.lblUntertitel);
            this.panel1.Controls.Add(this.tb_twVergl);
            this.panel1.Controls.Add(this.lblReferenz);
            this.panel1.Controls.Add(this.btn_Min);
            this.panel1.Controls.Add(this.txtTw);
            this.panel1.Controls.Add(this.btn_Close);
            this.panel1.Controls.Add(this.lblVersion);
            this.panel1.Controls.Add(this.lblTitle);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.cbPrivoteINfo);
            this.panel1.Controls.Add(this.cbAlleErsetzen);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(979, 69);
            this.panel1.TabIndex = 88;
            // 
            // lblUntertitel
            // 
            this.lblUntertitel.AutoSize = true;
            this.lblUntertitel.Location = new System.Drawing.Point(15, 45);
            this.lblUntertitel.Margin = new System.Windows.Forms.Padding(6);
            this.lblUntertitel.Name = "lblUntertitel";
            this.lblUntertitel.Size = new System.Drawing.Size(104, 13);
            this.lblUntertitel.TabIndex = 34;
            this.lblUntertitel.Text = "lblUntertitel";
            // 
            // btn_Min
            // 
            this.btn_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Min.FlatAppearance.BorderSize = 0;
            this.btn_Min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Min.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Min.Location = new System.Drawing.Point(925, 3);
            this.btn_Min.Name = "btn_Min";
            this.btn_Min.Size = new System.Drawing.Size(24, 24);
            this.btn_Min.TabIndex = 1;
            this.btn_Min.Text = "btn_Min";
            this.btn_Min.UseVisualStyleBackColor = true;
            // 
            // btn_Close
            // 
            this.btn_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.FlatAppearance.BorderSize = 0;
            this.btn_Close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Close.Location = new System.Drawing.Point(952, 3);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(24, 24);
            this.btn_Close.TabIndex = 2;
            this.btn_Close.Text = "btn_Close";
            this.btn_Close.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
            this.lblVersion.Location = new System.Drawing.Point(3, 9);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(517, 30);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "GDK-Software";
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(844, 46);
            this.linkLabel1.Margin = new System.Windows.Forms.Padding(0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(126, 13);
            this.linkLabel1.TabIndex = 32;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Online Hilfe im Moment aus";
            // 
            // pnlDataGridViewTitel
            // 
            this.pnlDataGridViewTitel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlDataGridViewTitel.Controls.Add(this.btn_Config);
            this.pnlDataGridViewTitel.Controls.Add(this.pnlBtn);
            this.pnlDataGridViewTitel.Controls.Add(this.cbFrage);
            this.pnlDataGridViewTitel.Controls.Add(this.cb_Auswahl);
            this.pnlDataGridViewTitel.Controls.Add(this.cb_NurKopieren);
            this.pnlDataGridViewTitel.Controls.Add(this.cb_Markieren);
            this.pnlDataGridViewTitel.Controls.Add(this.btn_Bauen);
            this.pnlDataGridViewTitel.Controls.Add(this.btn_ErsetzteDateienLoeschen);
            this.pnlDataGridViewTitel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDataGridViewTitel.Location = new System.Drawing.Point(0, 500);
            this.pnlDataGridViewTitel.Name = "pnlDataGridViewTitel";
            this.pnlDataGridViewTitel.Size = new System.Drawing.Size(979, 82);
            this.pnlDataGridViewTitel.TabIndex = 89;
            // 
            // btn_Config
            // 
            this.btn_Config.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Config.BackgroundImage = global::ITKomponentenErsetzenMehrereMitZeichnung.Properties.Resources.GDK_logo_Icon;
            this.btn_Config.Location = new System.Drawing.Point(741, 51);
            this.btn_Config.Name = "btn_Config";
            this.btn_Config.Size = new System.Drawing.Size(24, 24);
            this.btn_Config.TabIndex = 89;
            this.btn_Config.UseVisualStyleBackColor = true;
            this.btn_Config.Click += new System.EventHandler(this.btn_Config_Click);
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.rdb_Sicht);
            this.pnlBtn.Controls.Add(this.rdb_Visib);
            this.pnlBtn.Location = new System.Drawing.Point(31, 54);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(255, 25);
            this.pnlBtn.TabIndex = 88;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.btQuitt);
            this.panel2.Controls.Add(this.dgvKomp);
            this.panel2.Controls.Add(this.lblRegelung);
            this.panel2.Controls.Add(this.lblStatus);
            this.panel2.Controls.Add(this.btn_SperreStellenSpeichern);
            this.panel2.Controls.Add(this.txtHinweis);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 69);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(979, 431);
            this.panel2.TabIndex = 90;
            // 
            // frmKomponenteErsetzen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(979, 582);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.pnlDataGridViewTitel);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(95)))), ((int)(((byte)(94)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(979, 582);
            this.Name = "frmKomponenteErsetzen";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Komponentenersetzung mit Zeichnung";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmKomponenteErsetzen_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKomponenteErsetzen_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmKomponenteErsetzen_FormClosed);
            this.Load += new System.EventHandler(this.frmKomponenteErsetzen_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmKomponenteErsetzen_HelpRequested);
            this.Resize += new System.EventHandler(this.frmKomponenteErsetzen_Resize);
            this.cMS_Pwert.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKomp)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlDataGridViewTitel.ResumeLayout(false);
            this.pnlDataGridViewTitel.PerformLayout();
            this.pnlBtn.ResumeLayout(false);
            this.pnlBtn.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblReferenz;
        private System.Windows.Forms.TextBox tb_twVergl;
        private AdvancedDataGridView.TreeGridView dgvKomp;
        private System.Windows.Forms.TextBox txtTw;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.CheckBox cbAlleErsetzen;
        private System.Windows.Forms.CheckBox cbPrivoteINfo;
        private System.Windows.Forms.Label lblRegelung;
        private System.Windows.Forms.ContextMenuStrip cMS_Pwert;
        private System.Windows.Forms.ToolStripMenuItem cMSen_kopieren;
        private System.Windows.Forms.ToolStripMenuItem colPaste;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btQuitt;
        private System.Windows.Forms.Button btn_Bauen;
        private System.Windows.Forms.Button btn_ErsetzteDateienLoeschen;
        private System.Windows.Forms.Button btn_SperreStellenSpeichern;
        private System.Windows.Forms.CheckBox cbFrage;
        private System.Windows.Forms.CheckBox cb_Markieren;
        private System.Windows.Forms.RadioButton rdb_Sicht;
        private System.Windows.Forms.RadioButton rdb_Visib;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox cb_NurKopieren;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox txtHinweis;
        private System.Windows.Forms.CheckBox cb_Auswahl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Min;
        private System.Windows.Forms.Button btn_Close;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label lblUntertitel;
        private System.Windows.Forms.Panel pnlDataGridViewTitel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlBtn;
        private System.Windows.Forms.Button btn_Config;
    }
}

namespace InventorTools
{
    partial class frmZustandSchalten
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonKomponentenAus;
        private System.Windows.Forms.Button buttonGrafikEin;
        private System.Windows.Forms.Button buttonGrafikAus;
        private System.Windows.Forms.Button buttonKomponentenEin;
        private System.Windows.Forms.Button buttonAuswahlEin;
        private System.Windows.Forms.Button buttonAuswahlAus;
        private System.Windows.Forms.LinkLabel linkLabel_Varianten;
        private System.Windows.Forms.Button buttonSchließen;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button buttonAbhängigkeitenEin;
        private System.Windows.Forms.Button buttonAbhängigkeitenAus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_Einheiten;
        private System.Windows.Forms.Button buttonAlleUnterdrücken;
        private System.Windows.Forms.Button buttonAlleReaktivieren;
        private System.Windows.Forms.Button buttonZeigeHeimisch;
        private System.Windows.Forms.Button buttonZeigeUnterdrückte;
        private System.Windows.Forms.Label label_AktuellerStatus;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboLod;
        private System.Windows.Forms.Label labelKomponenten;
        private System.Windows.Forms.Label labelGrafik;
        private System.Windows.Forms.Label labelAuswahl;
        private System.Windows.Forms.Label labelAbhängigkeiten;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_Select;
        private System.Windows.Forms.Label labelTransparenz;
        private System.Windows.Forms.Button buttonTransparenzAus;
        private System.Windows.Forms.Button buttonTransparenzEin;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Label labelToleranz;
        private System.Windows.Forms.TrackBar trackBarTransparenz;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button buttonAbbrechen;
        private System.ComponentModel.BackgroundWorker backgroundWorker_Browser;
        private System.Windows.Forms.Label labelDetailgenauigkeit;
        private System.Windows.Forms.Button buttonArcs;
        private System.Windows.Forms.Label labelLod;

        /// <summary>
        /// Die verwendeten Ressourcen bereinigen.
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZustandSchalten));
            this.buttonKomponentenAus = new System.Windows.Forms.Button();
            this.buttonGrafikEin = new System.Windows.Forms.Button();
            this.buttonGrafikAus = new System.Windows.Forms.Button();
            this.buttonKomponentenEin = new System.Windows.Forms.Button();
            this.buttonAuswahlEin = new System.Windows.Forms.Button();
            this.buttonAuswahlAus = new System.Windows.Forms.Button();
            this.linkLabel_Varianten = new System.Windows.Forms.LinkLabel();
            this.buttonSchließen = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.buttonAbhängigkeitenEin = new System.Windows.Forms.Button();
            this.buttonAbhängigkeitenAus = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Einheiten = new System.Windows.Forms.Label();
            this.buttonAlleUnterdrücken = new System.Windows.Forms.Button();
            this.buttonAlleReaktivieren = new System.Windows.Forms.Button();
            this.buttonZeigeHeimisch = new System.Windows.Forms.Button();
            this.buttonZeigeUnterdrückte = new System.Windows.Forms.Button();
            this.label_AktuellerStatus = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.comboLod = new System.Windows.Forms.ComboBox();
            this.labelKomponenten = new System.Windows.Forms.Label();
            this.labelGrafik = new System.Windows.Forms.Label();
            this.labelAuswahl = new System.Windows.Forms.Label();
            this.labelAbhängigkeiten = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonAbbrechen = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonTransparenzAus = new System.Windows.Forms.Button();
            this.labelTransparenz = new System.Windows.Forms.Label();
            this.buttonTransparenzEin = new System.Windows.Forms.Button();
            this.button_Select = new System.Windows.Forms.Button();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.trackBarTransparenz = new System.Windows.Forms.TrackBar();
            this.labelToleranz = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.backgroundWorker_Browser = new System.ComponentModel.BackgroundWorker();
            this.labelDetailgenauigkeit = new System.Windows.Forms.Label();
            this.labelLod = new System.Windows.Forms.Label();
            this.buttonArcs = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparenz)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonKomponentenAus
            // 
            this.buttonKomponentenAus.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonKomponentenAus.Location = new System.Drawing.Point(50, 40);
            this.buttonKomponentenAus.Name = "buttonKomponentenAus";
            this.buttonKomponentenAus.Size = new System.Drawing.Size(28, 25);
            this.buttonKomponentenAus.TabIndex = 2;
            this.buttonKomponentenAus.Text = "-";
            this.buttonKomponentenAus.UseVisualStyleBackColor = true;
            this.buttonKomponentenAus.Click += new System.EventHandler(this.buttonKomponentenAus_Click);
            // 
            // buttonGrafikEin
            // 
            this.buttonGrafikEin.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonGrafikEin.Location = new System.Drawing.Point(110, 40);
            this.buttonGrafikEin.Name = "buttonGrafikEin";
            this.buttonGrafikEin.Size = new System.Drawing.Size(28, 25);
            this.buttonGrafikEin.TabIndex = 4;
            this.buttonGrafikEin.Text = "=";
            this.buttonGrafikEin.UseVisualStyleBackColor = true;
            this.buttonGrafikEin.Click += new System.EventHandler(this.buttonGrafikEin_Click);
            // 
            // buttonGrafikAus
            // 
            this.buttonGrafikAus.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonGrafikAus.Location = new System.Drawing.Point(144, 40);
            this.buttonGrafikAus.Name = "buttonGrafikAus";
            this.buttonGrafikAus.Size = new System.Drawing.Size(28, 25);
            this.buttonGrafikAus.TabIndex = 5;
            this.buttonGrafikAus.Text = "-";
            this.buttonGrafikAus.UseVisualStyleBackColor = true;
            this.buttonGrafikAus.Click += new System.EventHandler(this.buttonGrafikAus_Click);
            // 
            // buttonKomponentenEin
            // 
            this.buttonKomponentenEin.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonKomponentenEin.Location = new System.Drawing.Point(16, 40);
            this.buttonKomponentenEin.Name = "buttonKomponentenEin";
            this.buttonKomponentenEin.Size = new System.Drawing.Size(28, 25);
            this.buttonKomponentenEin.TabIndex = 1;
            this.buttonKomponentenEin.Text = "=";
            this.buttonKomponentenEin.UseVisualStyleBackColor = true;
            this.buttonKomponentenEin.Click += new System.EventHandler(this.buttonKomponentenEin_Click);
            // 
            // buttonAuswahlEin
            // 
            this.buttonAuswahlEin.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAuswahlEin.Location = new System.Drawing.Point(204, 40);
            this.buttonAuswahlEin.Name = "buttonAuswahlEin";
            this.buttonAuswahlEin.Size = new System.Drawing.Size(28, 25);
            this.buttonAuswahlEin.TabIndex = 7;
            this.buttonAuswahlEin.Text = "=";
            this.buttonAuswahlEin.UseVisualStyleBackColor = true;
            this.buttonAuswahlEin.Click += new System.EventHandler(this.buttonAuswahlEin_Click);
            // 
            // buttonAuswahlAus
            // 
            this.buttonAuswahlAus.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAuswahlAus.Location = new System.Drawing.Point(238, 40);
            this.buttonAuswahlAus.Name = "buttonAuswahlAus";
            this.buttonAuswahlAus.Size = new System.Drawing.Size(28, 25);
            this.buttonAuswahlAus.TabIndex = 8;
            this.buttonAuswahlAus.Text = "-";
            this.buttonAuswahlAus.UseVisualStyleBackColor = true;
            this.buttonAuswahlAus.Click += new System.EventHandler(this.buttonAuswahlAus_Click);
            // 
            // linkLabel_Varianten
            // 
            this.linkLabel_Varianten.AutoSize = true;
            this.linkLabel_Varianten.Location = new System.Drawing.Point(20, 199);
            this.linkLabel_Varianten.Name = "linkLabel_Varianten";
            this.linkLabel_Varianten.Size = new System.Drawing.Size(128, 15);
            this.linkLabel_Varianten.TabIndex = 8;
            this.linkLabel_Varianten.TabStop = true;
            this.linkLabel_Varianten.Text = "Aktuelle Variante anzeigen";
            this.linkLabel_Varianten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_Varianten_LinkClicked);
            // 
            // buttonSchließen
            // 
            this.buttonSchließen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonSchließen.Location = new System.Drawing.Point(338, 191);
            this.buttonSchließen.Name = "buttonSchließen";
            this.buttonSchließen.Size = new System.Drawing.Size(119, 31);
            this.buttonSchließen.TabIndex = 10;
            this.buttonSchließen.Text = "Schließen";
            this.buttonSchließen.UseVisualStyleBackColor = true;
            this.buttonSchließen.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(14, 84);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(362, 15);
            this.progressBar1.TabIndex = 0;
            // 
            // buttonAbhängigkeitenEin
            // 
            this.buttonAbhängigkeitenEin.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonAbhängigkeitenEin.Location = new System.Drawing.Point(392, 40);
            this.buttonAbhängigkeitenEin.Name = "buttonAbhängigkeitenEin";
            this.buttonAbhängigkeitenEin.Size = new System.Drawing.Size(28, 25);
            this.buttonAbhängigkeitenEin.TabIndex = 13;
            this.buttonAbhängigkeitenEin.Text = "=";
            this.buttonAbhängigkeitenEin.UseVisualStyleBackColor = true;
            this.buttonAbhängigkeitenEin.Click += new System.EventHandler(this.buttonAbhängigkeitenEin_Click);
            // 
            // buttonAbhängigkeitenAus
            // 
            this.buttonAbhängigkeitenAus.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAbhängigkeitenAus.Location = new System.Drawing.Point(426, 40);
            this.buttonAbhängigkeitenAus.Name = "buttonAbhängigkeitenAus";
            this.buttonAbhängigkeitenAus.Size = new System.Drawing.Size(28, 25);
            this.buttonAbhängigkeitenAus.TabIndex = 14;
            this.buttonAbhängigkeitenAus.Text = "-";
            this.buttonAbhängigkeitenAus.UseVisualStyleBackColor = true;
            this.buttonAbhängigkeitenAus.Click += new System.EventHandler(this.buttonAbhängigkeitenAus_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.label2.Location = new System.Drawing.Point(7, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 21);
            this.label2.TabIndex = 4;
            this.label2.Text = "Einzelteile:";
            // 
            // label_Einheiten
            // 
            this.label_Einheiten.AutoSize = true;
            this.label_Einheiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Einheiten.Location = new System.Drawing.Point(9, 3);
            this.label_Einheiten.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.label_Einheiten.Name = "label_Einheiten";
            this.label_Einheiten.Size = new System.Drawing.Size(74, 21);
            this.label_Einheiten.TabIndex = 2;
            this.label_Einheiten.Text = "Einheiten:";
            // 
            // buttonAlleUnterdrücken
            // 
            this.buttonAlleUnterdrücken.Location = new System.Drawing.Point(16, 30);
            this.buttonAlleUnterdrücken.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.buttonAlleUnterdrücken.Name = "buttonAlleUnterdrücken";
            this.buttonAlleUnterdrücken.Size = new System.Drawing.Size(72, 23);
            this.buttonAlleUnterdrücken.TabIndex = 3;
            this.buttonAlleUnterdrücken.Text = "Unterdrücken";
            this.buttonAlleUnterdrücken.UseVisualStyleBackColor = true;
            this.buttonAlleUnterdrücken.Click += new System.EventHandler(this.buttonAlleUnterdrücken_Click);
            // 
            // buttonAlleReaktivieren
            // 
            this.buttonAlleReaktivieren.Location = new System.Drawing.Point(99, 30);
            this.buttonAlleReaktivieren.Name = "buttonAlleReaktivieren";
            this.buttonAlleReaktivieren.Size = new System.Drawing.Size(114, 23);
            this.buttonAlleReaktivieren.TabIndex = 6;
            this.buttonAlleReaktivieren.Text = "Reaktivieren";
            this.buttonAlleReaktivieren.UseVisualStyleBackColor = true;
            this.buttonAlleReaktivieren.Click += new System.EventHandler(this.buttonAlleReaktivieren_Click);
            // 
            // buttonZeigeHeimisch
            // 
            this.buttonZeigeHeimisch.Location = new System.Drawing.Point(16, 86);
            this.buttonZeigeHeimisch.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.buttonZeigeHeimisch.Name = "buttonZeigeHeimisch";
            this.buttonZeigeHeimisch.Size = new System.Drawing.Size(72, 23);
            this.buttonZeigeHeimisch.TabIndex = 5;
            this.buttonZeigeHeimisch.Text = "Unterdrücken";
            this.buttonZeigeHeimisch.UseVisualStyleBackColor = true;
            this.buttonZeigeHeimisch.Click += new System.EventHandler(this.buttonZeigeHeimisch_Click);
            // 
            // buttonZeigeUnterdrückte
            // 
            this.buttonZeigeUnterdrückte.Location = new System.Drawing.Point(228, 141);
            this.buttonZeigeUnterdrückte.Name = "buttonZeigeUnterdrückte";
            this.buttonZeigeUnterdrückte.Size = new System.Drawing.Size(72, 23);
            this.buttonZeigeUnterdrückte.TabIndex = 1;
            this.buttonZeigeUnterdrückte.Text = "Anzeigen";
            this.buttonZeigeUnterdrückte.UseVisualStyleBackColor = true;
            this.buttonZeigeUnterdrückte.Click += new System.EventHandler(this.buttonZeigeUnterdrückte_Click);
            // 
            // label_AktuellerStatus
            // 
            this.label_AktuellerStatus.AutoSize = true;
            this.label_AktuellerStatus.Location = new System.Drawing.Point(248, 199);
            this.label_AktuellerStatus.Name = "label_AktuellerStatus";
            this.label_AktuellerStatus.Size = new System.Drawing.Size(24, 15);
            this.label_AktuellerStatus.TabIndex = 1;
            this.label_AktuellerStatus.Text = "   ";
            this.label_AktuellerStatus.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 173);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(167, 15);
            this.label9.TabIndex = 9;
            this.label9.Text = "In der aktuellen Variante ->";
            // 
            // comboLod
            // 
            this.comboLod.FormattingEnabled = true;
            this.comboLod.Location = new System.Drawing.Point(16, 142);
            this.comboLod.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.comboLod.Name = "comboLod";
            this.comboLod.Size = new System.Drawing.Size(201, 23);
            this.comboLod.TabIndex = 0;
            // 
            // labelKomponenten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelKomponenten, 2);
            this.labelKomponenten.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelKomponenten.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelKomponenten.Location = new System.Drawing.Point(3, 0);
            this.labelKomponenten.Name = "labelKomponenten";
            this.labelKomponenten.Size = new System.Drawing.Size(88, 21);
            this.labelKomponenten.TabIndex = 0;
            this.labelKomponenten.Text = "Sichtbarkeit";
            this.labelKomponenten.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelGrafik
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelGrafik, 2);
            this.labelGrafik.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelGrafik.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelGrafik.Location = new System.Drawing.Point(97, 0);
            this.labelGrafik.Name = "labelGrafik";
            this.labelGrafik.Size = new System.Drawing.Size(88, 21);
            this.labelGrafik.TabIndex = 3;
            this.labelGrafik.Text = "Ausschluss";
            this.labelGrafik.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelAuswahl
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelAuswahl, 2);
            this.labelAuswahl.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAuswahl.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelAuswahl.Location = new System.Drawing.Point(191, 0);
            this.labelAuswahl.Name = "labelAuswahl";
            this.labelAuswahl.Size = new System.Drawing.Size(88, 21);
            this.labelAuswahl.TabIndex = 6;
            this.labelAuswahl.Text = "Aktiviert";
            this.labelAuswahl.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelAbhängigkeiten
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelAbhängigkeiten, 2);
            this.labelAbhängigkeiten.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelAbhängigkeiten.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelAbhängigkeiten.Location = new System.Drawing.Point(376, 0);
            this.labelAbhängigkeiten.Margin = new System.Windows.Forms.Padding(0);
            this.labelAbhängigkeiten.Name = "labelAbhängigkeiten";
            this.labelAbhängigkeiten.Size = new System.Drawing.Size(99, 37);
            this.labelAbhängigkeiten.TabIndex = 12;
            this.labelAbhängigkeiten.Text = "Abhängigkeiten";
            this.labelAbhängigkeiten.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(7, 7);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.buttonAbbrechen);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.button_Select);
            this.splitContainer1.Panel1.Controls.Add(this.progressBar1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.buttonArcs);
            this.splitContainer1.Panel2.Controls.Add(this.buttonZeigeUnterdrückte);
            this.splitContainer1.Panel2.Controls.Add(this.labelLod);
            this.splitContainer1.Panel2.Controls.Add(this.labelDetailgenauigkeit);
            this.splitContainer1.Panel2.Controls.Add(this.comboLod);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBox);
            this.splitContainer1.Panel2.Controls.Add(this.trackBarTransparenz);
            this.splitContainer1.Panel2.Controls.Add(this.label_AktuellerStatus);
            this.splitContainer1.Panel2.Controls.Add(this.labelToleranz);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSchließen);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.label_Einheiten);
            this.splitContainer1.Panel2.Controls.Add(this.buttonAlleReaktivieren);
            this.splitContainer1.Panel2.Controls.Add(this.buttonZeigeHeimisch);
            this.splitContainer1.Panel2.Controls.Add(this.linkLabel_Varianten);
            this.splitContainer1.Panel2.Controls.Add(this.buttonAlleUnterdrücken);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(484, 375);
            this.splitContainer1.SplitterDistance = 134;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 0;
            // 
            // buttonAbbrechen
            // 
            this.buttonAbbrechen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbbrechen.Enabled = false;
            this.buttonAbbrechen.Location = new System.Drawing.Point(393, 78);
            this.buttonAbbrechen.Name = "buttonAbbrechen";
            this.buttonAbbrechen.Size = new System.Drawing.Size(87, 27);
            this.buttonAbbrechen.TabIndex = 17;
            this.buttonAbbrechen.Text = "Abbrechen";
            this.buttonAbbrechen.UseVisualStyleBackColor = true;
            this.buttonAbbrechen.Click += new System.EventHandler(this.buttonAbbrechen_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.Controls.Add(this.labelKomponenten, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonTransparenzAus, 7, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelTransparenz, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonTransparenzEin, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAbhängigkeitenAus, 9, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAbhängigkeitenEin, 8, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelGrafik, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelAuswahl, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelAbhängigkeiten, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonKomponentenEin, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonKomponentenAus, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonGrafikEin, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAuswahlAus, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonAuswahlEin, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonGrafikAus, 3, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(475, 68);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // buttonTransparenzAus
            // 
            this.buttonTransparenzAus.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonTransparenzAus.Location = new System.Drawing.Point(332, 40);
            this.buttonTransparenzAus.Name = "buttonTransparenzAus";
            this.buttonTransparenzAus.Size = new System.Drawing.Size(28, 25);
            this.buttonTransparenzAus.TabIndex = 11;
            this.buttonTransparenzAus.Text = "-";
            this.buttonTransparenzAus.UseVisualStyleBackColor = true;
            this.buttonTransparenzAus.Click += new System.EventHandler(this.buttonTransparenzAus_Click);
            // 
            // labelTransparenz
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelTransparenz, 2);
            this.labelTransparenz.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTransparenz.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelTransparenz.Location = new System.Drawing.Point(282, 0);
            this.labelTransparenz.Margin = new System.Windows.Forms.Padding(0);
            this.labelTransparenz.Name = "labelTransparenz";
            this.labelTransparenz.Size = new System.Drawing.Size(94, 21);
            this.labelTransparenz.TabIndex = 9;
            this.labelTransparenz.Text = "Transparenz";
            this.labelTransparenz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // buttonTransparenzEin
            // 
            this.buttonTransparenzEin.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonTransparenzEin.Location = new System.Drawing.Point(298, 40);
            this.buttonTransparenzEin.Name = "buttonTransparenzEin";
            this.buttonTransparenzEin.Size = new System.Drawing.Size(28, 25);
            this.buttonTransparenzEin.TabIndex = 10;
            this.buttonTransparenzEin.Text = "=";
            this.buttonTransparenzEin.UseVisualStyleBackColor = true;
            this.buttonTransparenzEin.Click += new System.EventHandler(this.buttonTransparenzEin_Click);
            // 
            // button_Select
            // 
            this.button_Select.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Select.Image = global::InventorTools.Properties.Resources.doubleArrowLeft;
            this.button_Select.Location = new System.Drawing.Point(0, 109);
            this.button_Select.Name = "button_Select";
            this.button_Select.Size = new System.Drawing.Size(484, 22);
            this.button_Select.TabIndex = 15;
            this.button_Select.UseVisualStyleBackColor = true;
            this.button_Select.Click += new System.EventHandler(this.button_SelectAll_Click);
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
            this.pictureBox.Location = new System.Drawing.Point(354, 73);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(85, 85);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox.TabIndex = 15;
            this.pictureBox.TabStop = false;
            // 
            // trackBarTransparenz
            // 
            this.trackBarTransparenz.LargeChange = 10;
            this.trackBarTransparenz.Location = new System.Drawing.Point(336, 27);
            this.trackBarTransparenz.Maximum = 80;
            this.trackBarTransparenz.Minimum = 20;
            this.trackBarTransparenz.Name = "trackBarTransparenz";
            this.trackBarTransparenz.Size = new System.Drawing.Size(121, 45);
            this.trackBarTransparenz.SmallChange = 10;
            this.trackBarTransparenz.TabIndex = 14;
            this.trackBarTransparenz.TickFrequency = 10;
            this.trackBarTransparenz.Value = 80;
            this.trackBarTransparenz.Scroll += new System.EventHandler(this.trackBarTransparenzSlider_Scroll);
            // 
            // labelToleranz
            // 
            this.labelToleranz.AutoSize = true;
            this.labelToleranz.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelToleranz.Location = new System.Drawing.Point(320, 3);
            this.labelToleranz.Name = "labelToleranz";
            this.labelToleranz.Size = new System.Drawing.Size(153, 21);
            this.labelToleranz.TabIndex = 11;
            this.labelToleranz.Text = "Transparenz:    ";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "20.png");
            this.imageList.Images.SetKeyName(1, "30.png");
            this.imageList.Images.SetKeyName(2, "40.png");
            this.imageList.Images.SetKeyName(3, "50.png");
            this.imageList.Images.SetKeyName(4, "60.png");
            this.imageList.Images.SetKeyName(5, "70.png");
            this.imageList.Images.SetKeyName(6, "80.png");
            // 
            // backgroundWorker_Browser
            // 
            this.backgroundWorker_Browser.WorkerReportsProgress = true;
            this.backgroundWorker_Browser.WorkerSupportsCancellation = true;
            this.backgroundWorker_Browser.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_Browser_DoWork);
            this.backgroundWorker_Browser.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Browser_ProgressChanged);
            this.backgroundWorker_Browser.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Browser_RunWorkerCompleted);
            // 
            // labelDetailgenauigkeit
            // 
            this.labelDetailgenauigkeit.AutoSize = true;
            this.labelDetailgenauigkeit.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.labelDetailgenauigkeit.Location = new System.Drawing.Point(9, 115);
            this.labelDetailgenauigkeit.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labelDetailgenauigkeit.Name = "labelDetailgenauigkeit";
            this.labelDetailgenauigkeit.Size = new System.Drawing.Size(216, 21);
            this.labelDetailgenauigkeit.TabIndex = 16;
            this.labelDetailgenauigkeit.Text = "Detailgenauigkeit:";
            // 
            // labelLod
            // 
            this.labelLod.AutoSize = true;
            this.labelLod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Strikeout);
            this.labelLod.Location = new System.Drawing.Point(201, 59);
            this.labelLod.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.labelLod.Name = "labelLod";
            this.labelLod.Size = new System.Drawing.Size(131, 21);
            this.labelLod.TabIndex = 16;
            this.labelLod.Text = "Darstellungsqualität:";
            this.labelLod.Visible = false;
            // 
            // buttonArcs
            // 
            this.buttonArcs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonArcs.Location = new System.Drawing.Point(210, 86);
            this.buttonArcs.Name = "buttonArcs";
            this.buttonArcs.Size = new System.Drawing.Size(197, 23);
            this.buttonArcs.TabIndex = 17;
            this.buttonArcs.Text = "";
            this.buttonArcs.UseVisualStyleBackColor = true;
            this.buttonArcs.Visible = false;
            this.buttonArcs.Click += new System.EventHandler(this.labelArcs_Click);
            // 
            // frmZustandSchalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.buttonSchließen;
            this.ClientSize = new System.Drawing.Size(498, 386);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmZustandSchalten";
            this.Padding = new System.Windows.Forms.Padding(7);
            this.Text = "Zustand schalten";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmZustandSchalten_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmZustandSchalten_FormClosed);
            this.Load += new System.EventHandler(this.frmZustandSchalten_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmSolidErzeugen_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarTransparenz)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

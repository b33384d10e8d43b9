/*
 * Lets the user edit a table of named colour assignments, each holding a name, a description and
 * an RGB colour stored as three bytes, plus one special row named "Zeichenvorschrift" whose
 * description is edited as free text. The static import reads the table from
 * FarbzuweisungenConfig.xml beside the assembly, or builds built-in defaults when that file is
 * absent, and the static export writes it back to the same path. A caller assigns the table and
 * the log flag to the public fields before showing the form. On load the grid is filled from the
 * table, a colour dialog recolours swatch cells, and saving rebuilds the same table from the grid
 * before exporting it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using System.Data;

using log4net;

namespace InventorTools
{
    public class frmBohrungsFavFarbenVerwalten : Form
    {
        /// <summary>
        /// Shared with the caller; must be set before the form loads. Saving rebuilds this object
        /// in place, while cancelling sets the field to null.
        /// </summary>
        public DataTable dtFarbzuweisungen;
        /// <summary>
        /// Copied into the checkbox on load and only read back from it when saving, so cancelling
        /// leaves the caller's value as it was.
        /// </summary>
        public bool ProtokollZeigen;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnMappingBeenden;
        private System.Windows.Forms.Button btnFarbenExportieren;
        private System.Windows.Forms.DataGridView dgvFarben;
        private System.Windows.Forms.ColorDialog cdFarbe;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox txtSchriftfarbe;
        private System.Windows.Forms.Label lblSchriftfarbe;
        private System.Windows.Forms.CheckBox chbProtokollAnzeigen;

        public frmBohrungsFavFarbenVerwalten()
        {            
            InitializeComponent();
        }

        private void frmFarbenTauschKonfig_Load(object sender, EventArgs e)
        {

            chbProtokollAnzeigen.Checked = ProtokollZeigen;

            // Without a table there is nothing to show, so the form closes during Load and builds
            // no columns.
            if (dtFarbzuweisungen == null) {
                MessageBox.Show("Bitte Farben erst importieren.", "Nachricht");
                this.Close();
                return;
            }


            DataGridViewTextBoxColumn NameOriginal = new DataGridViewTextBoxColumn();
            NameOriginal.ValueType = typeof(string);
            NameOriginal.HeaderText = "Name";
            NameOriginal.Name = "Name";
            this.dgvFarben.Columns.Add(NameOriginal);

            DataGridViewTextBoxColumn Beschreibung = new DataGridViewTextBoxColumn();
            Beschreibung.ValueType = typeof(string);
            Beschreibung.HeaderText = "Beschreibung";
            Beschreibung.Name = "Beschreibung";
            this.dgvFarben.Columns.Add(Beschreibung);

            // A read-only text column used purely as a colour swatch: the colour lives in each
            // cell's style BackColor, and clicks on it are handled by the CellClick handler.
            DataGridViewColumn dgvcBUTTON = new DataGridViewTextBoxColumn();
            dgvcBUTTON.HeaderText = "Neue Farbe";
            dgvcBUTTON.Name = "Neue Farbe";
            dgvcBUTTON.ReadOnly = true;
            this.dgvFarben.Columns.Add(dgvcBUTTON);
            // Sized once the columns are there: Mono's grid would size the new-row line before it has a
            // cell for the column being added.
            this.dgvFarben.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;

            foreach (DataRow r in dtFarbzuweisungen.Rows)
            {
                // The "Zeichenvorschrift" row has no colour bytes (saving leaves that column
                // DBNull), so it must be filtered out before the byte[] cast below; its text is
                // loaded into the text box instead.
                if (((String)r["Name"] != "Zeichenvorschrift"))
                {
                    int nr = this.dgvFarben.Rows.Add();
                    this.dgvFarben.Rows[nr].Cells["Name"].Value = r["Name"];
                    this.dgvFarben.Rows[nr].Cells["Beschreibung"].Value = r["Beschreibung"];
                    Byte[] c2 = ((Byte[])(r["Neue Farbe"]));
                    // Copying the grid's default style keeps font and alignment, and gives each
                    // cell its own style object so recolouring one cell cannot change another.
                    DataGridViewCellStyle Style = new DataGridViewCellStyle(dgvFarben.DefaultCellStyle);
                    // Bytes map in order to red, green and blue; e.g. the default {0, 175, 175}
                    // gives an opaque teal, since the three-argument FromArgb sets alpha to 255.
                    Style.BackColor = Color.FromArgb(c2[0], c2[1], c2[2]);

                    Style.SelectionBackColor = Color.Transparent;
                    Style.SelectionForeColor = Color.Transparent;

                    this.dgvFarben.Rows[nr].Cells["Neue Farbe"].Style = Style;
                    this.dgvFarben.Rows[nr].Cells["Neue Farbe"].Value = "";
                }
            }

            // Name is a unique column, so this finds zero or one row. With the built-in defaults
            // there is none, and the text box keeps its designer text.
            DataRow[] rows1 = dtFarbzuweisungen.Select("Name='Zeichenvorschrift'");

            if (rows1.Length == 1)
            {
                if (!(rows1[0]["Beschreibung"] is DBNull))
                {
                    txtSchriftfarbe.Text = (string)rows1[0]["Beschreibung"];
                }
            }
        }

        /// <summary>
        /// Wired to CellClick, not CellContentClick, so a click anywhere in the empty swatch cell
        /// triggers it.
        /// </summary>
        private void dgvFarben_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with a row index of -1, and row-header clicks with a column
            // index of -1.
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }
            // Only the column whose header text equals resource string 11197 opens the colour
            // dialog; clicks in other columns do nothing.
            if (dgvFarben.Columns[e.ColumnIndex].HeaderText == StringResourceLoader.GetString(11197))
            {
                DataGridViewCell c = this.dgvFarben.Rows[e.RowIndex].Cells[e.ColumnIndex];
                // Opens the dialog on the cell's current colour, so pressing OK without changes
                // keeps it.
                cdFarbe.Color = c.Style.BackColor;
                cdFarbe.AllowFullOpen = true;

                if (cdFarbe.ShowDialog() == DialogResult.OK)
                {
                    Color kw = cdFarbe.Color;

                    DataGridViewCellStyle Stylevorlage = new DataGridViewCellStyle(dgvFarben.DefaultCellStyle);
                    Stylevorlage.BackColor = kw;
                    Stylevorlage.SelectionBackColor = Color.Transparent;
                    Stylevorlage.SelectionForeColor = Color.Transparent;

                    dgvFarben.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = Stylevorlage;
                    // MultiSelect is off, so selecting the Name cell moves the single selection
                    // off the swatch that was just restyled.
                    dgvFarben.Rows[e.RowIndex].Cells[0].Selected = true;
                }
            }
        }

        private void btnMappingBeenden_Click(object sender, EventArgs e)
        {
            // Cancel drops the field to null instead of touching the table; the designer also
            // makes this the form's CancelButton, so Escape runs this handler too.
            dtFarbzuweisungen = null;
            this.Close();
        }

        public static DataTable FarbzuweisungenImportieren()
        {
            // Import and export both resolve the file next to the loaded assembly, so they always
            // read and write the same path.
            System.String dataExeFolder = Path.GetDirectoryName(typeof(frmBohrungsFavFarbenVerwalten).Assembly.Location);
            System.String dataExeDataFile = System.IO.Path.Combine(dataExeFolder, "FarbzuweisungenConfig.xml");

            // Create a new DataTable.
            System.Data.DataTable dtFarbtauschKonfig = new System.Data.DataTable("Farbtausch");


            // Create new DataColumn, set DataType, ColumnName and add to DataTable.   
            DataColumn dcolName = new DataColumn("Name", Type.GetType("System.String"));
            // Duplicate names, whether from the XML or the defaults, make adding the row throw a
            // ConstraintException.
            dcolName.Unique = true;

            // Create second column.
            DataColumn dcolBeschreibung = new DataColumn("Beschreibung", Type.GetType("System.String"));
            dcolBeschreibung.Unique = false;

            // Create third column.
            DataColumn dcolNeueFarbe = new DataColumn("Neue Farbe", Type.GetType("System.Byte[]"));
            dcolNeueFarbe.Unique = false;

            // Add the columns to the DataColumnCollection.
            dtFarbtauschKonfig.Columns.Add(dcolName);

            dtFarbtauschKonfig.Columns.Add(dcolBeschreibung);


            dtFarbtauschKonfig.Columns.Add(dcolNeueFarbe);

            // Without a config file, twelve default rows are built from resource strings.
            // Descriptions may repeat, but the names must all differ because of the unique
            // constraint.
            if (!File.Exists(dataExeDataFile))
            {
                // defaults erzeugen

                DataRow noviRow;

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(13632);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(13641);
                noviRow["Neue Farbe"] = new byte[] { 255, 0, 255 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14750);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(13603);
                noviRow["Neue Farbe"] = new byte[] { 0, 175, 175 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14738);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14438);
                noviRow["Neue Farbe"] = new byte[] { 147, 99, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14395);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14438);
                noviRow["Neue Farbe"] = new byte[] { 147, 99, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14680);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14438);
                noviRow["Neue Farbe"] = new byte[] { 147, 99, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14428);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14428);
                noviRow["Neue Farbe"] = new byte[] { 255, 255, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(13684);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(13684);
                noviRow["Neue Farbe"] = new byte[] { 255, 175, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14779);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14779);
                noviRow["Neue Farbe"] = new byte[] { 255, 95, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14694);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14705);
                noviRow["Neue Farbe"] = new byte[] { 95, 0, 0 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14455);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14452);
                noviRow["Neue Farbe"] = new byte[] { 95, 0, 95 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(13624);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14641);
                noviRow["Neue Farbe"] = new byte[] { 0, 0, 255 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

                noviRow = dtFarbtauschKonfig.NewRow();

                noviRow["Name"] = StringResourceLoader.GetString(14396);
                noviRow["Beschreibung"] = StringResourceLoader.GetString(14793);
                noviRow["Neue Farbe"] = new byte[] { 0, 0, 95 };

                dtFarbtauschKonfig.Rows.Add(noviRow);

            }
            else
            {
                // The file is written with IgnoreSchema, so the column layout and types come from
                // the columns defined above rather than from the XML.
                dtFarbtauschKonfig.ReadXml(dataExeDataFile);
            }

            return dtFarbtauschKonfig;
        }

        /// <summary>
        /// Overwrites any existing file. Only the data is written, so a later import depends on the
        /// column definitions in FarbzuweisungenImportieren to read it back.
        /// </summary>
        public static void FarbzuweisungenExportieren(DataTable dtFarbzuweisungen)
        { 
            String ExeFolder = Path.GetDirectoryName(typeof(frmBohrungsFavFarbenVerwalten).Assembly.Location);

            String knstrcFarbconfigUserPath = System.IO.Path.Combine(ExeFolder, "FarbzuweisungenConfig.xml");

            dtFarbzuweisungen.WriteXml(knstrcFarbconfigUserPath, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Both help entry points show help keyed by the form's window title.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ITHilfe.Anzeigen(this.Text);
        }

        private void frmFILookup_HelpRequested(object sender, HelpEventArgs e)
        {
            ITHilfe.Anzeigen(this.Text);
        }

        private void btnFarbenExportieren_Click(object sender, EventArgs e)
        {
            // The checkbox is read back only on save, which is why cancelling keeps the old flag.
            ProtokollZeigen = chbProtokollAnzeigen.Checked;

            System.Drawing.Color c;
            //Datatable muss neu aufgebaut werden, denn es kann auch unterschiedliche Anzahlen an Farbzuweisungen geben. 
            dtFarbzuweisungen.Rows.Clear();
            DataRow fe;

            foreach (DataGridViewRow dtr in this.dgvFarben.Rows)
            {
                // The grid's new-row placeholder, and any added row missing a name or description,
                // has null values and is skipped.
                if (dtr.Cells["Name"].Value != null && dtr.Cells["Beschreibung"].Value != null)
                {
                    fe = dtFarbzuweisungen.NewRow();
                    fe["Name"] = dtr.Cells["Name"].Value;
                    fe["Beschreibung"] = dtr.Cells["Beschreibung"].Value;
                    c = dtr.Cells["Neue Farbe"].Style.BackColor;
                    // Only the red, green and blue components are kept, matching the three bytes
                    // Load reads; e.g. a picked colour of (147, 99, 0) is stored as {147, 99, 0},
                    // and its alpha is dropped.
                    Byte[] rgb = new Byte[3] { c.R, c.G, c.B };
                    fe["Neue Farbe"] = rgb;


                    dtFarbzuweisungen.Rows.Add(fe);
                }


            }

            // The "Zeichenvorschrift" row is appended last with only the text box content, and its
            // colour is left null. Load relies on that name to keep this row out of the grid.
            fe = dtFarbzuweisungen.NewRow();
            fe["Name"] = "Zeichenvorschrift";
            fe["Beschreibung"] = this.txtSchriftfarbe.Text;
            dtFarbzuweisungen.Rows.Add(fe);

            if (dtFarbzuweisungen.Rows.Count > 0)
                FarbzuweisungenExportieren(dtFarbzuweisungen);

            // The save button's DialogResult is OK (set in InitializeComponent), so a caller using
            // ShowDialog sees OK after this close.
            this.Close();


        }

        /// <summary>
        /// Releases the designer component container only when disposing from code and it exists,
        /// then lets the base form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: both buttons carry a DialogResult, the grid's CellClick feeds the
        /// colour picker, and most control names and texts come from resource strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnMappingBeenden = new System.Windows.Forms.Button();
            this.btnFarbenExportieren = new System.Windows.Forms.Button();
            this.dgvFarben = new System.Windows.Forms.DataGridView();
            this.cdFarbe = new System.Windows.Forms.ColorDialog();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.txtSchriftfarbe = new System.Windows.Forms.TextBox();
            this.lblSchriftfarbe = new System.Windows.Forms.Label();
            this.chbProtokollAnzeigen = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFarben)).BeginInit();
            this.SuspendLayout();
            // 
            // btnMappingBeenden
            // 
            this.btnMappingBeenden.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnMappingBeenden.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMappingBeenden.Location = new System.Drawing.Point(398, 383);
            this.btnMappingBeenden.Name = StringResourceLoader.GetString(13856);
            this.btnMappingBeenden.Size = new System.Drawing.Size(75, 23);
            this.btnMappingBeenden.TabIndex = 8;
            this.btnMappingBeenden.Text = StringResourceLoader.GetString(13856);
            this.btnMappingBeenden.UseVisualStyleBackColor = true;
            this.btnMappingBeenden.Click += new System.EventHandler(this.btnMappingBeenden_Click);
            // 
            // btnFarbenExportieren
            // 
            this.btnFarbenExportieren.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnFarbenExportieren.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnFarbenExportieren.Location = new System.Drawing.Point(398, 314);
            this.btnFarbenExportieren.Name = StringResourceLoader.GetString(14275);
            this.btnFarbenExportieren.Size = new System.Drawing.Size(75, 23);
            this.btnFarbenExportieren.TabIndex = 7;
            this.btnFarbenExportieren.Text = StringResourceLoader.GetString(14285);
            this.btnFarbenExportieren.UseVisualStyleBackColor = true;
            this.btnFarbenExportieren.Click += new System.EventHandler(this.btnFarbenExportieren_Click);
            // 
            // dgvFarben
            // 
            this.dgvFarben.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvFarben.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvFarben.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFarben.Location = new System.Drawing.Point(12, 12);
            this.dgvFarben.MultiSelect = false;
            this.dgvFarben.Name = StringResourceLoader.GetString(13910);
            this.dgvFarben.Size = new System.Drawing.Size(461, 263);
            this.dgvFarben.TabIndex = 9;
            this.dgvFarben.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFarben_CellContentClick);
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(12, 349);
            this.linkLabel1.Name = StringResourceLoader.GetString(13865);
            this.linkLabel1.Size = new System.Drawing.Size(31, 13);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = StringResourceLoader.GetString(13985);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // txtSchriftfarbe
            // 
            this.txtSchriftfarbe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.txtSchriftfarbe.Location = new System.Drawing.Point(177, 292);
            this.txtSchriftfarbe.Multiline = true;
            this.txtSchriftfarbe.Name = StringResourceLoader.GetString(13957);
            this.txtSchriftfarbe.Size = new System.Drawing.Size(186, 45);
            this.txtSchriftfarbe.TabIndex = 11;
            this.txtSchriftfarbe.Text = StringResourceLoader.GetString(13923);
            // 
            // lblSchriftfarbe
            // 
            this.lblSchriftfarbe.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblSchriftfarbe.Location = new System.Drawing.Point(12, 295);
            this.lblSchriftfarbe.Name = StringResourceLoader.GetString(13901);
            this.lblSchriftfarbe.Size = new System.Drawing.Size(156, 44);
            this.lblSchriftfarbe.TabIndex = 12;
            this.lblSchriftfarbe.Text = StringResourceLoader.GetString(13878);
            // 
            // chbProtokollAnzeigen
            // 
            this.chbProtokollAnzeigen.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chbProtokollAnzeigen.AutoSize = true;
            this.chbProtokollAnzeigen.Location = new System.Drawing.Point(177, 347);
            this.chbProtokollAnzeigen.Name = StringResourceLoader.GetString(14298);
            this.chbProtokollAnzeigen.Size = new System.Drawing.Size(217, 17);
            this.chbProtokollAnzeigen.TabIndex = 13;
            this.chbProtokollAnzeigen.Text = StringResourceLoader.GetString(14078);
            this.chbProtokollAnzeigen.UseVisualStyleBackColor = true;
            // 
            // frmBohrungsFavFarbenVerwalten
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnMappingBeenden;
            this.ClientSize = new System.Drawing.Size(485, 374);
            this.Controls.Add(this.chbProtokollAnzeigen);
            this.Controls.Add(this.lblSchriftfarbe);
            this.Controls.Add(this.txtSchriftfarbe);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.dgvFarben);
            this.Controls.Add(this.btnMappingBeenden);
            this.Controls.Add(this.btnFarbenExportieren);
            this.Font = new System.Drawing.Font(StringResourceLoader.GetString(14048), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ForeColor = System.Drawing.Color.FromArgb(96, 95, 94);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.HelpButton = true;
            this.Name = StringResourceLoader.GetString(13995);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResourceLoader.GetString(14063);
            this.Load += new System.EventHandler(this.frmFarbenTauschKonfig_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmFILookup_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFarben)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
namespace ITiPropertyBrowser
{
    /// <summary>
    /// Beschreibung für frmIPropNeuAnlegen.
    /// </summary>
    public class frmIPropNeuAnlegen : System.Windows.Forms.Form
    {
        private Inventor.Document _Doc;
        private iPropInfo _ip;
        private PropertyListMenu _ctl;

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnOK;
        private ComboBox cboiPropTyp;
        private DateTimePicker dtpVergleichsdatum;
        private TextBox txtWert;
        private Label lblWert;
        private Label lblTyp;
        private ComboBox cboPBWerteTyp;
        private TextBox txtPBName;
        private Label Label1;
        private Button btnCancel;

        public frmIPropNeuAnlegen(Inventor.Document _Doc, iPropInfo _ip)
        {
            this._Doc = _Doc;
            this._ip = _ip;
            InitializeComponent();
            _ctl = new PropertyListMenu();
            _ctl.SearchTextBox = this.txtWert;
            List<iPropInfo> iPropsListe = new List<iPropInfo>();
            iPropsListe.Add(this._ip);
            _ctl.Properties = iPropsListe;
            _ctl.FilterText = this._ip.iPropName;
            _ctl.ctlfrmLoad();
        }

        private void frmIPropNeuAnlegen_Load(object sender, EventArgs e)
        {
            btnOK.Enabled = false;
            cboPBWerteTyp.SelectedIndex = cboPBWerteTyp.FindString(_ip.iPropWerteTyp);
            cboPBWerteTyp.Enabled = false;
            dtpVergleichsdatum.Location = txtWert.Location;
            cboiPropTyp.Location = txtWert.Location;
            txtPBName.Text = _ip.iPropName;
            txtPBName.ReadOnly = true;
        }

        private void frmIPropNeuAnlegen_Shown(object sender, EventArgs e)
        {
            if (txtWert.Visible)
            {
                txtWert.Focus();
                return;
            }
            if (dtpVergleichsdatum.Visible)
            {
                dtpVergleichsdatum.Focus();
                return;
            }
            if (cboiPropTyp.Visible)
            {
                cboiPropTyp.Focus();
            }
        }

        private void cboPBWerteTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selectedWertyp;

            txtWert.Enabled = false;
            dtpVergleichsdatum.Enabled = false;
            cboiPropTyp.Enabled = false;
            selectedWertyp = cboPBWerteTyp.SelectedItem.ToString();
            if (selectedWertyp == ResourceStrings.GetString(17693))
            {
                txtWert.Visible = true;
                txtWert.Enabled = true;
                dtpVergleichsdatum.Visible = false;
                cboiPropTyp.Visible = false;
                return;
            }
            if (selectedWertyp == ResourceStrings.GetString(17680))
            {
                txtWert.Visible = false;
                dtpVergleichsdatum.Visible = true;
                dtpVergleichsdatum.Enabled = true;
                cboiPropTyp.Visible = false;
                btnOK.Enabled = true;
                return;
            }
            if (selectedWertyp == ResourceStrings.GetString(17686))
            {
                txtWert.Visible = true;
                txtWert.Enabled = true;
                dtpVergleichsdatum.Visible = false;
                cboiPropTyp.Visible = false;
                return;
            }
            if (selectedWertyp == ResourceStrings.GetString(17647))
            {
                txtWert.Visible = false;
                dtpVergleichsdatum.Visible = false;
                cboiPropTyp.Visible = true;
                cboiPropTyp.Enabled = true;
            }
        }

        private void txtPBName_TextChanged(object sender, EventArgs e)
        {
        }

        private void KeyDownEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

        private void dtpVergleichsdatum_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

        private void cboiPropTyp_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnOK.PerformClick();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double wertZahlHelp;
            object selectedWertContent = null;
            string selectedWertyp = cboPBWerteTyp.SelectedItem.ToString();

            if (selectedWertyp == ResourceStrings.GetString(17658))
            {
                selectedWertContent = txtWert.Text;
            }
            else if (selectedWertyp == ResourceStrings.GetString(17649))
            {
                if (dtpVergleichsdatum.Checked)
                {
                    selectedWertContent = dtpVergleichsdatum.Value;
                }
                else
                {
                    selectedWertContent = new DateTime(1601, 1, 1);
                }
            }
            else if (selectedWertyp == ResourceStrings.GetString(17655))
            {
                if (!double.TryParse(frmIPropBrowser.FixNumberDecimalSeparator(txtWert.Text), out wertZahlHelp))
                {
                    MessageBox.Show(ResourceStrings.GetString(17627) + txtWert.Text + ResourceStrings.GetString(17617), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    return;
                }
                selectedWertContent = wertZahlHelp;
            }
            else if (selectedWertyp == ResourceStrings.GetString(17612))
            {
                if (cboiPropTyp.SelectedItem.ToString() == ResourceStrings.GetString(17594))
                {
                    selectedWertContent = true;
                }
                else
                {
                    selectedWertContent = false;
                }
            }

            if (selectedWertContent == null)
            {
                MessageBox.Show(this, ResourceStrings.GetString(17599), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }

            if (!UpdateIPropDef(_Doc, selectedWertContent))
            {
                MessageBox.Show(this, ResourceStrings.GetString(17523), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            this.Close();
        }

        private bool UpdateIPropDef(Inventor.Document doc, object propValue)
        {
            Inventor.PropertySet aSet = default;
            Inventor.Property aProp = default(Inventor.Property);
            bool AddProp = false;

            aSet = doc.PropertySets[4];
            aProp = null;
            foreach (Inventor.Property prop in aSet)
            {
                if (prop.Name.ToUpper() == txtPBName.Text.ToUpper())
                {
                    aProp = prop;
                    break;
                }
            }

            if (aProp == null)
            {
                try
                {
                    aProp = aSet.Add(propValue, txtPBName.Text, null);
                    AddProp = true;
                }
                catch
                {
                    AddProp = false;
                }
                return AddProp;
            }

            aProp.Value = propValue;
            AddProp = true;
            return AddProp;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txtWert_TextChanged(object sender, EventArgs e)
        {
            double wertZahlHelp;

            if (cboPBWerteTyp.SelectedItem.ToString() == ResourceStrings.GetString(17495) && txtWert.Text.Length > 0)
            {
                if (!double.TryParse(frmIPropBrowser.FixNumberDecimalSeparator(txtWert.Text), out wertZahlHelp))
                {
                    txtWert.Text = "";
                    MessageBox.Show(this, ResourceStrings.GetString(17452), ResourceStrings.GetString(17415), MessageBoxButtons.OK);
                    btnOK.Enabled = false;
                    return;
                }
            }
            btnOK.Enabled = true;
        }

        private void cboiPropTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOK.Enabled = true;
        }

        private void dtpVergleichsdatum_ValueChanged(object sender, EventArgs e)
        {
            if (dtpVergleichsdatum.Checked)
            {
                btnOK.Enabled = true;
                return;
            }
            btnOK.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboiPropTyp = new System.Windows.Forms.ComboBox();
            this.dtpVergleichsdatum = new System.Windows.Forms.DateTimePicker();
            this.txtWert = new System.Windows.Forms.TextBox();
            this.lblWert = new System.Windows.Forms.Label();
            this.lblTyp = new System.Windows.Forms.Label();
            this.cboPBWerteTyp = new System.Windows.Forms.ComboBox();
            this.txtPBName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(227, 109);
            this.btnCancel.Name = ResourceStrings.GetString(18322);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = ResourceStrings.GetString(18259);
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboiPropTyp
            // 
            this.cboiPropTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboiPropTyp.FormattingEnabled = true;
            this.cboiPropTyp.Items.AddRange(new object[] {
                ResourceStrings.GetString(18210),
                ResourceStrings.GetString(18215)});
            this.cboiPropTyp.Location = new System.Drawing.Point(105, -1);
            this.cboiPropTyp.Name = ResourceStrings.GetString(18234);
            this.cboiPropTyp.Size = new System.Drawing.Size(232, 21);
            this.cboiPropTyp.TabIndex = 7;
            this.cboiPropTyp.Visible = false;
            this.cboiPropTyp.SelectedIndexChanged += new System.EventHandler(this.cboiPropTyp_SelectedIndexChanged);
            this.cboiPropTyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboiPropTyp_KeyDown);
            // 
            // dtpVergleichsdatum
            // 
            this.dtpVergleichsdatum.Location = new System.Drawing.Point(105, 26);
            this.dtpVergleichsdatum.Name = ResourceStrings.GetString(18300);
            this.dtpVergleichsdatum.ShowCheckBox = true;
            this.dtpVergleichsdatum.Size = new System.Drawing.Size(232, 22);
            this.dtpVergleichsdatum.TabIndex = 6;
            this.dtpVergleichsdatum.Visible = false;
            this.dtpVergleichsdatum.ValueChanged += new System.EventHandler(this.dtpVergleichsdatum_ValueChanged);
            this.dtpVergleichsdatum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpVergleichsdatum_KeyDown);
            // 
            // txtWert
            // 
            this.txtWert.Location = new System.Drawing.Point(70, 80);
            this.txtWert.Margin = new System.Windows.Forms.Padding(6);
            this.txtWert.Name = ResourceStrings.GetString(18266);
            this.txtWert.Size = new System.Drawing.Size(232, 22);
            this.txtWert.TabIndex = 5;
            this.txtWert.TextChanged += new System.EventHandler(this.txtWert_TextChanged);
            this.txtWert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownEnter);
            // 
            // lblWert
            // 
            this.lblWert.AutoSize = true;
            this.lblWert.Location = new System.Drawing.Point(12, 83);
            this.lblWert.Name = ResourceStrings.GetString(18273);
            this.lblWert.Size = new System.Drawing.Size(35, 13);
            this.lblWert.TabIndex = 4;
            this.lblWert.Text = ResourceStrings.GetString(18278);
            // 
            // lblTyp
            // 
            this.lblTyp.AutoSize = true;
            this.lblTyp.Location = new System.Drawing.Point(12, 50);
            this.lblTyp.Name = ResourceStrings.GetString(18360);
            this.lblTyp.Size = new System.Drawing.Size(27, 13);
            this.lblTyp.TabIndex = 2;
            this.lblTyp.Text = ResourceStrings.GetString(18353);
            // 
            // cboPBWerteTyp
            // 
            this.cboPBWerteTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPBWerteTyp.FormattingEnabled = true;
            this.cboPBWerteTyp.Items.AddRange(new object[] {
                ResourceStrings.GetString(18378),
                ResourceStrings.GetString(18395),
                ResourceStrings.GetString(18398),
                ResourceStrings.GetString(18388),
                ResourceStrings.GetString(18349)});
            this.cboPBWerteTyp.Location = new System.Drawing.Point(70, 47);
            this.cboPBWerteTyp.Margin = new System.Windows.Forms.Padding(6);
            this.cboPBWerteTyp.Name = ResourceStrings.GetString(18242);
            this.cboPBWerteTyp.Size = new System.Drawing.Size(232, 21);
            this.cboPBWerteTyp.TabIndex = 3;
            this.cboPBWerteTyp.SelectedIndexChanged += new System.EventHandler(this.cboPBWerteTyp_SelectedIndexChanged);
            // 
            // txtPBName
            // 
            this.txtPBName.Location = new System.Drawing.Point(70, 15);
            this.txtPBName.Margin = new System.Windows.Forms.Padding(6);
            this.txtPBName.Name = ResourceStrings.GetString(18221);
            this.txtPBName.Size = new System.Drawing.Size(232, 22);
            this.txtPBName.TabIndex = 1;
            this.txtPBName.TextChanged += new System.EventHandler(this.txtPBName_TextChanged);
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 18);
            this.Label1.Name = ResourceStrings.GetString(18229);
            this.Label1.Size = new System.Drawing.Size(39, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = ResourceStrings.GetString(18319);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(146, 109);
            this.btnOK.Name = ResourceStrings.GetString(18309);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = ResourceStrings.GetString(18294);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmIPropNeuAnlegen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(315, 145);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboiPropTyp);
            this.Controls.Add(this.dtpVergleichsdatum);
            this.Controls.Add(this.txtWert);
            this.Controls.Add(this.lblWert);
            this.Controls.Add(this.lblTyp);
            this.Controls.Add(this.cboPBWerteTyp);
            this.Controls.Add(this.txtPBName);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font(ResourceStrings.GetString(18356), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceStrings.GetString(18409);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ResourceStrings.GetString(18426);
            this.Load += new System.EventHandler(this.frmIPropNeuAnlegen_Load);
            this.Shown += new System.EventHandler(this.frmIPropNeuAnlegen_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * A modal dialog that collects a counter definition: identifier, start value, increment, format
 * text and a number-generator flag. Its properties read and write the controls directly, so a
 * caller can preset them before ShowDialog and read them back afterwards. Checking the
 * number-generator box writes the identifier "Zähler_ID", and that text disables start, increment
 * and format through tbIdent_TextChanged. The info button opens the InventorTools configuration
 * form with the Inventor application given to the constructor.
 */
using ITKomponentenErsetzenMehrereRegeleditor.Properties;
using InventorTools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ITKomponentenErsetzenMehrereRegeleditor
{
    public class FrmZählerDefinieren : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept only to hand to the configuration form opened by btnInfo_Click.
        /// </summary>
        private Inventor.Application _invApp;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Label Label1;
        private System.Windows.Forms.TextBox tbIdent;
        private System.Windows.Forms.NumericUpDown nudStart;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.Label Label3;
        private System.Windows.Forms.NumericUpDown nudInkrement;
        private System.Windows.Forms.Label Label4;
        private System.Windows.Forms.TextBox tbFormat;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbNummerngeneratorVerwenden;
        private System.Windows.Forms.Button btnInfo;

        public string Ident
        {
            get {
                return tbIdent.Text;
            }
            set {
                tbIdent.Text = value;
            }
        }

        /// <summary>
        /// Decimal.ToInt32 truncates, though the control holds whole numbers in the range 0 to
        /// 9999; setting a value outside that range makes NumericUpDown throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public int Start
        {
            get {
                return System.Decimal.ToInt32(this.nudStart.Value);
            }
            set {
                this.nudStart.Value = System.Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// The control's minimum and initial value are 1, so a read never yields 0; a set below the
        /// control's range throws ArgumentOutOfRangeException.
        /// </summary>
        public int Inkrement
        {
            get {
                return System.Decimal.ToInt32(this.nudInkrement.Value);
            }
            set {
                this.nudInkrement.Value = System.Convert.ToDecimal(value);
            }
        }

        public string Format
        {
            get {
                return this.tbFormat.Text;
            }
            set {
                this.tbFormat.Text = value;
            }
        }

        public bool NummerngeneratorVerwenden
        {
            get {
                return this.cbNummerngeneratorVerwenden.Checked;
            }
            set {
                this.cbNummerngeneratorVerwenden.Checked = value;
            }
        }

        /// <summary>
        /// InitializeComponent has to run first because every property dereferences a control.
        /// </summary>
        public FrmZählerDefinieren(Inventor.Application oApp)
        {
            this.InitializeComponent();
            _invApp = oApp;
        }

        /// <summary>
        /// The button's DialogResult is OK; it is reset to None when the ID or the format is empty.
        /// It closes here only when both the ID and the format are filled in.
        /// </summary>
        private void btOk_Click(object sender, System.EventArgs e)
        {
            if (tbIdent.Text.Length == 0 || this.tbFormat.Text.Length == 0)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            if (tbIdent.Text.Length > 0)
            {
                if (this.tbFormat.Text.Length > 0)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The button's DialogResult is Cancel, set in InitializeComponent; the handler itself
        /// calls Close only when both the ID and the format are non-empty.
        /// </summary>
        private void btCancel_Click(object sender, System.EventArgs e)
        {
            if (tbIdent.Text.Length > 0)
            {
                if (this.tbFormat.Text.Length > 0)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Only checking acts: writing "Zähler_ID" fires tbIdent_TextChanged, which disables the
        /// other inputs. Unchecking leaves the identifier unchanged, so they stay disabled until
        /// the text is edited.
        /// </summary>
        private void cbNummerngeneratorVerwenden_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.cbNummerngeneratorVerwenden.Checked)
            {
                Ident = "Zähler_ID";
            }
        }

        /// <summary>
        /// Opens with language "de" and selects the tab named after this dialog, modal to this
        /// form.
        /// </summary>
        private void btnInfo_Click(object sender, System.EventArgs e)
        {
            InventorTools.frmKonfig frmKonfig = new InventorTools.frmKonfig(_invApp, "de", null, null);
            frmKonfig.ActiveTabOnLoad = "FrmZählerDefinieren";
            frmKonfig.ShowDialog(this);
        }

        /// <summary>
        /// Exact, case-sensitive comparison; any other text, including an empty one, re-enables
        /// start, format and increment.
        /// </summary>
        private void tbIdent_TextChanged(object sender, System.EventArgs e)
        {
            if (tbIdent.Text == "Zähler_ID")
            {
                this.nudStart.Enabled = false;
                this.tbFormat.Enabled = false;
                this.nudInkrement.Enabled = false;
            }
            else
            {
                this.nudStart.Enabled = true;
                this.tbFormat.Enabled = true;
                this.nudInkrement.Enabled = true;
            }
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

        /// <summary>
        /// Sets nudStart to 0..9999, nudInkrement to a minimum and start value of 1, and tbFormat
        /// to "000"; the BeginInit/EndInit pairs keep the numeric settings from being validated one
        /// at a time.
        /// </summary>
        private void InitializeComponent()
        {
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.tbIdent = new System.Windows.Forms.TextBox();
            this.nudStart = new System.Windows.Forms.NumericUpDown();
            this.Label2 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.nudStart).BeginInit();
            this.nudInkrement = new System.Windows.Forms.NumericUpDown();
            this.Label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)this.nudInkrement).BeginInit();
            this.tbFormat = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbNummerngeneratorVerwenden = new System.Windows.Forms.CheckBox();
            this.btnInfo = new System.Windows.Forms.Button();
            base.SuspendLayout();
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(122, 181);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 0;
            this.btCancel.Text = "Abbrechen";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btOk.Location = new System.Drawing.Point(12, 181);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            this.Label1.AutoSize = true;
            this.Label1.Location = new System.Drawing.Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(102, 13);
            this.Label1.TabIndex = 2;
            this.Label1.Text = "Eindeutige Identifizierung";
            this.tbIdent.Location = new System.Drawing.Point(122, 12);
            this.tbIdent.Name = "tbIdent";
            this.tbIdent.Size = new System.Drawing.Size(100, 22);
            this.tbIdent.TabIndex = 3;
            this.tbIdent.TextChanged += new System.EventHandler(this.tbIdent_TextChanged);
            this.nudStart.Location = new System.Drawing.Point(122, 38);
            this.nudStart.Maximum = new decimal(new int[] {9999, 0, 0, 0});
            this.nudStart.Name = "nudStart";
            this.nudStart.Size = new System.Drawing.Size(57, 22);
            this.nudStart.TabIndex = 4;
            this.nudStart.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(12, 40);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(54, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Startwert";
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(12, 66);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(59, 13);
            this.Label3.TabIndex = 2;
            this.Label3.Text = "Inkrement";
            this.nudInkrement.Location = new System.Drawing.Point(122, 64);
            this.nudInkrement.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.nudInkrement.Name = "nudInkrement";
            this.nudInkrement.Size = new System.Drawing.Size(57, 22);
            this.nudInkrement.TabIndex = 4;
            this.nudInkrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nudInkrement.Value = new decimal(new int[] {1, 0, 0, 0});
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(12, 93);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(43, 13);
            this.Label4.TabIndex = 2;
            this.Label4.Text = "Format";
            this.tbFormat.Location = new System.Drawing.Point(122, 90);
            this.tbFormat.Name = "tbFormat";
            this.tbFormat.Size = new System.Drawing.Size(57, 22);
            this.tbFormat.TabIndex = 3;
            this.tbFormat.Text = "000";
            this.tbFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(185, 93);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(55, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "#een/zwei/drei# !";
            this.cbNummerngeneratorVerwenden.Location = new System.Drawing.Point(15, 125);
            this.cbNummerngeneratorVerwenden.Name = "cbNummerngeneratorVerwenden";
            this.cbNummerngeneratorVerwenden.Size = new System.Drawing.Size(225, 50);
            this.cbNummerngeneratorVerwenden.TabIndex = 5;
            this.cbNummerngeneratorVerwenden.Text = "Wird der Nummerngenerator verwendet?";
            this.cbNummerngeneratorVerwenden.UseVisualStyleBackColor = true;
            this.cbNummerngeneratorVerwenden.CheckedChanged += new System.EventHandler(this.cbNummerngeneratorVerwenden_CheckedChanged);
            this.btnInfo.Image = Resources.InfoButton;
            this.btnInfo.Location = new System.Drawing.Point(246, 131);
            this.btnInfo.Name = "btnInfo";
            this.btnInfo.Size = new System.Drawing.Size(32, 32);
            this.btnInfo.TabIndex = 6;
            this.btnInfo.UseVisualStyleBackColor = true;
            this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            base.ClientSize = new System.Drawing.Size(290, 217);
            base.Controls.Add(this.btnInfo);
            base.Controls.Add(this.cbNummerngeneratorVerwenden);
            base.Controls.Add(this.nudInkrement);
            base.Controls.Add(this.nudStart);
            base.Controls.Add(this.Label3);
            base.Controls.Add(this.tbFormat);
            base.Controls.Add(tbIdent);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.Label4);
            base.Controls.Add(this.Label2);
            base.Controls.Add(Label1);
            base.Controls.Add(this.btOk);
            base.Controls.Add(this.btCancel);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.Name = "FrmÄnderungsregel";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zähler definieren";
            ((System.ComponentModel.ISupportInitialize)this.nudStart).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.nudInkrement).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

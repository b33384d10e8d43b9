namespace InventorTools
{
    partial class frmAuswahlsatz
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuswahlsatz));
            this.txtFilter = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.cmbFilterType = new System.Windows.Forms.ComboBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.linkHelp = new System.Windows.Forms.LinkLabel();
            this.lblCounter = new System.Windows.Forms.Label();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.lblFavoritName = new System.Windows.Forms.Label();
            this.chkBrowserEinklappen = new System.Windows.Forms.CheckBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.chkRekursiv = new System.Windows.Forms.CheckBox();
            this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // txtFilter
            // 
            this.txtFilter.Location = new System.Drawing.Point(201, 37);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(120, 20);
            this.txtFilter.TabIndex = 1;
            this.ToolTip1.SetToolTip(this.txtFilter, "Teilfavorit des aktuellen Typs eingeben.\r\nExample: (Senkung -Loch -Kavität -Graph" +
        " -Bezug -*Skizze -SketchBlocks)\r\n");
            this.txtFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFilter_KeyDown);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 102);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(136, 38);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Auswahlsatz starten";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOML_Click);
            // 
            // cmbFilterType
            // 
            this.cmbFilterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFilterType.FormattingEnabled = true;
            this.cmbFilterType.Location = new System.Drawing.Point(12, 36);
            this.cmbFilterType.Name = "cmbFilterType";
            this.cmbFilterType.Size = new System.Drawing.Size(136, 21);
            this.cmbFilterType.TabIndex = 4;
            this.cmbFilterType.SelectedIndexChanged += new System.EventHandler(this.cmbFilterType_SelectedIndexChanged);
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(201, 102);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(120, 38);
            this.btnReset.TabIndex = 6;
            this.btnReset.Text = "Markierung entfernen";
            this.ToolTip1.SetToolTip(this.btnReset, EmbeddedStringTable.Lookup(26515));
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // linkHelp
            // 
            this.linkHelp.AutoSize = true;
            this.linkHelp.Location = new System.Drawing.Point(12, 187);
            this.linkHelp.Name = "linkHelp";
            this.linkHelp.Size = new System.Drawing.Size(112, 13);
            this.linkHelp.TabIndex = 7;
            this.linkHelp.TabStop = true;
            this.linkHelp.Text = "Email an den Entwickler";
            this.linkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkHelp_LinkClicked);
            // 
            // lblCounter
            // 
            this.lblCounter.AutoSize = true;
            this.lblCounter.Location = new System.Drawing.Point(12, 166);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(16, 13);
            this.lblCounter.TabIndex = 5;
            this.lblCounter.Text = "0 Teile ausgewählt";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(375, 174);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Abbrechen";
            this.cmdCancel.UseVisualStyleBackColor = true;
            // 
            // lblFavoritName
            // 
            this.lblFavoritName.AutoSize = true;
            this.lblFavoritName.BackColor = System.Drawing.SystemColors.Control;
            this.lblFavoritName.Location = new System.Drawing.Point(111, 166);
            this.lblFavoritName.Name = "lblFavoritName";
            this.lblFavoritName.Size = new System.Drawing.Size(212, 13);
            this.lblFavoritName.TabIndex = 9;
            this.lblFavoritName.Text = "Auswahlsatz Name";
            this.lblFavoritName.Visible = false;
            // 
            // chkBrowserEinklappen
            // 
            this.chkBrowserEinklappen.AutoSize = true;
            this.chkBrowserEinklappen.Location = new System.Drawing.Point(211, 146);
            this.chkBrowserEinklappen.Name = "chkBrowserEinklappen";
            this.chkBrowserEinklappen.Size = new System.Drawing.Size(101, 17);
            this.chkBrowserEinklappen.TabIndex = 10;
            this.chkBrowserEinklappen.Text = EmbeddedStringTable.Lookup(30829);
            this.ToolTip1.SetToolTip(this.chkBrowserEinklappen, EmbeddedStringTable.Lookup(26279));
            this.chkBrowserEinklappen.UseVisualStyleBackColor = true;
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Location = new System.Drawing.Point(9, 9);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(153, 13);
            this.Label2.TabIndex = 61;
            this.Label2.Text = "Version 2021.4.17";
            // 
            // chkRekursiv
            // 
            this.chkRekursiv.AutoSize = true;
            this.chkRekursiv.Location = new System.Drawing.Point(15, 146);
            this.chkRekursiv.Name = "chkRekursiv";
            this.chkRekursiv.Size = new System.Drawing.Size(106, 17);
            this.chkRekursiv.TabIndex = 62;
            this.chkRekursiv.Text = "Unterbaugrupp.";
            this.chkRekursiv.UseVisualStyleBackColor = true;
            // 
            // frmAuswahlsatz
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(334, 211);
            this.Controls.Add(this.chkRekursiv);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.chkBrowserEinklappen);
            this.Controls.Add(this.lblFavoritName);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.linkHelp);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.lblCounter);
            this.Controls.Add(this.cmbFilterType);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtFilter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAuswahlsatz";
            this.Text = "Auswahlsatz";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmAuswahlsatz_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuswahlsatz_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAuswahlsatz_FormClosed);
            this.Shown += new System.EventHandler(this.frmAuswahlsatz_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmAuswahlsatz_HelpRequested);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtFilter;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.ComboBox cmbFilterType;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.LinkLabel linkHelp;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.Label lblFavoritName;
        private System.Windows.Forms.CheckBox chkBrowserEinklappen;
        private System.Windows.Forms.Label Label2;
        private System.Windows.Forms.CheckBox chkRekursiv;
        private System.Windows.Forms.ToolTip ToolTip1;
    }
}

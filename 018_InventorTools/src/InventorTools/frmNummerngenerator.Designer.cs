namespace InventorTools
{
    partial class frmNummerngenerator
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
            this.cbSchemawahl = new System.Windows.Forms.ComboBox();
            this.lblSchemawahl = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.txtZählerdatei = new System.Windows.Forms.TextBox();
            this.txtNummerndatei = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnIgnorieren = new System.Windows.Forms.Button();
            this.btnAbbruch = new System.Windows.Forms.Button();
            this.btnSpeichern = new System.Windows.Forms.Button();
            this.txtDisplayname = new System.Windows.Forms.TextBox();
            this.lblDisplayname = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbSchemawahl
            // 
            this.cbSchemawahl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSchemawahl.FormattingEnabled = true;
            this.cbSchemawahl.Location = new System.Drawing.Point(121, 3);
            this.cbSchemawahl.Name = "cbSchemawahl";
            this.cbSchemawahl.Size = new System.Drawing.Size(182, 21);
            this.cbSchemawahl.TabIndex = 1;
            this.cbSchemawahl.SelectedIndexChanged += new System.EventHandler(this.cbSchemawahl_SelectedIndexChanged);
            // 
            // lblSchemawahl
            // 
            this.lblSchemawahl.AutoSize = true;
            this.lblSchemawahl.Location = new System.Drawing.Point(8, 6);
            this.lblSchemawahl.Name = "lblSchemawahl";
            this.lblSchemawahl.Size = new System.Drawing.Size(92, 13);
            this.lblSchemawahl.TabIndex = 0;
            this.lblSchemawahl.Text = "Nummernschema:";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(9, 9);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.txtZählerdatei);
            this.splitContainer1.Panel1.Controls.Add(this.txtNummerndatei);
            this.splitContainer1.Panel1.Controls.Add(this.cbSchemawahl);
            this.splitContainer1.Panel1.Controls.Add(this.lblSchemawahl);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(369, 252);
            this.splitContainer1.SplitterDistance = 33;
            this.splitContainer1.TabIndex = 0;
            // 
            // txtZählerdatei
            // 
            this.txtZählerdatei.Location = new System.Drawing.Point(317, 11);
            this.txtZählerdatei.Name = "txtZählerdatei";
            this.txtZählerdatei.Size = new System.Drawing.Size(73, 20);
            this.txtZählerdatei.TabIndex = 3;
            this.txtZählerdatei.Visible = false;
            // 
            // txtNummerndatei
            // 
            this.txtNummerndatei.Location = new System.Drawing.Point(309, 3);
            this.txtNummerndatei.Name = "txtNummerndatei";
            this.txtNummerndatei.Size = new System.Drawing.Size(73, 20);
            this.txtNummerndatei.TabIndex = 2;
            this.txtNummerndatei.Visible = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.AutoScroll = true;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.btnIgnorieren);
            this.splitContainer2.Panel2.Controls.Add(this.btnAbbruch);
            this.splitContainer2.Panel2.Controls.Add(this.btnSpeichern);
            this.splitContainer2.Panel2.Controls.Add(this.txtDisplayname);
            this.splitContainer2.Panel2.Controls.Add(this.lblDisplayname);
            this.splitContainer2.Size = new System.Drawing.Size(369, 215);
            this.splitContainer2.SplitterDistance = 143;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnIgnorieren
            // 
            this.btnIgnorieren.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIgnorieren.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnIgnorieren.Location = new System.Drawing.Point(64, 41);
            this.btnIgnorieren.Name = "btnIgnorieren";
            this.btnIgnorieren.Size = new System.Drawing.Size(95, 23);
            this.btnIgnorieren.TabIndex = 4;
            this.btnIgnorieren.Text = "Ignorieren";
            this.btnIgnorieren.UseVisualStyleBackColor = true;
            this.btnIgnorieren.Click += new System.EventHandler(this.btnIgnorieren_Click);
            // 
            // btnAbbruch
            // 
            this.btnAbbruch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbbruch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAbbruch.Location = new System.Drawing.Point(165, 41);
            this.btnAbbruch.Name = "btnAbbruch";
            this.btnAbbruch.Size = new System.Drawing.Size(95, 23);
            this.btnAbbruch.TabIndex = 2;
            this.btnAbbruch.Text = "Abbrechen";
            this.btnAbbruch.UseVisualStyleBackColor = true;
            this.btnAbbruch.Click += new System.EventHandler(this.btnAbbruch_Click);
            // 
            // btnSpeichern
            // 
            this.btnSpeichern.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSpeichern.Location = new System.Drawing.Point(266, 41);
            this.btnSpeichern.Name = "btnSpeichern";
            this.btnSpeichern.Size = new System.Drawing.Size(95, 23);
            this.btnSpeichern.TabIndex = 3;
            this.btnSpeichern.Text = "Speichern";
            this.btnSpeichern.UseVisualStyleBackColor = true;
            this.btnSpeichern.Click += new System.EventHandler(this.btnSpeichern_Click);
            // 
            // txtDisplayname
            // 
            this.txtDisplayname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDisplayname.Location = new System.Drawing.Point(121, 6);
            this.txtDisplayname.Name = "txtDisplayname";
            this.txtDisplayname.ReadOnly = true;
            this.txtDisplayname.Size = new System.Drawing.Size(240, 20);
            this.txtDisplayname.TabIndex = 1;
            // 
            // lblDisplayname
            // 
            this.lblDisplayname.AutoSize = true;
            this.lblDisplayname.Location = new System.Drawing.Point(8, 9);
            this.lblDisplayname.Name = "lblDisplayname";
            this.lblDisplayname.Size = new System.Drawing.Size(93, 13);
            this.lblDisplayname.TabIndex = 0;
            this.lblDisplayname.Text = "Neuer Dateiname:";
            // 
            // frmNummerngenerator
            // 
            this.AcceptButton = this.btnSpeichern;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(387, 270);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimumSize = new System.Drawing.Size(403, 309);
            this.Name = "frmNummerngenerator";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nummerngenerator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmNummerngenerator_FormClosing);
            this.Load += new System.EventHandler(this.frmNummerngenerator_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cbSchemawahl;
        private System.Windows.Forms.Label lblSchemawahl;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnAbbruch;
        private System.Windows.Forms.Button btnSpeichern;
        private System.Windows.Forms.TextBox txtDisplayname;
        private System.Windows.Forms.Label lblDisplayname;
        private System.Windows.Forms.TextBox txtZählerdatei;
        private System.Windows.Forms.TextBox txtNummerndatei;
        private System.Windows.Forms.Button btnIgnorieren;
    }
}

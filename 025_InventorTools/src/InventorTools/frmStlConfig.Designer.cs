namespace InventorTools
{
    partial class frmStlConfig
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

        #region dev generated code
        private void InitializeComponent()
        {
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.tl1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblUnit2 = new System.Windows.Forms.Label();
            this.lbl4 = new System.Windows.Forms.Label();
            this.lbl1 = new System.Windows.Forms.Label();
            this.lbl0 = new System.Windows.Forms.Label();
            this.lbl2 = new System.Windows.Forms.Label();
            this.lbl3 = new System.Windows.Forms.Label();
            this.cb1 = new System.Windows.Forms.CheckBox();
            this.nud0 = new System.Windows.Forms.NumericUpDown();
            this.nud1 = new System.Windows.Forms.NumericUpDown();
            this.nud2 = new System.Windows.Forms.NumericUpDown();
            this.lblUnit0 = new System.Windows.Forms.Label();
            this.lblUnit1 = new System.Windows.Forms.Label();
            this.nud3 = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lbl5 = new System.Windows.Forms.Label();
            this.tl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).BeginInit();
            this.SuspendLayout();
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.Location = new System.Drawing.Point(13, 13);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(110, 17);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "Export Whole File";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.AjusteValeurDefaut);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(129, 13);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(117, 17);
            this.rb2.TabIndex = 0;
            this.rb2.Text = "Include Owner\'s File";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // tl1
            // 
            this.tl1.ColumnCount = 3;
            this.tl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.20755F));
            this.tl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.79245F));
            this.tl1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tl1.Controls.Add(this.lblUnit2, 2, 2);
            this.tl1.Controls.Add(this.lbl4, 0, 4);
            this.tl1.Controls.Add(this.lbl3, 0, 3);
            this.tl1.Controls.Add(this.nud1, 1, 1);
            this.tl1.Controls.Add(this.cb1, 1, 4);
            this.tl1.Controls.Add(this.nud0, 1, 0);
            this.tl1.Controls.Add(this.lbl1, 0, 1);
            this.tl1.Controls.Add(this.lbl2, 0, 2);
            this.tl1.Controls.Add(this.lbl0, 0, 0);
            this.tl1.Controls.Add(this.nud2, 1, 2);
            this.tl1.Controls.Add(this.lblUnit0, 2, 0);
            this.tl1.Controls.Add(this.lblUnit1, 2, 1);
            this.tl1.Controls.Add(this.nud3, 1, 3);
            this.tl1.Location = new System.Drawing.Point(13, 36);
            this.tl1.Name = "tl1";
            this.tl1.RowCount = 5;
            this.tl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tl1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tl1.Size = new System.Drawing.Size(233, 130);
            this.tl1.TabIndex = 1;
            // 
            // lblUnit2
            // 
            this.lblUnit2.AutoSize = true;
            this.lblUnit2.Location = new System.Drawing.Point(210, 56);
            this.lblUnit2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblUnit2.Name = "lblUnit2";
            this.lblUnit2.Size = new System.Drawing.Size(16, 13);
            this.lblUnit2.TabIndex = 16;
            this.lblUnit2.Text = "m";
            // 
            // lbl4
            // 
            this.lbl4.AutoSize = true;
            this.lbl4.Location = new System.Drawing.Point(4, 108);
            this.lbl4.Margin = new System.Windows.Forms.Padding(4);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(108, 13);
            this.lbl4.TabIndex = 8;
            this.lbl4.Text = "Bounding Diameter";
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(4, 30);
            this.lbl1.Margin = new System.Windows.Forms.Padding(4);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(121, 18);
            this.lbl1.TabIndex = 2;
            this.lbl1.Text = "Angular Tolerance";
            // 
            // lbl0
            // 
            this.lbl0.AutoSize = true;
            this.lbl0.Location = new System.Drawing.Point(4, 4);
            this.lbl0.Margin = new System.Windows.Forms.Padding(4);
            this.lbl0.Name = "lbl0";
            this.lbl0.Size = new System.Drawing.Size(114, 13);
            this.lbl0.TabIndex = 0;
            this.lbl0.Text = "Surface Deviation";
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(4, 56);
            this.lbl2.Margin = new System.Windows.Forms.Padding(4);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(102, 13);
            this.lbl2.TabIndex = 3;
            this.lbl2.Text = "Distance Tolerance";
            // 
            // lbl3
            // 
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(4, 82);
            this.lbl3.Margin = new System.Windows.Forms.Padding(4);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(92, 13);
            this.lbl3.TabIndex = 4;
            this.lbl3.Text = "Min Element Size";
            // 
            // cb1
            // 
            this.cb1.AutoSize = true;
            this.cb1.Location = new System.Drawing.Point(134, 109);
            this.cb1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.cb1.Name = "cb1";
            this.cb1.Size = new System.Drawing.Size(15, 14);
            this.cb1.TabIndex = 9;
            this.cb1.UseVisualStyleBackColor = true;
            // 
            // nud0
            // 
            this.nud0.DecimalPlaces = 3;
            this.nud0.Dock = System.Windows.Forms.DockStyle.Top;
            this.nud0.Location = new System.Drawing.Point(134, 3);
            this.nud0.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            196608});
            this.nud0.Name = "nud0";
            this.nud0.Size = new System.Drawing.Size(70, 22);
            this.nud0.TabIndex = 10;
            this.nud0.Value = new decimal(new int[] {
            5,
            0,
            0,
            196608});
            // 
            // nud1
            // 
            this.nud1.Dock = System.Windows.Forms.DockStyle.Top;
            this.nud1.Location = new System.Drawing.Point(134, 29);
            this.nud1.Maximum = new decimal(new int[] {
            41,
            0,
            0,
            0});
            this.nud1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud1.Name = "nud1";
            this.nud1.Size = new System.Drawing.Size(70, 22);
            this.nud1.TabIndex = 11;
            this.nud1.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // nud2
            // 
            this.nud2.Dock = System.Windows.Forms.DockStyle.Top;
            this.nud2.Location = new System.Drawing.Point(134, 55);
            this.nud2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nud2.Name = "nud2";
            this.nud2.Size = new System.Drawing.Size(70, 22);
            this.nud2.TabIndex = 12;
            this.nud2.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // lblUnit0
            // 
            this.lblUnit0.AutoSize = true;
            this.lblUnit0.Location = new System.Drawing.Point(210, 4);
            this.lblUnit0.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblUnit0.Name = "lblUnit0";
            this.lblUnit0.Size = new System.Drawing.Size(16, 13);
            this.lblUnit0.TabIndex = 14;
            this.lblUnit0.Text = "m";
            // 
            // lblUnit1
            // 
            this.lblUnit1.AutoSize = true;
            this.lblUnit1.Location = new System.Drawing.Point(210, 30);
            this.lblUnit1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.lblUnit1.Name = "lblUnit1";
            this.lblUnit1.Size = new System.Drawing.Size(11, 13);
            this.lblUnit1.TabIndex = 15;
            this.lblUnit1.Text = "°";
            // 
            // nud3
            // 
            this.nud3.DecimalPlaces = 1;
            this.nud3.Dock = System.Windows.Forms.DockStyle.Top;
            this.nud3.Location = new System.Drawing.Point(134, 81);
            this.nud3.Maximum = new decimal(new int[] {
            215,
            0,
            0,
            65536});
            this.nud3.Name = "nud3";
            this.nud3.Size = new System.Drawing.Size(70, 22);
            this.nud3.TabIndex = 13;
            this.nud3.Value = new decimal(new int[] {
            215,
            0,
            0,
            65536});
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(94, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(231, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // lbl5
            // 
            this.lbl5.AutoSize = true;
            this.lbl5.Location = new System.Drawing.Point(14, 172);
            this.lbl5.Name = "lbl5";
            this.lbl5.Size = new System.Drawing.Size(145, 13);
            this.lbl5.TabIndex = 3;
            this.lbl5.Text = "STL Tolerance from ModelView:";
            // 
            // frmStlConfig
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(262, 239);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tl1);
            this.Controls.Add(this.rb2);
            this.Controls.Add(this.rb1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmStlConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "STL Save Options";
            this.Load += new System.EventHandler(this.STLOptionsForm_Load);
            this.tl1.ResumeLayout(false);
            this.tl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.TableLayoutPanel tl1;
        private System.Windows.Forms.Label lbl4;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.Label lbl0;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.CheckBox cb1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lbl5;
        private System.Windows.Forms.NumericUpDown nud0;
        private System.Windows.Forms.NumericUpDown nud1;
        private System.Windows.Forms.NumericUpDown nud3;
        private System.Windows.Forms.NumericUpDown nud2;
        private System.Windows.Forms.Label lblUnit2;
        private System.Windows.Forms.Label lblUnit0;
        private System.Windows.Forms.Label lblUnit1;
    }
}

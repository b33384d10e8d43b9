using System.Data;

namespace ITiPropertyBrowser
{
  partial class frmIPropSync
  {
    /// <summary>
    /// Neue Zeile: Beschreibung und Metadatenfeld, die Werte und Sync-Markierungen bleiben leer.
    /// </summary>
    private void AddRow(DataTable tabelle, string beschreibung, string metadatenfeld)
    {
      tabelle.Rows.Add(null, beschreibung, null, null, null, metadatenfeld);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.dgIPropGrid = new System.Windows.Forms.DataGridView();
      this.button1 = new System.Windows.Forms.Button();
      this.button2 = new System.Windows.Forms.Button();
      this.chkAutoSync = new System.Windows.Forms.CheckBox();
      this.linkLabel1 = new System.Windows.Forms.LinkLabel();
      this.btnSync = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgIPropGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
      this.splitContainer1.Panel1.Controls.Add(this.dgIPropGrid);
      this.splitContainer1.Panel2.Controls.Add(this.button1);
      this.splitContainer1.Panel2.Controls.Add(this.button2);
      this.splitContainer1.Panel2.Controls.Add(this.chkAutoSync);
      this.splitContainer1.Panel2.Controls.Add(this.linkLabel1);
      this.splitContainer1.Panel2.Controls.Add(this.btnSync);
      this.splitContainer1.Panel2.Controls.Add(this.btnCancel);
      this.splitContainer1.Size = new System.Drawing.Size(684, 461);
      this.splitContainer1.SplitterDistance = 400;
      // 
      // dgIPropGrid
      // 
      this.dgIPropGrid.AllowUserToAddRows = false;
      this.dgIPropGrid.AllowUserToDeleteRows = false;
      this.dgIPropGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
      this.dgIPropGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dgIPropGrid.Name = "dgIPropGrid";
      this.dgIPropGrid.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgIPropGrid_CellValueChanged);
      this.dgIPropGrid.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgIPropGridCellFormatNeu);
      // 
      // button1
      // 
      this.button1.Location = new System.Drawing.Point(12, 15);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(90, 25);
      // 
      // button2
      // 
      this.button2.Location = new System.Drawing.Point(108, 15);
      this.button2.Name = "button2";
      this.button2.Size = new System.Drawing.Size(90, 25);
      // 
      // chkAutoSync
      // 
      this.chkAutoSync.AutoSize = true;
      this.chkAutoSync.Location = new System.Drawing.Point(210, 19);
      this.chkAutoSync.Name = "chkAutoSync";
      this.chkAutoSync.CheckedChanged += new System.EventHandler(this.CBAutoSync_CheckedChanged);
      // 
      // linkLabel1
      // 
      this.linkLabel1.AutoSize = true;
      this.linkLabel1.Location = new System.Drawing.Point(330, 20);
      this.linkLabel1.Name = "linkLabel1";
      this.linkLabel1.Text = "Hilfe";
      this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
      // 
      // btnSync
      // 
      this.btnSync.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnSync.Location = new System.Drawing.Point(436, 15);
      this.btnSync.Name = "btnSync";
      this.btnSync.Size = new System.Drawing.Size(140, 25);
      this.btnSync.Click += new System.EventHandler(this.SyncData);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      this.btnCancel.Location = new System.Drawing.Point(582, 15);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(90, 25);
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // frmIPropSync
      // 
      this.ClientSize = new System.Drawing.Size(684, 461);
      this.Controls.Add(this.splitContainer1);
      this.HelpButton = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmIPropSync";
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Shown += new System.EventHandler(this.frmIPropSync_Shown);
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmIPropSync_HelpButtonClicked);
      this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.syncHelpRequested);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.Panel2.PerformLayout();
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dgIPropGrid)).EndInit();
      this.ResumeLayout(false);
    }
  }
}

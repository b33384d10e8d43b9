using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
namespace LicenceApiClient;

public class frmLizenzenTabelle : Form
{
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tlpLayout;
    private Button buttonSpeichern;
    private DataGridView dataGridView;

    public frmLizenzenTabelle(DataTable dt)
    {
        InitializeComponent();
        dataGridView.DataSource = dt;
    }

    private void frmLizenzenTabelle_Load(object sender, EventArgs e)
    {

    }

    private void btnSaveAs_Click(object sender, EventArgs e)
    {
        SaveFileDialog sfd = new SaveFileDialog { Filter = "csv|*.csv" };

        if (sfd.ShowDialog() == DialogResult.OK)
            try
            {
                var dtblSrc = dataGridView.DataSource as DataTable;

                var sb = new System.Text.StringBuilder();
                var headers = dtblSrc.Columns.Cast<DataColumn>()
                    .Select(p => p.ColumnName);
                sb.AppendLine(string.Join(",", headers));

                foreach (DataRow row in dtblSrc.Rows)
                {
                    var values = row.ItemArray
                        .Select(p => { var s = p.ToString(); return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s; });
                    sb.AppendLine(string.Join(",", values));
                }

                System.IO.File.WriteAllText(sfd.FileName, sb.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        tlpLayout = new TableLayoutPanel();
        buttonSpeichern = new Button();
        dataGridView = new DataGridView();
        tlpLayout.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridView).BeginInit();
        SuspendLayout();
        // 
        // tlpLayout
        // 
        tlpLayout.ColumnCount = 1;
        tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        tlpLayout.Controls.Add(dataGridView, 0, 1);
        tlpLayout.Controls.Add(buttonSpeichern, 0, 0);
        tlpLayout.Dock = DockStyle.Fill;
        tlpLayout.Location = new Point(0, 0);
        tlpLayout.Name = "tlpLayout";
        tlpLayout.RowCount = 2;
        tlpLayout.RowStyles.Add(new RowStyle());
        tlpLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        tlpLayout.Size = new Size(800, 450);
        tlpLayout.TabIndex = 0;
        // 
        // buttonSpeichern
        // 
        buttonSpeichern.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        buttonSpeichern.AutoSize = true;
        buttonSpeichern.Location = new Point(718, 3);
        buttonSpeichern.Name = "buttonSpeichern";
        buttonSpeichern.Padding = new Padding(6, 3, 6, 3);
        buttonSpeichern.Size = new Size(79, 29);
        buttonSpeichern.TabIndex = 0;
        buttonSpeichern.Text = "Speichern";
        buttonSpeichern.UseVisualStyleBackColor = true;
        buttonSpeichern.Click += btnSaveAs_Click;
        // 
        // dataGridView
        // 
        dataGridView.AllowUserToAddRows = false;
        dataGridView.AllowUserToDeleteRows = false;
        dataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        dataGridView.Location = new Point(3, 38);
        dataGridView.Name = "dataGridView";
        dataGridView.ReadOnly = true;
        dataGridView.RowHeadersVisible = false;
        dataGridView.Size = new Size(794, 409);
        dataGridView.TabIndex = 1;
        // 
        // frmLizenzenTabelle
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(800, 450);
        Controls.Add(tlpLayout);
        Name = "frmLizenzenTabelle";
        ShowIcon = false;
        SizeGripStyle = SizeGripStyle.Show;
        Text = "Meine Lizenzen";
        Load += frmLizenzenTabelle_Load;
        tlpLayout.ResumeLayout(false);
        tlpLayout.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dataGridView).EndInit();
        ResumeLayout(false);
    }
}

using System;
using System.Windows.Forms;

namespace InventorTools
{
    /// <summary>
    /// Lists the result of a run over several documents, one row per file: 1 done, 0 left as it
    /// was or skipped, -1 failed. A click on a column header sorts by that column.
    /// </summary>
    public class Fehlerauswertung : Form
    {
        private ListView lvErgebnis;
        private ColumnHeader colDatei;
        private ColumnHeader colErgebnis;
        private Button btnOk;
        private ListViewColumnSorter sorter = new ListViewColumnSorter();

        public Fehlerauswertung(string[] dateien, int[] ergebnisse)
        {
            InitializeComponent();
            // The sorter is in place before any row is added, and every later Sort call uses it.
            lvErgebnis.ListViewItemSorter = sorter;
            // dateien and ergebnisse pair by index, so ergebnisse must hold at least as many
            // entries as dateien.
            for (int i = 0; i < dateien.Length; i++)
            {
                // Any value other than 1 or -1 shows as "-".
                string text = ergebnisse[i] == 1 ? "OK" : ergebnisse[i] == -1 ? "Fehler" : "-";
                lvErgebnis.Items.Add(new ListViewItem(new string[] { dateien[i], text }));
            }
        }

        private void lvErgebnis_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A second click on the same column turns the order round.
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
                sorter.Order = SortOrder.Descending;
            else
                sorter.Order = SortOrder.Ascending;
            sorter.SortColumn = e.Column;
            lvErgebnis.Sort();
            ListViewExtensions.SetSortIcon(lvErgebnis, sorter.SortColumn, sorter.Order);
        }

        private void InitializeComponent()
        {
            lvErgebnis = new ListView();
            colDatei = new ColumnHeader();
            colErgebnis = new ColumnHeader();
            btnOk = new Button();
            SuspendLayout();
            lvErgebnis.Columns.AddRange(new ColumnHeader[] { colDatei, colErgebnis });
            lvErgebnis.Dock = DockStyle.Fill;
            lvErgebnis.FullRowSelect = true;
            lvErgebnis.Name = "lvErgebnis";
            lvErgebnis.View = View.Details;
            lvErgebnis.ColumnClick += lvErgebnis_ColumnClick;
            colDatei.Text = "Datei";
            colDatei.Width = 420;
            colErgebnis.Text = "Ergebnis";
            colErgebnis.Width = 80;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Dock = DockStyle.Bottom;
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            AcceptButton = btnOk;
            ClientSize = new System.Drawing.Size(520, 300);
            Controls.Add(lvErgebnis);
            Controls.Add(btnOk);
            MinimizeBox = false;
            Name = "Fehlerauswertung";
            StartPosition = FormStartPosition.CenterParent;
            Text = "Fehlerauswertung";
            ResumeLayout(false);
        }
    }
}

/*
 * Loads and saves the settings of two configuration grids and handles row moves within the first
 * grid. On enter, stored HTML-encoded XML strings are read from settingsTable into DataTables: the
 * command table is bound to dataGridView1, and the configuration table's rows are copied into
 * dataGridView2, whose description column is a combo box. On leave, each row of dataGridView2 is
 * checked; only when no row fails are both grids written back as XML and the control values saved.
 * isDirty links the two handlers: a failed check stops the next enter from reloading, so the
 * user's edits stay visible. MoveRowUp and MoveRowDown go through SwapRows, which rebuilds the
 * bound table through GetGridDataTable.
 */
using ITLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Web;

namespace InventorTools
{
    public partial class frmKonfig : Form
    {

        /// <summary>
        /// Liest die Tabellen ein.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateIProperties_Enter(object sender, EventArgs e)
        {
            // After a failed check in UpdateIProperties_Leave, isDirty is still true, so nothing
            // is reloaded and the grids keep the unsaved input.
            if (isDirty) return;
            Control cc = (Control)sender;
            LoadControlValues(cc, cc.Name, settingsTable, KONFIGNAME);
            // isLoaded stays false while values are loaded and is set back to true only at the end
            // of the method.
            isLoaded = false;
            //Lese dt_commands vom Nutzerbereich ein.
            string dir_konfig = cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(6062));
            DataTable dt_commands = new DataTable("dt_commands");
            dt_commands.Columns.Add(StringResourceLoader.GetString(6040), typeof(System.String));
            dt_commands.Columns.Add(StringResourceLoader.GetString(6109), typeof(System.String));
            // With no stored value, the table keeps only its two columns and the grid shows no
            // rows.
            if (!String.IsNullOrEmpty(dir_konfig))
            {
                // The stored value is HTML-encoded XML, the counterpart of HtmlEncode in
                // UpdateIProperties_Leave, so it must be decoded before ReadXml.
                dir_konfig = HttpUtility.HtmlDecode(dir_konfig);
                StringReader stringReader = new StringReader(dir_konfig);
                dt_commands.ReadXml(stringReader);
            }
            dataGridView1.DataSource = dt_commands;
            //Lese dt_konfiguration vom Nutzerbereich ein.
            DataTable dt_configuration = new DataTable("dt_konfiguration");
            // These column names match the DataPropertyName of the grid columns created below, so
            // each DataRow value reaches the matching cell by name.
            dt_configuration.Columns.Add("index", typeof(System.String));
            dt_configuration.Columns.Add("spinner", typeof(System.String));
            dt_configuration.Columns.Add("description", typeof(System.String));
            dir_konfig = cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(5935));
            if (!String.IsNullOrEmpty(dir_konfig))
            {
                dir_konfig = HttpUtility.HtmlDecode(dir_konfig);
                StringReader stringReader1 = new StringReader(dir_konfig);
                dt_configuration.ReadXml(stringReader1);
            }
            //Auswahlliste für die Spalte description.
            DataTable dt_tabs = new DataTable("dt_tabs");
            dt_tabs.Columns.Add("description", typeof(System.String));
            dt_tabs.Rows.Add(StringResourceLoader.GetString(4293));
            dt_tabs.Rows.Add(StringResourceLoader.GetString(4291));
            dt_tabs.Rows.Add(StringResourceLoader.GetString(4315));
            dt_tabs.Rows.Add(StringResourceLoader.GetString(4296));
            // The primary key on description lets Rows.Contains look up a value below; values that
            // are not in this list are never written into the combo column.
            dt_tabs.PrimaryKey = new DataColumn[] { dt_tabs.Columns["description"] };

            //Alle Spalten erstellen
            if (!dataGridView2.Columns.Contains("index"))
            {
                DataGridViewTextBoxColumn text_column = new DataGridViewTextBoxColumn();
                text_column.DataPropertyName = "index";
                text_column.Name = "index";
                dataGridView2.Columns.Add(text_column);
            }
            if (!dataGridView2.Columns.Contains("spinner"))
            {
                DataGridViewTextBoxColumn text_column = new DataGridViewTextBoxColumn();
                text_column.DataPropertyName = "spinner";
                text_column.Name = "spinner";
                dataGridView2.Columns.Add(text_column);
            }

            if (!dataGridView2.Columns.Contains("description"))
            {
                DataGridViewComboBoxColumn combo_column = new DataGridViewComboBoxColumn();
                combo_column.DataPropertyName = "description";
                combo_column.Name = "description";
                combo_column.Items.Add("description");
                combo_column.ValueMember = "description";
                combo_column.DataSource = dt_tabs;
                combo_column.DisplayMember = dt_tabs.Columns["description"].ColumnName;
                combo_column.ValueMember = dt_tabs.Columns["description"].ColumnName;
                dataGridView2.Columns.Add(combo_column);
            }
            //Dann die gelesenen Commands bzw. Werte in die Zeilen schreiben into datagridview
            if (dataGridView2.Rows.Count < 2)
            {
                foreach (DataRow row in dt_configuration.Rows)
                {
                    // Each cell starts as an empty string, so DBNull or missing values show as
                    // blank cells and never reach the grid as null.
                    string[] values = new string[3] { "", "", "" };
                    if (!(row[0] is DBNull))
                        values[0] = (string)row[0];
                    if (!(row[1] is DBNull))
                        values[1] = (string)row[1];
                    // A description is taken only when the read table has exactly three columns,
                    // and only if it is one of the four entries in dt_tabs; otherwise the cell
                    // stays empty.
                    if (dt_configuration.Columns.Count == 3)
                    {
                        if (!(row[2] is DBNull))
                        {
                            if (dt_tabs.Rows.Contains((string)row[2]))
                            {
                                values[2] = (string)row[2];
                            }
                        }
                    }
                    dataGridView2.Rows.Add(values);
                }

            }
            isLoaded = true;
        }


        /// <summary>
        /// Schreibt die Werte in die Konfiguration.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateIProperties_Leave(object sender, EventArgs e)
        {
            // Collects one text entry per rejected row for the message box below.
            string strfehler = "";
            // isDirty is reset first, so only the checks in this run decide whether the data is
            // saved.
            isDirty = false;
            // With button4 disabled the method returns before any check or write, and isDirty
            // stays false.
            if (!button4.Enabled) return;
            DataTable dataTable1 = new DataTable("dt_configuration");
            // The cell lookups below use the same resource column names as this table, so the
            // grid's columns must carry these names.
            dataTable1.Columns.Add(StringResourceLoader.GetString(4277), typeof(System.String));
            dataTable1.Columns.Add(StringResourceLoader.GetString(4240), typeof(System.String));
            dataTable1.Columns.Add(StringResourceLoader.GetString(4230), typeof(System.String));
            foreach (DataGridViewRow row in dataGridView2.Rows)
            {
                // The placeholder row for new entries is skipped, because its cells are empty and
                // would always fail the index check.
                if (!row.IsNewRow)
                {
                    // wenn der Index leer ist
                    if (String.IsNullOrEmpty((string)row.Cells[StringResourceLoader.GetString(4277)].Value))
                    {
                        strfehler += "Index: " + row.Index.ToString() + "Column e. zeile: ";
                        isDirty = true;
                    }
                    else
                    {
                        // When checkBox682 is checked, a row must have a value in the second or
                        // the third column; a row with neither is reported and is not added to
                        // dataTable1.
                        if (String.IsNullOrEmpty((string)row.Cells[StringResourceLoader.GetString(4240)].Value)
                            && checkBox682.Checked
                            && String.IsNullOrEmpty((string)row.Cells[StringResourceLoader.GetString(4230)].Value))
                        {
                            strfehler += (string)row.Cells[StringResourceLoader.GetString(4277)].Value + StringResourceLoader.GetString(4171);
                            isDirty = true;
                            continue;
                        }
                        dataTable1.Rows.Add(row.Cells[StringResourceLoader.GetString(4277)].Value, row.Cells[StringResourceLoader.GetString(4240)].Value, row.Cells[StringResourceLoader.GetString(4230)].Value);
                    }
                }
            }
            // On any error the method returns before anything is written, so settingsTable keeps
            // its previous values.
            if (isDirty)
            {
                MessageBox.Show(this, "Please recheck:\n" + strfehler, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Schreibe die Tabellen in die Konfiguration.
            DataTable dataTable2 = GetGridDataTable(dataGridView1);

            using (StringWriter stringWriter = new StringWriter())
            {
                // IgnoreSchema writes only the rows, which is why the enter handlers first create
                // the columns and then call ReadXml.
                dataTable2.WriteXml(stringWriter, XmlWriteMode.IgnoreSchema);
                string str = stringWriter.ToString();
                // HTML-encoding the XML is undone by HtmlDecode when the value is read back.
                str = HttpUtility.HtmlEncode(str);
                cITKonfig.ZeileAktualisieren(settingsTable, KONFIGNAME + StringResourceLoader.GetString(4112), str);
            }

            using (StringWriter stringWriter = new StringWriter())
            {
                dataTable1.WriteXml(stringWriter, XmlWriteMode.IgnoreSchema);
                string str = stringWriter.ToString();
                str = HttpUtility.HtmlEncode(str);
                cITKonfig.ZeileAktualisieren(settingsTable, KONFIGNAME + StringResourceLoader.GetString(4546), str);
            }

            Control cc = (Control)sender;
            // Control values are saved only after both tables have been written.
            SaveControlValues(cc, cc.Name);
        }

        /// <summary>
        /// Wird gezogen, wenn die maustaste klick unterhalten tut.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnGridMouseDown(object sender, MouseEventArgs e)
        {
            Size size;
            // HitTest returns -1 when the point is not on a row, for example on a header or empty
            // space.
            this.dragRowIndex = this.dataGridView1.HitTest(e.X, e.Y).RowIndex;
            if (this.dragRowIndex != -1)
            {
                Size dragSize = SystemInformation.DragSize;
                size = dragSize;
                // The box is centred on the click point; with a DragSize of 4×4 and a click at
                // (100, 50), the rectangle starts at (98, 48) and is 4×4.
                this.dragBox = new Rectangle(new Point(e.X - size.Width / 2, e.Y - size.Height / 2), dragSize);
            }
            else
            {
                // Rectangle.Empty marks that no row was hit.
                this.dragBox = Rectangle.Empty;
            }
        }




        private void OnGridDragDrop(object sender, DragEventArgs e)
        {
        }

        private void OnGridDragEnter(object sender, DragEventArgs e)
        {
        }

        private void OnGridMouseMove(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Verschiebt den ausgewählten Befehl nach oben.
        /// Im dataGridView und DataTable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveRowUp(object sender, EventArgs e)
        {
            // Nothing happens unless exactly one row is selected.
            if (dataGridView1.SelectedRows.Count == 1)
            {
                // index für move up vorschläge berechnen.
                int index = dataGridView1.SelectedRows[0].Index;
                int newIndex;
                // Example: a selected row at index 3 gives a newIndex of 2; only index 0 takes the
                // other branch.
                if (index > 0)
                {
                    newIndex = index - 1;
                }
                else
                {
                    newIndex = dataGridView1.RowCount - 1;
                }
                SwapRows(index, newIndex);
            }
        }

        /// <summary>
        /// Verschiebt den ausgewählten Befehl nach unten.
        /// Im dataGridView und DataTable.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveRowDown(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count == 1)
            {
                // index für move down vorschläge berechnen.
                int index = dataGridView1.SelectedRows[0].Index;
                int newIndex;
                // Example: with RowCount 6, a selected row at index 2 gives a newIndex of 3; only
                // the last index takes the other branch.
                if (index < dataGridView1.RowCount - 1)
                {
                    newIndex = index + 1;
                }
                else
                {
                    newIndex = 0;
                }
                SwapRows(index, newIndex);
            }
        }

        /// <summary>
        /// Verschiebt eine Zeile auf der Tabelle und DataGridView
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="newIndex"></param>
        private void SwapRows(int rowIndex, int newIndex)
        {
            // Both indices must be below Rows.Count - 1, so the last grid row can be neither the
            // source nor the target of a move.
            if (rowIndex < 0 || rowIndex >= dataGridView1.Rows.Count - 1) return;
            if (newIndex < 0 || newIndex >= dataGridView1.Rows.Count - 1) return;
            // The rows are moved in a copy of the bound data rather than in the grid itself; the
            // grid is then bound to that copy.
            DataTable dataTable1 = GetGridDataTable(dataGridView1);
            DataRow dataRow1 = dataTable1.Rows[rowIndex];
            // The values are copied before the removal and written back afterwards, so the row
            // holds its data again when it is reinserted at newIndex.
            object[] itemArray = dataRow1.ItemArray;
            dataTable1.Rows.Remove(dataRow1);
            dataRow1.ItemArray = itemArray;
            dataTable1.Rows.InsertAt(dataRow1, newIndex);
            dataGridView1.DataSource = dataTable1;
            //Nur die verschobene Zeile bleibt ausgewählt.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (i != newIndex)
                {
                    dataGridView1.Rows[i].Selected = false;
                }
            }
            dataGridView1.Rows[newIndex].Selected = true;
        }

        /// <summary>
        /// Private Methode, gibt als eine Tabelle 
        /// für DataTable aus dem DataGridView zurück.
        /// </summary>
        /// <param name="grid"></param>
        /// <returns></returns>
        private DataTable GetGridDataTable(DataGridView grid)
        {
            // The grid must be bound to a DataView or a DataTable; any other DataSource leaves
            // dataView null and ToTable fails.
            DataView dataView = ((grid.DataSource is DataView) ? ((DataView)grid.DataSource) : ((grid.DataSource as DataTable)?.DefaultView));
            // ToTable returns a new table with the rows in view order, so changes to it do not
            // touch the bound source until it is bound again.
            DataTable dataTable = dataView.ToTable();
            // Setting the primary key throws if the key column holds a duplicate or null value.
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns[StringResourceLoader.GetString(4530)] };
            return dataTable;
        }

        private void ClearFirstGrid(object sender, EventArgs e)
        {
            ite.DGVDeleteRow(dataGridView1);
        }


        private void ClearSecondGrid(object sender, EventArgs e)
        {
            ite.DGVDeleteRow(dataGridView2);

        }

        /// <summary>
        /// DataGridView nutzt der Textbox zum Eintragen der Texte.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnEditControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only single-cell edits in dataGridView2 are handled; since description is a combo
            // box column, only the text columns give a TextBox here.
            if (dataGridView2.SelectedCells.Count == 1)
            {
                if (e.Control is TextBox textBox)
                {
                    ITLanguage.ITUmlaut.ChangeUmlaut(new Language(), textBox);
                }
            }
        }

        /// <summary>
        /// Liest die gespeicherten Befehlstabellen ein.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadCommandTables(object sender, EventArgs e)
        {
            // Reads two stored tables in the same way as UpdateIProperties_Enter: each value is
            // HTML-decoded, and ReadXml is called only when a value was found.
            string dir_konfig = cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(4538));
            DataTable dataTable1 = new DataTable(StringResourceLoader.GetString(4452));
            dataTable1.Columns.Add(StringResourceLoader.GetString(4430), typeof(System.String));
            dataTable1.Columns.Add(StringResourceLoader.GetString(4477), typeof(System.String));
            if (!String.IsNullOrEmpty(dir_konfig))
            {
                dir_konfig = HttpUtility.HtmlDecode(dir_konfig);
                StringReader stringReader = new StringReader(dir_konfig);
                dataTable1.ReadXml(stringReader);
            }
            string dir_konfig2 = cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(4440));
            DataTable dataTable2 = new DataTable(StringResourceLoader.GetString(4377));
            dataTable2.Columns.Add(StringResourceLoader.GetString(4848), typeof(System.String));
            dataTable2.Columns.Add(StringResourceLoader.GetString(4360), typeof(System.String));
            if (!String.IsNullOrEmpty(dir_konfig2))
            {
                dir_konfig2 = HttpUtility.HtmlDecode(dir_konfig2);
                StringReader stringReader1 = new StringReader(dir_konfig2);
                dataTable2.ReadXml(stringReader1);
            }
            cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(4801));
        }

        /// <summary>
        /// Stellt die gespeicherten Einstellungen der Benutzerbefehle wieder her.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Benutzerbefehle_Enter(object sender, EventArgs e)
        {
            try
            {
                Control cc = (Control)sender;
                LoadControlValues(cc, cc.Name, settingsTable, KONFIGNAME);
                isLoaded = false;
                // Runs for the suffixes 1 to 6; each control name is built from a resource prefix
                // plus the number.
                for (int i = 1; i < 7; i++)
                {
                    // A missing control makes the indexer return null, and the cast or .Checked
                    // then throws into the catch block below.
                    CheckBox checkBox = (CheckBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(4785) + i.ToString()];
                    if (checkBox.Checked)
                    {
                        TextBox textBox = (TextBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(4739) + i.ToString() + StringResourceLoader.GetString(4749)];
                        // The matching text box is looked up, and ShowFileIcon called, only for
                        // checked boxes.
                        ShowFileIcon(checkBox.Checked, textBox, i);
                    }
                }
                // Every CheckBox directly inside Benutzerbefehle gets OnOptionCheckedChanged2 with
                // null event arguments, so that handler must not rely on e.
                foreach (Control control in Benutzerbefehle.Controls)
                {
                    if (control is CheckBox)
                    {
                        OnOptionCheckedChanged2(control, null);
                    }
                }
                // If an exception occurs before this line, isLoaded stays false after the error
                // message.
                isLoaded = true;
            }
            catch (Exception exception)
            {
                // The message is the exception text appended to a resource string, and the
                // exception is not thrown again.
                string message = StringResourceLoader.GetString(4759) + exception.Message;
                MessageBox.Show(this, message, StringResourceLoader.GetString(4609), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }
}

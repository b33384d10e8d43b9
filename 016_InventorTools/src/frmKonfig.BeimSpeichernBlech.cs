/*
 * Loads, checks and saves the settings on one tab page, using the shared settingsTable and the
 * KONFIGNAME key prefix. On entering the tab, stored values go into its controls, and a fixed list
 * of property names becomes a three-column grid that a stored settings line can fill in. On
 * leaving, the entered text and the grid rows are checked, all rows are written back as one
 * concatenated value, and the controls are saved. The firstTime flag, set only while Enter runs,
 * stops cell validation while the grid is being rebound. Small handlers enable or disable
 * dependent controls from checkbox states.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Web;
using Inventor;
using Color = System.Drawing.Color;
namespace InventorTools
{
    public partial class frmKonfig
    {
        private void BeimSpeichernBlech_Enter(object sender, EventArgs e)
        {
            // firstTime stays true until the end of this method, even after a caught exception, so
            // DataGridCellValidating returns early for any validation raised while the grid is
            // rebound.
            firstTime = true;
            try
            {
                isLoaded = false;
                string xmlFile = StringResourceLoader.GetString(8136);
                bool isDefault = false;
                // TryParse leaves isDefault false when the setting is missing or is not boolean
                // text, so the label then shows the red state.
                bool.TryParse(cITKonfig.ZeileEnthält(settingsTable, string.Concat(KONFIGNAME, xmlFile, StringResourceLoader.GetString(8152))), out isDefault);
                if (isDefault)
                {
                    lblDefaultxmlFile.Text = StringResourceLoader.GetString(8117);
                    lblDefaultxmlFile.ForeColor = Color.Green;
                }
                else
                {
                    lblDefaultxmlFile.Text = StringResourceLoader.GetString(8042);
                    lblDefaultxmlFile.ForeColor = Color.Red;
                }
                TabPage myTabPage = (TabPage)sender;
                // Each GroupBox directly on the tab is loaded first, then the tab page itself, all
                // from the same settingsTable and prefix.
                foreach (Control myControl in myTabPage.Controls)
                {
                    if (myControl is GroupBox)
                    {
                        LoadControlValues(myControl, myControl.Name, settingsTable, KONFIGNAME);
                    }
                }
                LoadControlValues(myTabPage, myTabPage.Name, settingsTable, KONFIGNAME);
                isLoaded = false;
                string columnName = StringResourceLoader.GetString(8025);
                // Builds a three-column table: a string name column filled from the property-name
                // fields, a bool column and a string column. The last two stay DBNull unless the
                // stored line fills them.
                DataTable myDataTable = new DataTable(StringResourceLoader.GetString(7973));
                myDataTable.Columns.Add(columnName, typeof(string));
                myDataTable.Columns.Add(StringResourceLoader.GetString(7941), typeof(bool));
                myDataTable.Columns.Add(StringResourceLoader.GetString(7955), typeof(string));
                DataRow myRow;
                // Each of the fifteen rows below gets only its name cell.
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschLängeAK;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschLängeIK;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschLängeAlle;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschAnzahlSonstigeIK;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschSummeIK;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschBiegungen;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschBiegungenUp;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschBiegungenDown;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschStärke;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschAbwicklungsfl;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschAbwicklungsUmgrenz;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschBohrungen;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschBohrungenAusKreiskanten;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschGewinde;
                myDataTable.Rows.Add(myRow);
                myRow = myDataTable.NewRow();
                myRow[columnName] = eigschStanz;
                myDataTable.Rows.Add(myRow);
                // DataView.ToTable returns a new table in sorted order, so myDataTable is replaced
                // rather than sorted in place.
                DataView dv = new DataView(myDataTable);
                dv.Sort = StringResourceLoader.GetString(7989);
                myDataTable = dv.ToTable();
                // Only when a stored line exists does BlechEigenschaftenIniZeileLesen apply it to
                // the rows. The table is then sorted again, and only this final table is bound to
                // the grid.
                string file3 = cITKonfig.ZeileEnthält(settingsTable, string.Concat(KONFIGNAME, StringResourceLoader.GetString(7961)));
                if (!string.IsNullOrEmpty(file3))
                {
                    BlechEigenschaftenIniZeileLesen(file3, myDataTable);
                }
                dv = new DataView(myDataTable);
                dv.Sort = StringResourceLoader.GetString(7989);
                myDataTable = dv.ToTable();
                dataGridView529.DataSource = myDataTable;
                // The name column is read-only and tinted, so only the bool and text columns can
                // be edited.
                dataGridView529.Columns[columnName].ReadOnly = true;
                dataGridView529.Columns[columnName].DefaultCellStyle = new DataGridViewCellStyle();
                dataGridView529.Columns[columnName].DefaultCellStyle.BackColor = System.Drawing.Color.LightSteelBlue;
                isLoaded = true;
            }
            catch (Exception ex)
            {
                // Any failure during loading is shown with the exception text, and isLoaded then
                // stays false.
                string kmld3 = string.Concat(StringResourceLoader.GetString(6343), ex.Message);
                MessageBox.Show(this, kmld3, StringResourceLoader.GetString(6262), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            firstTime = false;
        }

        private void SetSaveEnabled(object sender, EventArgs e)
        {
            // checkBox537 can be used only while checkBox527 or checkBox526, or both, is checked.
            checkBox537.Enabled = checkBox527.Checked || checkBox526.Checked;
        }
        private void ToggleDependentCheck(object sender, EventArgs e)
        {
            // Same rule as SetSaveEnabled, applied to checkBox524.
            if (checkBox527.Checked || checkBox526.Checked)
            {
                checkBox524.Enabled = true;
                return;
            }
            checkBox524.Enabled = false;
        }
        private void BrowseFile(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.DefaultExt = StringResourceLoader.GetString(6230);
            // With CheckFileExists off, the name of a file that does not exist yet can be chosen.
            // A cancelled dialog leaves the text box unchanged.
            fileDialog.CheckFileExists = false;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                txtKonfigname.Text = fileDialog.FileName;
                isDirty = false;
            }
        }

        private void CheckBoxChanged(object sender, EventArgs e)
        {
            var myCheckBox = (CheckBox)sender;
            // The sender's checked state drives button522 and textBox523 together.
            button522.Enabled = myCheckBox.Checked;
            textBox523.Enabled = myCheckBox.Checked;
        }

        private void BrowseFolder(object sender, EventArgs e)
        {
            var folderDlg = new FolderBrowserDialog();
            folderDlg.SelectedPath = "";
            if (folderDlg.ShowDialog() == DialogResult.OK)
            {
                textBox523.Text = folderDlg.SelectedPath;
                isDirty = false;
            }
        }

        private void OpenNamesDialog(object sender, EventArgs e)
        {
            frmNamenAbmaßeKonfigurieren myfrm = new frmNamenAbmaßeKonfigurieren();
            // settingsTable is passed by ref, so the dialog may replace the caller's table. On OK,
            // button4 is clicked from code. PerformClick does nothing on a disabled button, so the
            // button is enabled for the click and its former state is restored afterwards.
            if (myfrm.Showdialog(ref settingsTable, KONFIGNAME, StringResourceLoader.GetString(6182)) == DialogResult.OK)
            {
                bool wasEnabled = button4.Enabled;
                button4.Enabled = true;
                button4.PerformClick();
                button4.Enabled = wasEnabled;
            }
        }

        private void SetUnitSelection(object sender, EventArgs e)
        {
            // All seven dependent controls follow checkBox528.
            checkBox731.Enabled = checkBox528.Checked;
            comboBox729.Enabled = checkBox528.Checked;
            checkBox727.Enabled = checkBox528.Checked;
            checkBox730.Enabled = checkBox528.Checked;
            radioButton726.Enabled = checkBox528.Checked;
            radioButton725.Enabled = checkBox528.Checked;
            radioButton724.Enabled = checkBox528.Checked;
        }

        private void DataGridCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks give an index of -1 and are ignored. A click in a checkbox column
            // clears the grid's highlighted selection.
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex > -1)
                {
                    if (dataGridView529.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    {
                        dataGridView529.ClearSelection();
                    }
                }
            }
        }

        /// <summary>
        /// Cancels leaving a cell when the row's bool cell is checked but its string cell is empty.
        /// This keeps focus in the cell and shows the row's error text. For example, a checked row
        /// with text "" sets ErrorText and e.Cancel to true, while any non-empty text passes.
        /// </summary>
        private void DataGridCellValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            bool isChecked = false;
            // Skipped while Enter is rebinding the grid.
            if (firstTime)
                return;
            DataGridViewRow row = dataGridView529.Rows[e.RowIndex];
            // The error text is cleared first, so a row fixed on this pass no longer shows the old
            // message.
            row.ErrorText = string.Empty;
            e.Cancel = false;
            isChecked = false;
            // DBNull cells, as in freshly built rows, count as unchecked and empty.
            if (!(row.Cells[StringResourceLoader.GetString(6189)].Value is DBNull))
            {
                isChecked = (bool)row.Cells[StringResourceLoader.GetString(6189)].Value;
            }
            var dir = "";
            if (!(row.Cells[StringResourceLoader.GetString(6203)].Value is DBNull))
            {
                dir = (string)row.Cells[StringResourceLoader.GetString(6203)].Value;
            }
            if (isChecked)
            {
                if (dir.Length == 0)
                {
                    string errorText = StringResourceLoader.GetString(6145);
                    row.ErrorText = errorText;
                    e.Cancel = true;
                }
            }
        }

        private void ClearGridSelection(object sender, EventArgs e)
        {
            dataGridView529.ClearSelection();
        }

        private void SyncValueChanged(object sender, EventArgs e)
        {
            // checkBox535 can be used only while checkBox536 is checked.
            checkBox535.Enabled = checkBox536.Checked;
        }

        private void BeimSpeichernBlech_Leave(object sender, EventArgs e)
        {
            // isDirty ends true only on the early returns below, and each of those skips all
            // saving.
            isDirty = false;
            try
            {
                string inputstringformfields = textBox523.Text;
                // Empty text with checkBox524 checked is rejected. The check is removed and
                // nothing is saved.
                if (inputstringformfields == "")
                {
                    if (checkBox524.Checked)
                    {
                        MessageBox.Show(this, StringResourceLoader.GetString(6566), StringResourceLoader.GetString(6476),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        checkBox524.Checked = false;
                        isDirty = true;
                        return;
                    }
                }
                else
                if (inputstringformfields != StringResourceLoader.GetString(6432))
                    if (inventorApp.ActiveDocument != null && inventorApp.ActiveDocumentType == DocumentTypeEnum.kPartDocumentObject)
                    {
                        // This check runs only when the text is non-empty, differs from a fixed
                        // resource string, and the active document is a part. A non-empty result
                        // is shown to the user. Answering Yes clears the text and the check and
                        // stops without saving. Answering No goes on to save.
                        inputstringformfields = TraversePart.PartKonfigNameCheck(inputstringformfields, inventorApp, inventorApp.ActiveDocument);

                        if (!string.IsNullOrEmpty(inputstringformfields))
                        {
                            var fehlerAusgabe = string.Concat(StringResourceLoader.GetString(6438), inputstringformfields, StringResourceLoader.GetString(6409));
                            if (MessageBox.Show(this, fehlerAusgabe, StringResourceLoader.GetString(6476),
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                textBox523.Text = "";
                                checkBox524.Checked = false;
                                isDirty = true;
                                return;
                            }
                        }
                    }

                // The grid's DataSource is the table bound in Enter. DBNull cells are replaced in
                // that table itself, so every row read below has a real bool and string.
                DataTable myDataTable = (DataTable)dataGridView529.DataSource;
                var dataForm = "";
                foreach (DataRow myDataRow in myDataTable.Rows)
                {
                    if (myDataRow[StringResourceLoader.GetString(6848)] is DBNull)
                    {
                        myDataRow[StringResourceLoader.GetString(6848)] = false;
                    }
                    if (myDataRow[StringResourceLoader.GetString(6862)] is DBNull)
                    {
                        myDataRow[StringResourceLoader.GetString(6862)] = string.Empty;
                    }

                    // A checked row with empty text is reported and skipped, so it is left out of
                    // the saved value. Each such row shows its own message.
                    if ((bool)myDataRow[StringResourceLoader.GetString(6848)])
                        if (string.IsNullOrEmpty((string)myDataRow[StringResourceLoader.GetString(6862)]))
                        {
                            MessageBox.Show(this, StringResourceLoader.GetString(6868), Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                            continue;
                        }

                    dataForm = BuildNameList(dataForm, myDataRow);
                }

                // All remaining rows are stored as one setting value under KONFIGNAME plus a
                // suffix, even when some rows were skipped.
                cITKonfig.ZeileAktualisieren(settingsTable, string.Concat(KONFIGNAME, StringResourceLoader.GetString(6711)), dataForm);

                // Control values are saved after the grid value, in the same GroupBox-then-page
                // order used for loading.
                TabPage myTabPage = (TabPage)sender;
                foreach (Control myControl in myTabPage.Controls)
                {
                    if (myControl is GroupBox)
                    {
                        SaveControlValues(myControl, myControl.Name);
                    }
                }
                SaveControlValues(myTabPage, myTabPage.Name);
            }
            catch (Exception ex)
            {
                // An exception stops saving at the step where it occurs, and its message is shown.
                string message = string.Concat(StringResourceLoader.GetString(6685), ex.Message);
                MessageBox.Show(this, message, StringResourceLoader.GetString(7052), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// Appends one row to dataForm: the table name, a separator, the first cell, then every
        /// further cell, each followed by the 7026 separator. The 7024 terminator ends the row. For
        /// a three-cell row this gives the table name, 7020, the name, 7026, the bool, 7026, the
        /// text, 7026, then 7024.
        /// </summary>
        private static string BuildNameList(string dataForm, DataRow myRow)
        {
            // The cast requires the first column to hold a string, as the name column built in
            // Enter does.
            var wertS = string.Concat(myRow.Table.TableName, StringResourceLoader.GetString(7020),
                (string)myRow[0], StringResourceLoader.GetString(7026));
            for (var i = 1; i < myRow.ItemArray.Length; i++)
            {
                object value = myRow[i];
                // Bool cells are written through ToString, so they appear as True or False.
                wertS = string.Concat(wertS,
                    value == null ? null : value.ToString(), StringResourceLoader.GetString(7026));
            }

            dataForm = string.Concat(dataForm, wertS, StringResourceLoader.GetString(7024));
            return dataForm;
        }
    }
}

/*
 * Event handlers for the configuration form: they copy the current configuration's settings under
 * a new name, delete a configuration, load and save tab values as tabs are entered and left,
 * validate inputs, and enable or disable dependent controls. They share settingsTable, whose rows
 * hold a key in column 0 and a value in column 1, and KONFIGNAME, the prefix of the current
 * configuration's keys. isLoaded is set false while a handler changes controls and set true again
 * afterwards. isDirty records failed validation, and the Leave handlers call SaveControlValues
 * only while it is false.
 */
using ITKonfigHelper;
using ITLib;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmKonfig : Form
    {
        private void OnSaveAsClick(object sender, EventArgs e)
        {
            DataTable daKonfigAttributWerte = null;
            int iNamensLaenge = 0;

            // Cleared for the whole method; it is reset both on the duplicate-name return and at
            // the end, including after a caught exception or a cancelled dialog.
            isLoaded = false;

            try
            {
                cInputBox inp = new cInputBox();
                string NeueKonfig = "";

                // NeueKonfig is passed by ref and receives the typed name; only OK goes on, so
                // Cancel changes nothing.
                if (inp.Show(StringResourceLoader.GetString(3483), StringResourceLoader.GetString(3439) + KONFIGNAME + StringResourceLoader.GetString(3394), ref NeueKonfig) == System.Windows.Forms.DialogResult.OK)
                {
                    // Prüfe ob Konfig schon existiert
                    foreach (object item in comboBox1.Items)
                    {
                        // Exact, case-sensitive comparison: with an entry "Test", the name "test"
                        // is accepted as new.
                        if (Convert.ToString(item) == NeueKonfig)
                        {
                            MessageBox.Show(StringResourceLoader.GetString(3415) + NeueKonfig + StringResourceLoader.GetString(3421), StringResourceLoader.GetString(3483));
                            // isLoaded is restored before returning here.
                            isLoaded = true;
                            return;
                        }
                    }

                    // Neue Konfiguration zur Auswahlliste hinzufügen
                    comboBox1.Items.Add(NeueKonfig);

                    // Separate two-column table that collects the copied rows before any are added
                    // to settingsTable.
                    daKonfigAttributWerte = new DataTable();
                    daKonfigAttributWerte.Columns.Add(StringResourceLoader.GetString(3380), typeof(string));
                    daKonfigAttributWerte.Columns.Add(StringResourceLoader.GetString(3391), typeof(string));
                    daKonfigAttributWerte.TableName = StringResourceLoader.GetString(3329);
                    // Length of the current prefix, cut off each matching key so the new name can
                    // be put in front.
                    iNamensLaenge = KONFIGNAME.Length;

                    // Sammeln der bereits vorhandenen Konfig Attribute
                    foreach (DataRow daRow in settingsTable.Rows)
                    {
                        // A row that throws here is skipped; the remaining rows are still copied.
                        try
                        {
                            if (Convert.ToString(daRow[0]).StartsWith(KONFIGNAME))
                            {
                                // Swaps the prefix: with current name "A" and new name "B", key
                                // "A_x" becomes "B_x" and keeps its value.
                                string sZiel = NeueKonfig + Convert.ToString(daRow[0]).Substring(iNamensLaenge);
                                daKonfigAttributWerte.Rows.Add(new object[] { sZiel, Convert.ToString(daRow[1]) });
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                    // Ergänzen der vorhandenen Konfig Attribute
                    foreach (DataRow daRow in daKonfigAttributWerte.Rows)
                    {
                        // Rows are appended only after the loop over settingsTable has finished,
                        // since adding rows to a DataTable while enumerating its Rows throws
                        // InvalidOperationException.
                        settingsTable.Rows.Add(new object[] { Convert.ToString(daRow[0]), Convert.ToString(daRow[1]) });
                    }

                    button4.Enabled = true;
                    button4.Focus();
                    // The new entry is selected last, once its rows already exist in
                    // settingsTable.
                    comboBox1.SelectedItem = NeueKonfig;
                }
            }
            catch (Exception ex)
            {
                // The message includes the full exception text with its stack trace.
                string sText = StringResourceLoader.GetString(3339) + ex.ToString();
                MessageBox.Show(this, sText, StringResourceLoader.GetString(3765), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            isLoaded = true;
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            isLoaded = false;

            string sKonfig;
            string sMeldung;

            try
            {
                // An empty list leaves nothing to delete.
                if (comboBox1.Items.Count == 0)
                {
                    isLoaded = true;
                    return;
                }

                // When the current name equals this resource string, deletion is refused with a
                // message.
                if (string.Compare(KONFIGNAME, StringResourceLoader.GetString(3733)) == 0)
                {
                    MessageBox.Show(StringResourceLoader.GetString(3741), StringResourceLoader.GetString(3656));
                    isLoaded = true;
                    return;
                }

                if (MessageBox.Show(StringResourceLoader.GetString(3676) + Convert.ToString(comboBox1.SelectedItem) + StringResourceLoader.GetString(3628), StringResourceLoader.GetString(3656), MessageBoxButtons.OKCancel) == System.Windows.Forms.DialogResult.OK)
                {
                    // Keeps the name to delete; it is used for list and store removal after the
                    // combo box has been switched to its first entry.
                    sKonfig = KONFIGNAME;

                    comboBox1.Text = Convert.ToString(comboBox1.Items[0]);
                    // Reloads the first tab's controls and shows that tab before the entry is
                    // removed.
                    LoadControlValues(mainTabs.TabPages[0], mainTabs.TabPages[0].Name, settingsTable, KONFIGNAME);
                    mainTabs.SelectedTab = mainTabs.TabPages[0];

                    // löschen der Konfiguration in der Auswahlliste
                    comboBox1.Items.Remove(sKonfig);

                    // After deleting from the store, settingsTable is replaced by the table read
                    // again for the same resource key, so the in-memory rows follow the store.
                    cITKonfig.LöscheKonfiguration(StringResourceLoader.GetString(3640), sKonfig);
                    settingsTable = cITKonfig.LeseTabelle(StringResourceLoader.GetString(3640));

                    button4.Enabled = true;
                    button4.Focus();
                }
            }
            catch (Exception ex)
            {
                sMeldung = StringResourceLoader.GetString(3602) + ex.ToString();
                MessageBox.Show(this, sMeldung, StringResourceLoader.GetString(3975), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            isLoaded = true;
        }

        private void BrowsernamenIAM_Enter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;
            // Fills the entered control from settingsTable using the control's own name and the
            // current prefix.
            LoadControlValues(ctrl, ctrl.Name, settingsTable, KONFIGNAME);
        }

        private void BrowsernamenIAM_Leave(object sender, EventArgs e)
        {
            // Writes the values of the tab page named by this resource string.
            SaveControlValues(mainTabs.TabPages[StringResourceLoader.GetString(3943)], StringResourceLoader.GetString(3943));
        }

        private void BrowsernamenIPT_Enter(object sender, EventArgs e)
        {
            DataTable daTabelle = null;
            string sAbschnitt = null;
            string sWert = null;
            int i = 0;
            int j = 0;
            string sPfad;
            string sMeldung;

            try
            {
                // The configuration name read through inventorApp serves as the path for reading
                // the table and as the first part of each lookup key.
                sPfad = cITKonfig.AktuellerKonfigurationsnameEinlesen(inventorApp, StringResourceLoader.GetString(3959));
                daTabelle = cITKonfig.LeseTabelle(StringResourceLoader.GetString(3959), sPfad);
                sAbschnitt = StringResourceLoader.GetString(3913);

                for (i = 1; i < 22; i++)
                {
                    // Key is path + section + prefix + index + suffix; an empty result means no
                    // entry and is skipped.
                    sWert = cITKonfig.ZeileEnthält(daTabelle, string.Concat(new string[] { sPfad, sAbschnitt, StringResourceLoader.GetString(3929), i.ToString(), StringResourceLoader.GetString(3890) }));
                    if (sWert != "")
                    {
                        // Inserts at i + 2, so for i = 1 the value lands at index 3 behind the
                        // first three items; Insert throws when the list has fewer items than the
                        // index, which ends in the catch below.
                        comboBox48.Items.Insert(i + 2, sWert);
                    }
                }

                // Same lookup with indices 1 to 22; each value found goes into both comboBox47 and
                // comboBox46 at j + 3.
                for (j = 1; j < 23; j++)
                {
                    sWert = cITKonfig.ZeileEnthält(daTabelle, string.Concat(new string[] { sPfad, sAbschnitt, StringResourceLoader.GetString(3929), j.ToString(), StringResourceLoader.GetString(3890) }));
                    if (sWert != "")
                    {
                        comboBox47.Items.Insert(j + 3, sWert);
                        comboBox46.Items.Insert(j + 3, sWert);
                    }
                }
            }
            catch (Exception ex)
            {
                sMeldung = StringResourceLoader.GetString(3893) + ex.ToString();
                MessageBox.Show(this, sMeldung, StringResourceLoader.GetString(2215), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // After an error the entered control is not loaded from settingsTable.
                return;
            }

            Control ctrl = (Control)sender;
            LoadControlValues(ctrl, ctrl.Name, settingsTable, KONFIGNAME);
        }

        private void UpdateButtonState(object sender, EventArgs e)
        {
            // checkBox52 can be used only while checkBox405 is unchecked.
            if (checkBox405.Checked)
            {
                checkBox52.Enabled = false;
                return;
            }

            checkBox52.Enabled = true;
        }

        private bool ValidateInput()
        {
            bool bOk = true;

            // Colors are reset first so a former error mark disappears once the input passes.
            textBox53.BackColor = SystemColors.Window;
            textBox130.BackColor = SystemColors.Window;

            if (radioButton54.Checked && checkBox55.Checked)
            {
                // Only when both options are on; an empty textBox130 counts as contained by any
                // text and so fails this check.
                if (textBox53.Text.Contains(textBox130.Text))
                {
                    MessageBox.Show(StringResourceLoader.GetString(2183), StringResourceLoader.GetString(2089), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox53.BackColor = Color.Red;
                    textBox130.BackColor = Color.Red;
                    bOk = false;
                }
            }

            return bOk;
        }

        private bool ValidateName()
        {
            bool bOk = true;

            textBox130.BackColor = SystemColors.Window;

            if (checkBox55.Checked)
            {
                // With checkBox55 on, the name must not contain this resource string.
                if (textBox130.Text.Contains(StringResourceLoader.GetString(2109)))
                {
                    MessageBox.Show(StringResourceLoader.GetString(2051), StringResourceLoader.GetString(2514), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBox130.BackColor = Color.Red;
                    bOk = false;
                }
            }

            return bOk;
        }

        private void textBox53_TextChanged(object sender, EventArgs e)
        {
            label61.Text = textBox53.Text;
            label60.Text = textBox53.Text;
            // Only the first check runs here, since only textBox53 has changed.
            isDirty = !ValidateInput();
        }

        private void OnValidationChanged(object sender, EventArgs e)
        {
            // Short-circuit: when ValidateInput fails, ValidateName is not called, so its color
            // reset does not clear the red mark ValidateInput just set on textBox130 and only one
            // message appears.
            isDirty = !ValidateInput() || !ValidateName();
        }

        private void BrowsernamenIPT_Leave(object sender, EventArgs e)
        {
            isDirty = !ValidateInput() || !ValidateName();

            if (!isDirty)
            {
                // The tab is saved only when both checks pass; otherwise isDirty stays true.
                SaveControlValues(mainTabs.TabPages[StringResourceLoader.GetString(2470)], StringResourceLoader.GetString(2470));
            }
        }

        private void Eigenschaften_Enter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;

            LoadControlValues(ctrl, ctrl.Name, settingsTable, KONFIGNAME);

            // Set false only after LoadControlValues, so the default radio choice and enabling
            // below run with it cleared.
            isLoaded = false;

            if (!radioButton426.Checked)
            {
                // When radioButton426 is not selected after loading, radioButton427 is selected.
                radioButton427.Checked = true;
            }

            foreach (Control oControl in Eigenschaften.Controls)
            {
                // Controls whose names contain this resource string are enabled exactly when
                // radioButton427 is selected.
                if (oControl.Name.Contains(StringResourceLoader.GetString(2486)))
                {
                    oControl.Enabled = radioButton427.Checked;
                }
            }

            isLoaded = true;
        }

        private void Eigenschaften_Leave(object sender, EventArgs e)
        {
            int maxZ = 0;
            int i = 0;
            string sMeldung;

            // Reset on each leave; any duplicate or missing file below sets it again.
            isDirty = false;

            try
            {
                // The cast throws InvalidCastException if the sender is no TabPage, which lands in
                // the outer catch.
                _ = (TabPage)sender;

                // Number of numbered text boxes compared on this tab.
                maxZ = 10;

                //Kontrolliere die Textboxen nach doppelten Einträgen
                for (i = 1; i <= maxZ; i++)
                {
                    // Box names are built as prefix + number + suffix.
                    string iText = StringResourceLoader.GetString(2442) + i.ToString() + StringResourceLoader.GetString(2403);
                    TextBox iTxtBox;

                    try
                    {
                        // The indexer returns null for an unknown name; this catch handles a
                        // control of another type, where the cast throws.
                        iTxtBox = (TextBox)tablePanel743.Controls[iText];
                    }
                    catch
                    {
                        MessageBox.Show(StringResourceLoader.GetString(2406) + iText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (iTxtBox.Text != "")
                    {
                        // Each pair is compared once, from i + 1 onward; three boxes with equal
                        // text give three messages, for pairs 1-2, 1-3 and 2-3.
                        for (int j = i + 1; j <= maxZ; j++)
                        {
                            string jText = StringResourceLoader.GetString(2442) + j.ToString() + StringResourceLoader.GetString(2403);
                            TextBox jTxtBox;

                            try
                            {
                                jTxtBox = (TextBox)tablePanel743.Controls[jText];
                            }
                            catch
                            {
                                MessageBox.Show(StringResourceLoader.GetString(2406) + jText, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            if (iTxtBox.Text == jTxtBox.Text)
                            {
                                MessageBox.Show(StringResourceLoader.GetString(2394) + iTxtBox.Text + StringResourceLoader.GetString(2355), StringResourceLoader.GetString(2312), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                isDirty = true;
                            }
                        }
                    }
                }

                // With radioButton426 selected, the path in textBox425 must name an existing file.
                if (radioButton426.Checked && !File.Exists(textBox425.Text))
                {
                    MessageBox.Show(StringResourceLoader.GetString(2332), StringResourceLoader.GetString(2312), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    isDirty = true;
                }
            }
            catch (Exception ex)
            {
                sMeldung = StringResourceLoader.GetString(2777) + ex.ToString();
                MessageBox.Show(this, sMeldung, StringResourceLoader.GetString(2629), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!isDirty)
            {
                // Saved only when no duplicate was found and the file check passed.
                SaveControlValues(mainTabs.TabPages[StringResourceLoader.GetString(2597)], StringResourceLoader.GetString(2597));
            }
        }

        private void UpdateControlStates(object sender, EventArgs e)
        {
            // The path box and its browse button work only while radioButton427 is not selected,
            // the reverse of the named controls below.
            textBox425.Enabled = !radioButton427.Checked;
            button428.Enabled = !radioButton427.Checked;

            foreach (Control oControl in Eigenschaften.Controls)
            {
                if (oControl.Name.Contains(StringResourceLoader.GetString(2615)))
                {
                    oControl.Enabled = radioButton427.Checked;
                }
            }
        }

        private void OnBrowseFile(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.Title = StringResourceLoader.GetString(2571);
            dlg.Filter = StringResourceLoader.GetString(3065);

            // Only OK replaces the path; Cancel keeps the existing text.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                textBox425.Text = dlg.FileName;
            }
        }

        private void OnPathChanged(object sender, EventArgs e)
        {
            // Puts the caret after the last character of the path.
            textBox425.SelectionStart = textBox425.Text.Length;
        }

        private void OnCheckChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            // Both partner control names are derived from the check box's own name by string
            // replacement, so one handler serves several check boxes.
            string sName = cb.Name.Replace(StringResourceLoader.GetString(3029), "").Replace(StringResourceLoader.GetString(3039), StringResourceLoader.GetString(2979));
            string sNameZwei = sName.Replace(StringResourceLoader.GetString(2979), StringResourceLoader.GetString(2982)) + StringResourceLoader.GetString(2986);
            Control oErstes = cb.Parent.Controls[sName];
            Control oZweites = cb.Parent.Controls[sNameZwei];

            // The state comes from checkBox231, not from the sender: when checked, the first
            // control is enabled and the second disabled, otherwise the reverse.
            if (checkBox231.Checked)
            {
                oErstes.Enabled = true;
                oZweites.Enabled = false;
                return;
            }

            oErstes.Enabled = false;
            oZweites.Enabled = true;
        }

        private void OnSelectFromList(object sender, EventArgs e)
        {
            Button bt = (Button)sender;
            frmAuswahlliste auswahl = new frmAuswahlliste();
            // The target text box's name is derived from the button's name, so each button edits
            // its matching box.
            string sTextBoxName = bt.Name.Replace(StringResourceLoader.GetString(2989), StringResourceLoader.GetString(2992)) + StringResourceLoader.GetString(2996);
            TextBox oTxtBox = (TextBox)bt.Parent.Controls[sTextBoxName];
            string sWert = oTxtBox.Text;
            // The current text is passed by ref; whatever the list dialog leaves in sWert is
            // written back to the box.
            auswahl.Show(ref sWert);
            oTxtBox.Text = sWert;
        }
    }
}

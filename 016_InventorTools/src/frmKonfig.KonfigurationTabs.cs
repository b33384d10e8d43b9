using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmKonfig : Form
    {

        /// <summary>
        /// Builds the tab's settings group box on first entry, then places it and fills it from
        /// settingsTable on each entry. The tab's Tag holds the state: a Tag that is not a string
        /// means the box has not been built yet, and the string "ignore" means it exists and is
        /// found again by its name, the tab name plus "_gbx".
        /// </summary>
        private void KonfigurationIDW_Enter(object sender, EventArgs e)
        {
            // While isDirty is set, the handler returns at once, so no box is built, moved or
            // reloaded and the controls keep what they currently show.
            if (isDirty)
            {
                return;
            }

            TabPage tabP = (TabPage)sender;
            GroupBox gb = null;
            try
            {
                if (tabP.Tag is string)
                {
                    if (tabP.Tag.ToString() == "ignore")
                    {
                        // Looks up the existing box by name rather than building a second one; if
                        // several controls matched, the last one would win.
                        foreach (Control c in tabP.Controls)
                        {
                            if (c.Name == tabP.Name + "_gbx")
                            {
                                gb = (GroupBox)c;
                            }
                        }
                    }
                }
                else
                {
                    SettingsPanel panel = new SettingsPanel();
                    gb = panel.CreateFolderGroupBox(this);

                    foreach (Control c in gb.Controls)
                    {
                        // Controls whose names start with either resource string get the tab name
                        // and a further resource string inserted after their first three
                        // characters. For a control named "txtPfad" on tab "tpIDW" the result is
                        // "txt" + "tpIDW" + that string + "Pfad", which keeps names distinct
                        // between tabs that each build the same kind of box.
                        if (c.Name.StartsWith(StringResourceLoader.GetString(2970)) || c.Name.StartsWith(StringResourceLoader.GetString(2975)))
                        {
                            c.Name = c.Name.Substring(0, 3) + tabP.Name + StringResourceLoader.GetString(2972) + c.Name.Substring(3);
                        }
                    }

                    // The box name ties it to this tab, so later entries find it again and Leave
                    // passes it to SaveControlValues.
                    gb.Name = tabP.Name + "_gbx";
                    tabP.Controls.Add(gb);
                    // AttachChangeHandlers is called only in the build branch, so repeated entries
                    // to the tab do not call it again.
                    AttachChangeHandlers(gb.Controls);
                }

                gb.Location = new Point(12, 12);
            }
            catch (Exception ex)
            {
                // On any failure the message is shown and the handler returns before loading
                // values and before Tag is set to "ignore", so the next entry takes the build
                // branch again.
                string msg = "Fehler enter: " + ex.Message;
                MessageBox.Show(this, msg, "IT_KonfigHilfeAut", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Values are loaded on every successful entry, not just the first, so the controls
            // show settingsTable's current content each time.
            LoadControlValues(gb, gb.Name, settingsTable, KONFIGNAME);

            // Marks the tab as built; from now on the lookup branch is used.
            tabP.Tag = "ignore";
        }

        /// <summary>
        /// Writes back every GroupBox placed directly on the tab, handing its own name to
        /// SaveControlValues; other controls on the tab are skipped.
        /// </summary>
        private void KonfigurationIDW_Leave(object sender, EventArgs e)
        {
            foreach (Control c in ((TabPage)sender).Controls)
            {
                if (c is GroupBox)
                {
                    SaveControlValues(c, c.Name);
                }
            }
        }

        /// <summary>
        /// Same build-once, reload-each-time sequence as the IDW handler, differing only in the
        /// resource strings used to rename the controls.
        /// </summary>
        private void KonfigurationIPT_Enter(object sender, EventArgs e)
        {
            if (isDirty)
            {
                return;
            }

            TabPage tabP = (TabPage)sender;
            GroupBox gb = null;
            try
            {
                if (tabP.Tag is string)
                {
                    if (tabP.Tag.ToString() == "ignore")
                    {
                        foreach (Control c in tabP.Controls)
                        {
                            if (c.Name == tabP.Name + "_gbx")
                            {
                                gb = (GroupBox)c;
                            }
                        }
                    }
                }
                else
                {
                    SettingsPanel panel = new SettingsPanel();
                    gb = panel.CreateFolderGroupBox(this);

                    foreach (Control c in gb.Controls)
                    {
                        // Same renaming rule as on the IDW tab with this tab's resource strings:
                        // the three-character prefix, then the tab name, then the inserted string,
                        // then the rest of the name.
                        if (c.Name.StartsWith(StringResourceLoader.GetString(1221)) || c.Name.StartsWith(StringResourceLoader.GetString(1226)))
                        {
                            c.Name = c.Name.Substring(0, 3) + tabP.Name + StringResourceLoader.GetString(1231) + c.Name.Substring(3);
                        }
                    }

                    gb.Name = tabP.Name + "_gbx";
                    tabP.Controls.Add(gb);
                    AttachChangeHandlers(gb.Controls);
                }

                gb.Location = new Point(12, 12);
            }
            catch (Exception ex)
            {
                string msg = "Fehler enter: " + ex.Message;
                MessageBox.Show(this, msg, "IT_KonfigHilfeAut", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadControlValues(gb, gb.Name, settingsTable, KONFIGNAME);

            tabP.Tag = "ignore";
        }

        /// <summary>
        /// Saves every GroupBox on the tab under its own name.
        /// </summary>
        private void KonfigurationIPT_Leave(object sender, EventArgs e)
        {
            foreach (Control c in ((TabPage)sender).Controls)
            {
                if (c is GroupBox)
                {
                    SaveControlValues(c, c.Name);
                }
            }
        }

        /// <summary>
        /// Two-box variant: a file name box named tab name plus "_gbx" and a folder box named tab
        /// name plus "_gbx2". On later entries both are found by name in a single pass over the
        /// tab's controls.
        /// </summary>
        private void KonfigurationIAM_Enter(object sender, EventArgs e)
        {
            if (isDirty)
            {
                return;
            }

            TabPage tabP = (TabPage)sender;
            GroupBox gb = null;
            GroupBox gb2 = null;
            try
            {
                if (tabP.Tag is string)
                {
                    if (tabP.Tag.ToString() == "ignore")
                    {
                        foreach (Control c in tabP.Controls)
                        {
                            if (c.Name == tabP.Name + "_gbx")
                            {
                                gb = (GroupBox)c;
                            }

                            if (c.Name == tabP.Name + "_gbx2")
                            {
                                gb2 = (GroupBox)c;
                            }
                        }
                    }
                }
                else
                {
                    SettingsPanel panel = new SettingsPanel();
                    gb = panel.CreateFileNameGroupBox(this);

                    foreach (Control c in gb.Controls)
                    {
                        // Both boxes are renamed with the same resource strings, so the rename
                        // step is identical for each.
                        if (c.Name.StartsWith(StringResourceLoader.GetString(1085)) || c.Name.StartsWith(StringResourceLoader.GetString(1026)))
                        {
                            c.Name = c.Name.Substring(0, 3) + tabP.Name + StringResourceLoader.GetString(1031) + c.Name.Substring(3);
                        }
                    }

                    gb.Name = tabP.Name + "_gbx";
                    tabP.Controls.Add(gb);

                    gb2 = panel.CreateFolderGroupBox(this);

                    foreach (Control c in gb2.Controls)
                    {
                        if (c.Name.StartsWith(StringResourceLoader.GetString(1085)) || c.Name.StartsWith(StringResourceLoader.GetString(1026)))
                        {
                            c.Name = c.Name.Substring(0, 3) + tabP.Name + StringResourceLoader.GetString(1031) + c.Name.Substring(3);
                        }
                    }

                    gb2.Name = tabP.Name + "_gbx2";
                    tabP.Controls.Add(gb2);
                    // Handlers go onto both boxes on the first entry only.
                    AttachChangeHandlers(gb2.Controls);
                    AttachChangeHandlers(gb.Controls);
                }

                // The folder box sits at the left and the file name box starts 6 pixels to its
                // right; with a folder box 300 wide, the file name box is placed at x = 318.
                gb2.Location = new Point(12, 12);
                gb.Location = new Point(gb2.Width + 18, 12);
            }
            catch (Exception ex)
            {
                string msg = "Fehler enter: " + ex.Message;
                MessageBox.Show(this, msg, "IT_KonfigHilfeAut", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both boxes are loaded, folder box first, each under its own name.
            LoadControlValues(gb2, gb2.Name, settingsTable, KONFIGNAME);
            LoadControlValues(gb, gb.Name, settingsTable, KONFIGNAME);
            tabP.Tag = "ignore";
        }

        /// <summary>
        /// Covers both boxes of this tab, since each is a GroupBox placed directly on it.
        /// </summary>
        private void KonfigurationIAM_Leave(object sender, EventArgs e)
        {
            foreach (Control c in ((TabPage)sender).Controls)
            {
                if (c is GroupBox)
                {
                    SaveControlValues(c, c.Name);
                }
            }
        }

        /// <summary>
        /// Same pattern as the IDW handler, except that the SettingsPanel is created on every
        /// entry, even when the existing box is only looked up.
        /// </summary>
        private void KonfigurationIPN_Enter(object sender, EventArgs e)
        {
            if (isDirty)
            {
                return;
            }

            TabPage tabP = (TabPage)sender;
            GroupBox gb = null;

            try
            {
                SettingsPanel panel = new SettingsPanel();
                if (tabP.Tag is string)
                {
                    if (tabP.Tag.ToString() == "ignore")
                    {
                        foreach (Control c in tabP.Controls)
                        {
                            if (c.Name == tabP.Name + "_gbx")
                            {
                                gb = (GroupBox)c;
                            }
                        }
                    }
                }
                else
                {
                    gb = panel.CreateFolderGroupBox(this);

                    foreach (Control c in gb.Controls)
                    {
                        // Same rename rule, using this tab's own resource strings.
                        if (c.Name.StartsWith(StringResourceLoader.GetString(1384)) || c.Name.StartsWith(StringResourceLoader.GetString(1389)))
                        {
                            c.Name = c.Name.Substring(0, 3) + tabP.Name + StringResourceLoader.GetString(1394) + c.Name.Substring(3);
                        }
                    }

                    gb.Name = tabP.Name + "_gbx";
                    tabP.Controls.Add(gb);
                    AttachChangeHandlers(gb.Controls);
                }

                gb.Location = new Point(12, 12);
            }
            catch (Exception ex)
            {
                string msg = "Fehler enter: " + ex.Message;
                MessageBox.Show(this, msg, "IT_KonfigHilfeAut", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            LoadControlValues(gb, gb.Name, settingsTable, KONFIGNAME);

            tabP.Tag = "ignore";
        }

        /// <summary>
        /// Saves every GroupBox on the tab under its own name.
        /// </summary>
        private void KonfigurationIPN_Leave(object sender, EventArgs e)
        {
            foreach (Control c in ((TabPage)sender).Controls)
            {
                if (c is GroupBox)
                {
                    SaveControlValues(c, c.Name);
                }
            }
        }

        /// <summary>
        /// Fills the export page: control values are loaded into the sender and its children, then
        /// dt_DB is rebuilt from the stored CSV text and the combo boxes get default selections.
        /// isLoaded stays false during all of this and turns true only at the end.
        /// </summary>
        private void Export_Enter(object sender, EventArgs e)
        {
            Control ctrl = (Control)sender;

            LoadControlValues(ctrl, ctrl.Name, settingsTable, KONFIGNAME);
            isLoaded = false;

            // Gets the text that cITKonfig.ZeileEnthält returns for KONFIGNAME plus ".csv" from
            // settingsTable; null or empty text leaves the table empty.
            string s = cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + ".csv");
            // Clearing first stops rows from being added again on each entry.
            dt_DB.Rows.Clear();
            if (!string.IsNullOrEmpty(s))
            {
                // Splits on Environment.NewLine and drops empty lines, so trailing line breaks add
                // no rows.
                string[] Zeilen = s.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);

                for (int i = 0; i < Zeilen.Length; i++)
                {
                    string[] Spalten = Zeilen[i].Split(';');
                    // Only lines with exactly three fields become rows: "a;b;c" is added, while
                    // "a;b" or "a;b;c;d" is skipped without notice. The three strings fill the
                    // row's columns in order.
                    if (Spalten.Length == 3)
                    {

                        dt_DB.Rows.Add(Spalten);
                    }
                }

            }
            // With no project entries, the combo box text falls back to "Default".
            if (cbox_Projekt.Items.Count == 0)
            {
                cbox_Projekt.Text = "Default";
            }
            // Each of these combo boxes gets its first item when nothing is selected.
            if (comboBox477.SelectedIndex == -1)
            {
                comboBox477.SelectedIndex = 0;
            }
            if (comboBox476.SelectedIndex == -1)
            {
                comboBox476.SelectedIndex = 0;
            }
            if (comboBox475.SelectedIndex == -1)
            {
                comboBox475.SelectedIndex = 0;
            }

            // Set only after the table and all default selections are in place.
            isLoaded = true;
        }
    }
}

/*
 * Tracks edits on the configuration form's input controls and handles switching, loading, saving
 * and repairing named configurations. AttachChangeHandlers subscribes the supported input controls
 * to OnSettingChanged, which enables button4 only while isLoaded is true, so changes the form
 * makes while filling itself in do not count as edits. ConfirmAndSave clears isLoaded while it
 * prompts and reloads, and resets it in its finally block. LoadProjectConfig, ConfirmAndSave and
 * CheckProjectConsistency share KONFIGNAME, taken from comboBox1, and settingsTable, read through
 * cITKonfig. LaunchProcess decides from a status file whether button15 is shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ITLib;

namespace InventorTools
{
    public partial class frmKonfig
    {
        /// <summary>
        /// Walks the control tree depth-first. Plain containers match no case but are still
        /// descended into through HasChildren. Only the first matching case applies, so
        /// CheckedListBox must stay above ListBox: it derives from ListBox and would otherwise
        /// never get its ItemCheck subscription. Calling this twice subscribes every handler twice.
        /// </summary>
        private void AttachChangeHandlers(Control.ControlCollection control)
        {
            foreach (Control ctrl in control)
            {
                switch (ctrl)
                {
                    case TextBox txtBox:
                        txtBox.TextChanged += OnSettingChanged;
                        break;
                    case CheckBox chkBox:
                        chkBox.CheckedChanged += OnSettingChanged;
                        break;
                    case RadioButton option:
                        option.CheckedChanged += OnSettingChanged;
                        break;
                    case NumericUpDown nud:
                        nud.ValueChanged += OnSettingChanged;
                        break;
                    case ComboBox cmBox:
                        cmBox.SelectedIndexChanged += OnSettingChanged;
                        break;
                    case ListView lv:
                        lv.SelectedIndexChanged += OnSettingChanged;
                        break;
                    case CheckedListBox clb:
                        clb.SelectedValueChanged += OnSettingChanged;
                        clb.ItemCheck += OnSettingChanged;
                        break;
                    case ListBox lb:
                        lb.SelectedValueChanged += OnSettingChanged;
                        break;
                    case DataGridView dgv:
                        dgv.SelectionChanged += OnSettingChanged;
                        dgv.CellValueChanged += OnSettingChanged;
                        break;
                }
                if (ctrl.HasChildren)
                {
                    AttachChangeHandlers(ctrl.Controls);
                }
            }
        }

        /// <summary>
        /// comboBox1 is itself subscribed as a ComboBox, so it is excluded here: picking another
        /// configuration is not an edit of the current one. This handler only ever enables button4.
        /// </summary>
        private void OnSettingChanged(object sender, EventArgs e)
        {
            if (isLoaded && sender != comboBox1)
            {
                button4.Enabled = true;
            }
        }

        /// <summary>
        /// Hooks the Enter event of each tab page present when called.
        /// </summary>
        private void AttachTabPageHandlers()
        {
            foreach (TabPage pge in mainTabs.TabPages)
            {
                pge.Enter += OnTabPageChanged;
            }
        }

        private void OnTabPageChanged(object sender, EventArgs e)
        {
            var pge = (TabPage)sender;
        }

        private void LoadProjectConfig(object sender, EventArgs e)
        {
            try
            {
                // When radioButton45 is checked, the configuration follows the active project and
                // the combo box is locked.
                if (radioButton45.Checked)
                {
                    string projectName = string.Empty;
                    if (inventorApp != null)
                    {
                        string projectFile = inventorApp.FileLocations.FileLocationsFile;
                        // Takes the text after the last backslash and drops its last four
                        // characters, e.g. "C:\Proj\Alpha.ipj" gives "Alpha.ipj", then "Alpha".
                        // With no backslash, pos is -1 and the whole path is kept. A name shorter
                        // than four characters throws and ends in the empty catch.
                        int pos = projectFile.LastIndexOf('\\');
                        projectName = projectFile.Substring(pos + 1);
                        projectName = projectName.Substring(0, projectName.Length - 4);
                    }
                    else if (comboBox1.Items.Count > 0)
                    {
                        projectName = Convert.ToString(comboBox1.Items[0]);
                    }

                    // The match ignores case. On a match this returns at once, so KONFIGNAME and
                    // settingsTable are not reloaded on this path.
                    foreach (string item in comboBox1.Items)
                    {
                        if (string.Equals(item.ToUpper(), projectName.ToUpper()))
                        {
                            comboBox1.Text = item;
                            comboBox1.Enabled = false;
                            return;
                        }
                    }

                    // With no matching configuration, a message is shown, a fixed text goes into
                    // the combo box and the method carries on to reload with that text.
                    MessageBox.Show(StringResourceLoader.GetString(14252) + projectName + StringResourceLoader.GetString(14159),
                        StringResourceLoader.GetString(14139));
                    comboBox1.Text = StringResourceLoader.GetString(14105);
                    comboBox1.Enabled = false;
                }
                else
                {
                    comboBox1.Enabled = true;
                }

                // During first-time setup the combo state is adjusted but no settings are read.
                if (firstTime)
                {
                    return;
                }

                KONFIGNAME = comboBox1.Text;
                settingsTable = cITKonfig.LeseTabelle(StringResourceLoader.GetString(12513));
                mainTabs.SelectedTab.Refresh();
            }
            catch
            {
            }
        }

        private void ConfirmAndSave(object sender, EventArgs e)
        {
            // While isLoaded is false, control changes made by the prompt, the reload or the tab
            // handlers do not re-enable button4. The finally block restores it on every exit,
            // including the early returns.
            isLoaded = false;
            try
            {
                if (firstTime)
                {
                    return;
                }

                // button4 being enabled means unsaved edits. If the selection still equals
                // currentKonfigIndex, this returns without reloading. That also ends the nested
                // call raised when Cancel resets SelectedIndex below.
                if (button4.Enabled)
                {
                    if (comboBox1.SelectedIndex == currentKonfigIndex)
                    {
                        return;
                    }

                    DialogResult dialogResult = MessageBox.Show(this, StringResourceLoader.GetString(12468), Text,
                        MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    // Yes saves through button4's click handler before switching. No switches and
                    // drops the edits. Cancel puts the previous selection back and keeps the
                    // current data.
                    if (dialogResult == DialogResult.Yes)
                    {
                        button4.PerformClick();
                    }
                    else if (dialogResult == DialogResult.Cancel)
                    {
                        comboBox1.SelectedIndex = currentKonfigIndex;
                        return;
                    }
                }

                // currentKonfigIndex is updated before the reload, so a later selection change
                // compares against the configuration now shown.
                KONFIGNAME = comboBox1.Text;
                currentKonfigIndex = comboBox1.SelectedIndex;
                settingsTable = cITKonfig.LeseTabelle(StringResourceLoader.GetString(12780));
                TabPage tabPage = mainTabs.SelectedTab;
                string tabName = tabPage.Name;
                // Tab pages are matched by Name against resource strings. The matching Enter
                // handler is called directly so the visible tab repopulates from the new
                // settingsTable. An unmatched name only shows a message.
                switch (tabName)
                {
                    case var name when name == StringResourceLoader.GetString(12759):
                        BrowsernamenIAM_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12711):
                        BrowsernamenIPT_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12727):
                        Eigenschaften_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12673):
                        KonfigurationIDW_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12688):
                        KonfigurationIPT_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12647):
                        KonfigurationIAM_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12662):
                        KonfigurationIPN_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12613):
                        Export_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12622):
                        Drucken_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12630):
                        BeimOeffnen_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12578):
                        BeimSpeichern_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12588):
                        BeimSpeichernBlech_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12545):
                        BeimSpeichern2_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(12562):
                        UpdateIProperties_Enter(tabPage, null);
                        break;
                    case var name when name == StringResourceLoader.GetString(13024):
                        Benutzerbefehle_Enter(tabPage, null);
                        break;
                    default:
                        MessageBox.Show(StringResourceLoader.GetString(13040), StringResourceLoader.GetString(12911));
                        break;
                }

                // Persists the chosen configuration name in the user settings.
                Properties.Settings.Default.Konfig = KONFIGNAME;
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                // Concatenating the exception uses its ToString, so the message includes type,
                // text and stack trace.
                string datei = StringResourceLoader.GetString(12867) + ex;
                MessageBox.Show(this, datei, StringResourceLoader.GetString(13120), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                isLoaded = true;
            }
        }

        /// <summary>
        /// The status defaults to a fixed value when the file is missing, so a missing file takes
        /// the first branch. Any status matching neither branch changes nothing.
        /// </summary>
        private void LaunchProcess(bool flag = false)
        {
            string mode = StringResourceLoader.GetString(13104);
            try
            {
                string statusFile = Application.StartupPath + StringResourceLoader.GetString(13117);
                // Both replacements substitute the same target string into the path.
                statusFile = statusFile.Replace(StringResourceLoader.GetString(13082), StringResourceLoader.GetString(13079));
                statusFile = statusFile.Replace(StringResourceLoader.GetString(13068), StringResourceLoader.GetString(13079));
                string status = StringResourceLoader.GetString(13065);
                if (File.Exists(statusFile))
                {
                    status = File.ReadAllText(statusFile);
                }

                if (status == StringResourceLoader.GetString(13065))
                {
                    // When the check passes, button15 is hidden. Otherwise a message is shown and
                    // button15 becomes visible with a tooltip.
                    if (new AuthorizationChecker(StringResourceLoader.GetString(13085)).ist_autorisiert(StringResourceLoader.GetString(3315),
                            StringResourceLoader.GetString(3325), ""))
                    {
                        button15.Visible = false;
                    }
                    else
                    {
                        MessageBox.Show(this, StringResourceLoader.GetString(3270), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        button15.Visible = true;
                        toolTip494.SetToolTip(button15, StringResourceLoader.GetString(3251));
                    }
                }
                else if (status == StringResourceLoader.GetString(3222))
                {
                    // The tool is found in a subfolder beside this assembly. CodeBase is a URI, so
                    // it is converted to a local path first.
                    string toolPath = Path.Combine(
                        Path.GetDirectoryName(new Uri(typeof(frmKonfig).Assembly.CodeBase).LocalPath),
                        StringResourceLoader.GetString(3169));
                    toolPath = Path.Combine(toolPath, StringResourceLoader.GetString(3180));
                    var startInfo = new ProcessStartInfo();
                    startInfo.FileName = toolPath;
                    // flag chooses one of two option strings, which are concatenated with mode
                    // into one argument string.
                    string option = flag ? StringResourceLoader.GetString(3151) : StringResourceLoader.GetString(3136);
                    startInfo.Arguments = string.Concat(new[]
                    {
                        StringResourceLoader.GetString(3152), mode, StringResourceLoader.GetString(3158), option,
                        StringResourceLoader.GetString(3152)
                    });
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.CreateNoWindow = true;
                    Process process = Process.Start(startInfo);
                    // Waits for the hidden process to exit, which blocks the UI thread until it
                    // finishes.
                    process.WaitForExit();

                    // Sums each character code weighted by its 1-based position, then negates the
                    // sum. For example, "AB" gives 65*1 + 66*2 = 197, so "-197" goes to the
                    // clipboard.
                    int code = 0;
                    for (int i = 0; i < mode.Length; i++)
                    {
                        code += mode[i] * (i + 1);
                    }

                    code = -code;
                    Clipboard.SetText(code.ToString());
                    button15.Visible = true;
                    toolTip494.SetToolTip(button15, StringResourceLoader.GetString(3251));
                }
            }
            catch (Exception ex)
            {
                // Failures are only written to trace output. The user sees nothing and button15
                // keeps its previous state.
                Trace.WriteLine(Convert.ToString(ex), StringResourceLoader.GetString(3162));
                if (!string.IsNullOrEmpty(ex.StackTrace))
                {
                    Trace.WriteLine(ex.StackTrace, StringResourceLoader.GetString(3162));
                }
            }
        }

        /// <summary>
        /// Compares the project list stored in settingsTable with the projects found in its row
        /// keys, and can rewrite the stored list from the latter.
        /// </summary>
        private void CheckProjectConsistency(object sender, EventArgs e)
        {
            KONFIGNAME = comboBox1.Text;
            settingsTable = cITKonfig.LeseTabelle(StringResourceLoader.GetString(3127));
            // These list rows are sorted by key, and their second column supplies the names shown
            // in the dialog.
            DataRow[] projectRows = settingsTable.Select(StringResourceLoader.GetString(3081))
                .OrderBy(row => row[0])
                .ToArray();
            DataRow[] countRows = settingsTable.Select(StringResourceLoader.GetString(3552));
            var projects = new List<string>();
            // A key counts as a database project only when it splits on ':' into exactly three
            // parts, e.g. "P1:a:b" yields "P1" while "P1:a" is skipped. Repeats are removed by
            // Distinct below.
            foreach (DataRow row in settingsTable.Rows)
            {
                string[] parts = ((string)row[0]).Split(':');
                if (parts.Length == 3)
                {
                    projects.Add(parts[0]);
                }
            }

            IEnumerable<string> distinctProjects = projects.Distinct();
            var dialog = new FrmKonsistenzPrüfen();
            dialog.ProjekteInListe = projectRows.AsEnumerable().Select(row => row[1].ToString()).ToArray();
            dialog.ProjekteInDatenbank = distinctProjects.ToArray();
            dialog.ShowDialog(this);
            // Closing the dialog with any action other than Reparieren leaves the table untouched.
            if (dialog.Aktion != FrmKonsistenzPrüfen.kAktion.Reparieren)
            {
                return;
            }

            // Merges the dialog's list with any database projects it lacks. If nothing was added,
            // the list already covers every database project and nothing is written.
            List<string> merged = dialog.ProjekteInListe.ToList();
            foreach (string project in dialog.ProjekteInDatenbank)
            {
                if (!dialog.ProjekteInListe.Contains(project))
                {
                    merged.Add(project);
                }
            }

            if (dialog.ProjekteInListe.Length == merged.Count)
            {
                return;
            }

            // The old list rows and count rows are removed before rewriting, so no duplicate keys
            // remain. The new list is built from ProjekteInDatenbank alone, so names found only in
            // the old list are dropped.
            foreach (DataRow row in projectRows)
            {
                settingsTable.Rows.Remove(row);
            }

            foreach (DataRow row in countRows)
            {
                settingsTable.Rows.Remove(row);
            }

            for (int i = 0; i < dialog.ProjekteInDatenbank.Length; i++)
            {
                // Each key is a fixed prefix plus the zero-based index formatted with a resource
                // format string. The count row added after the loop matches the number of entries.
                string key = StringResourceLoader.GetString(3581) + i.ToString(StringResourceLoader.GetString(3529));
                string project = dialog.ProjekteInDatenbank[i];
                settingsTable.Rows.Add(new object[] { key, project });
            }

            settingsTable.Rows.Add(new object[]
            {
                StringResourceLoader.GetString(3532), dialog.ProjekteInDatenbank.Length.ToString()
            });
            // The changes are accepted, the table is written back under the same name it was read
            // from, and the form closes.
            settingsTable.AcceptChanges();
            MessageBox.Show(this, StringResourceLoader.GetString(3549), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            cITKonfig.SchreibeTabelle(StringResourceLoader.GetString(3127), settingsTable);
            Close();
        }
    }
}

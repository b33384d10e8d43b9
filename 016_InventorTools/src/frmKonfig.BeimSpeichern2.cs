/*
 * Loads and saves the settings of one configuration tab and reads sheet-metal property lines from
 * INI text into a DataTable. When the tab is entered, BeimSpeichern2_Enter fills its controls from
 * settingsTable, copies defaults into empty path groups and sets which controls are enabled. When
 * the tab is left, BeimSpeichern2_Leave writes the controls back, group boxes first and then the
 * tab itself, the same order used for loading. Six groups follow one pattern: a main checkbox
 * enables a path box and a sub-checkbox, and the second box needs both checked. Each group has a
 * toggle handler, a browse handler and a sync handler.
 */
#region AddInUsing
using System;
using System.Data;
#endregion

#region UsingDirectives
using System.Windows.Forms;
using System.Drawing;
using MsgBox = System.Windows.Forms.MessageBox;
#endregion
namespace InventorTools
{
    public partial class frmKonfig : Form
    {
        /// <summary>
        /// Goes through INI text line by line and writes every line that belongs to the table dt
        /// and names a known sheet-metal property into a row of dt. Lines are split into fields by
        /// separator, and field n goes to column n of the row. If no matching row is found, a new
        /// row is appended. Rows are added to dt.Rows right away, before their fields are filled
        /// in.
        /// </summary>
        public static void BlechEigenschaftenIniZeileLesen(string iniInhalt, DataTable dt)
        {
            // Declared outside the loop, but it is given a new value before each use, because both
            // branches below assign it.
            bool boolWert = false;

            // Splitting on Environment.NewLine drops blank lines. Text that uses a different line
            // ending stays one single line.
            string[] iniZeilen = iniInhalt.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int izNr = 0; izNr < iniZeilen.Length; izNr++)
            {
                string iniZeile = iniZeilen[izNr];
                // A line only counts if it starts with the table name followed by the resource
                // separator. Lines for other tables are skipped.
                if (!iniZeile.StartsWith(dt.TableName + StringResourceLoader.GetString(7029)))
                    continue;

                // Drops the table name and one more character, the separator that follows it, so
                // that only the entry text is left.
                string eintrag = iniZeile.Substring(dt.TableName.Length + 1);
                // The check is done on a lower-cased copy, so upper or lower case makes no
                // difference. For these two markers, everything from the first ';' on is cut off
                // and the 6980 resource is appended. Otherwise, any 6980 text inside the entry is
                // replaced by the 6985 text.
                if (eintrag.ToLower().Contains(StringResourceLoader.GetString(7035)) || eintrag.ToLower().Contains(StringResourceLoader.GetString(7036)))
                {
                    eintrag = eintrag.Substring(0, eintrag.IndexOf(';'));
                    eintrag = eintrag + StringResourceLoader.GetString(6980);
                }
                else if (eintrag.Contains(StringResourceLoader.GetString(6980)))
                    eintrag = eintrag.Replace(StringResourceLoader.GetString(6980), StringResourceLoader.GetString(6985));

                // Empty pieces are dropped. For example, three non-empty pieces fill columns 0, 1
                // and 2. An empty piece between two separators makes the pieces after it move one
                // column to the left.
                string[] spltZeile = eintrag.Split(new string[] { StringResourceLoader.GetString(6993) }, StringSplitOptions.RemoveEmptyEntries);
                DataRow[] dra = new DataRow[0];
                // The first field is the property name. It is compared by exact, case-sensitive
                // string equality against the list below.
                string bezeichnung = spltZeile[0];

                // Only the seventeen listed property names are read. Any other name skips the line
                // without changing dt.
                if (!(bezeichnung == eigschLängeAK
                    || bezeichnung == eigschLängeIK
                    || bezeichnung == eigschLängeAlle
                    || bezeichnung == eigschAnzahlSonstigeIK
                    || bezeichnung == eigschSummeIK
                    || bezeichnung == eigschBiegungen
                    || bezeichnung == eigschBiegungenUp
                    || bezeichnung == eigschBiegungenDown
                    || bezeichnung == eigschStärke
                    || bezeichnung == eigschAbwicklungsabmaße
                    || bezeichnung == eigschAbwicklungsfl
                    || bezeichnung == eigschAbwicklungsUmgrenz
                    || bezeichnung == eigschMaterial
                    || bezeichnung == eigschBohrungen
                    || bezeichnung == eigschGewinde
                    || bezeichnung == eigschBohrungenAusKreiskanten
                    || bezeichnung == eigschStanz))
                    continue;

                // Only for the one table named by resource 6999 is an existing row looked up by
                // name. For every other table dra stays empty, so each matching line adds a new
                // row, even if the name is a duplicate.
                if (dt.TableName == StringResourceLoader.GetString(6999))
                    dra = dt.Select(StringResourceLoader.GetString(6951) + spltZeile[0] + StringResourceLoader.GetString(6961));

                DataRow row;
                // When the lookup finds several rows, only the first one is updated.
                if (dra.Length == 0)
                {
                    row = dt.NewRow();
                    dt.Rows.Add(row);
                }
                else
                    row = dra[0];

                // The loop follows the number of fields, not the number of columns. So the line
                // must not have more fields than dt has columns, and any columns after the last
                // field keep the values they had.
                for (int i = 0; i < spltZeile.Length; i++)
                {
                    // Read-only columns keep their value, but they still use up a field position.
                    if (dt.Columns[i].ReadOnly)
                        continue;

                    // A bool column is set to false for an empty field. If bool.TryParse fails,
                    // for example on "yes", boolWert is also false, while "True" or "false" in any
                    // case parse normally. String columns take the raw text, and columns of any
                    // other type are left unchanged.
                    if (row.Table.Columns[i].DataType == typeof(bool))
                    {
                        if (string.IsNullOrEmpty(spltZeile[i]))
                            boolWert = false;
                        else
                            bool.TryParse(spltZeile[i], out boolWert);

                        row[i] = boolWert;
                    }
                    else if (row.Table.Columns[i].DataType == typeof(string))
                        row[i] = spltZeile[i];
                }
            }
        }

        /// <summary>
        /// Runs when the tab is entered. If there are unsaved changes (isDirty), it returns at once
        /// so the values the user has typed are not overwritten from settingsTable.
        /// </summary>
        private void BeimSpeichern2_Enter(object sender, EventArgs e)
        {
            bool istUm = false;
            if (isDirty)
                return;

            try
            {
                // isLoaded stays false while controls are filled. It becomes true only at the end
                // of a successful run, so an exception leaves it false.
                isLoaded = false;
                string schluessel = StringResourceLoader.GetString(6967);
                // Reads a flag from the settings row for KONFIGNAME. If the value is missing or
                // can't be parsed, istUm stays false and the label is shown in red.
                bool.TryParse(cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + schluessel + StringResourceLoader.GetString(6919)), out istUm);
                if (istUm)
                {
                    label406.Text = StringResourceLoader.GetString(6940);
                    label406.ForeColor = Color.Green;
                }
                else
                {
                    label406.Text = StringResourceLoader.GetString(5329);
                    label406.ForeColor = Color.Red;
                }

                // sender must be the TabPage itself. Any other sender makes the cast throw, and
                // the catch block below reports it.
                TabPage selectedTab = (TabPage)sender;

                // Only GroupBoxes that sit directly in panel85 are loaded first. After that, the
                // tab page itself is loaded.
                foreach (Control con in panel85.Controls)
                {
                    if (con is GroupBox)
                        LoadControlValues(con, con.Name, settingsTable, KONFIGNAME);
                }
                LoadControlValues(selectedTab, selectedTab.Name, settingsTable, KONFIGNAME);

                // Set to false again, because LoadControlValues may have changed it while the
                // copying below still has to run.
                isLoaded = false;
                // The sum can't be negative, so this is true only when all three path boxes are
                // empty. In that case all three groups take the text and check states of the
                // 402/401/400/399 controls.
                if (textBox364.Text.Length + textBox374.Text.Length + textBox384.Text.Length <= 0)
                {
                    textBox364.Text = textBox402.Text;
                    textBox374.Text = textBox402.Text;
                    textBox384.Text = textBox402.Text;

                    checkBox363.Checked = checkBox401.Checked;
                    checkBox373.Checked = checkBox401.Checked;
                    checkBox383.Checked = checkBox401.Checked;

                    checkBox362.Checked = checkBox400.Checked;
                    checkBox372.Checked = checkBox400.Checked;
                    checkBox382.Checked = checkBox400.Checked;

                    textBox361.Text = textBox399.Text;
                    textBox371.Text = textBox399.Text;
                    textBox381.Text = textBox399.Text;
                }

                // Same rule for the second set of three groups. Their defaults come from the
                // 396/395/394/393 controls.
                if (textBox359.Text.Length + textBox369.Text.Length + textBox379.Text.Length <= 0)
                {
                    textBox359.Text = textBox396.Text;
                    textBox369.Text = textBox396.Text;
                    textBox379.Text = textBox396.Text;

                    checkBox358.Checked = checkBox395.Checked;
                    checkBox368.Checked = checkBox395.Checked;
                    checkBox378.Checked = checkBox395.Checked;

                    checkBox357.Checked = checkBox394.Checked;
                    checkBox367.Checked = checkBox394.Checked;
                    checkBox377.Checked = checkBox394.Checked;

                    textBox356.Text = textBox393.Text;
                    textBox366.Text = textBox393.Text;
                    textBox376.Text = textBox393.Text;
                }

                // The toggle handlers are called directly so that the enabled states match the
                // loaded and copied values, whether or not any change events fired.
                ToggleFirstPathBox(checkBox363, null);
                ToggleSecondCheckbox(checkBox373, null);
                ToggleThirdCheckbox(checkBox383, null);
                ToggleFourthCheckbox(checkBox358, null);
                ToggleFifthCheckbox(checkBox368, null);
                ToggleSixthCheckbox(checkBox378, null);
            }
            catch (Exception ex)
            {
                // The exception message is shown after the resource text. The method then returns
                // early, leaving isLoaded false.
                string s = StringResourceLoader.GetString(5248) + ex.Message;
                MsgBox.Show(this, s, StringResourceLoader.GetString(5171),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Reached only when loading, copying and toggling all finished without an exception.
            isLoaded = true;
        }

        /// <summary>
        /// Each Toggle handler follows one rule for its group. The path box follows the main
        /// checkbox, the sub-checkbox is enabled only while the main one is checked, and the second
        /// box needs both.
        /// </summary>
        private void ToggleFirstPathBox(object sender, EventArgs e)
        {
            textBox364.Enabled = checkBox363.Checked;
            textBox361.Enabled = checkBox362.Checked && checkBox363.Checked;
            checkBox362.Enabled = checkBox363.Checked;
        }

        /// <summary>
        /// Each Browse handler opens a file dialog that starts in the user's Personal (Documents)
        /// folder, using a title and filter taken from resources.
        /// </summary>
        private void BrowseFirstFile(object sender, EventArgs e)
        {
            OpenFileDialog cofDialog = new OpenFileDialog();
            cofDialog.Title = StringResourceLoader.GetString(5630);
            cofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            cofDialog.FileName = "";
            cofDialog.Filter = StringResourceLoader.GetString(5139);

            // On Cancel or close, the path box keeps its text. Only OK writes the chosen full path
            // into it.
            if (cofDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox364.Text = cofDialog.FileName;
        }

        /// <summary>
        /// Each Sync handler looks only at the sub-checkbox. The main checkbox is not checked again
        /// here, because the Toggle handler keeps the sub-checkbox disabled while the main one is
        /// off.
        /// </summary>
        private void SyncSecondPathBox(object sender, EventArgs e)
        {
            textBox361.Enabled = checkBox362.Checked;
        }

        /// <summary>
        /// Second group, handled by the same rule as ToggleFirstPathBox, using the 374/371 boxes
        /// and the 373/372 checkboxes.
        /// </summary>
        private void ToggleSecondCheckbox(object sender, EventArgs e)
        {
            textBox374.Enabled = checkBox373.Checked;
            textBox371.Enabled = checkBox372.Checked && checkBox373.Checked;
            checkBox372.Enabled = checkBox373.Checked;
        }

        private void BrowseSecondFile(object sender, EventArgs e)
        {
            OpenFileDialog cofDialog = new OpenFileDialog();
            cofDialog.Title = StringResourceLoader.GetString(5592);
            cofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            cofDialog.FileName = "";
            cofDialog.Filter = StringResourceLoader.GetString(5562);

            if (cofDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox374.Text = cofDialog.FileName;
        }

        private void SyncSecondBox(object sender, EventArgs e)
        {
            textBox371.Enabled = checkBox372.Checked;
        }

        /// <summary>
        /// Third group, using the 384/381 boxes and the 383/382 checkboxes.
        /// </summary>
        private void ToggleThirdCheckbox(object sender, EventArgs e)
        {
            textBox384.Enabled = checkBox383.Checked;
            textBox381.Enabled = checkBox382.Checked && checkBox383.Checked;
            checkBox382.Enabled = checkBox383.Checked;
        }

        private void BrowseThirdFile(object sender, EventArgs e)
        {
            OpenFileDialog cofDialog = new OpenFileDialog();
            cofDialog.Title = StringResourceLoader.GetString(5456);
            cofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            cofDialog.FileName = "";
            cofDialog.Filter = StringResourceLoader.GetString(5477);

            if (cofDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox384.Text = cofDialog.FileName;
        }

        private void SyncThirdBox(object sender, EventArgs e)
        {
            textBox381.Enabled = checkBox382.Checked;
        }

        /// <summary>
        /// Fourth group. Its path box 359 is among those filled from the 396 defaults when the tab
        /// is entered.
        /// </summary>
        private void ToggleFourthCheckbox(object sender, EventArgs e)
        {
            textBox359.Enabled = checkBox358.Checked;
            textBox356.Enabled = checkBox357.Checked && checkBox358.Checked;
            checkBox357.Enabled = checkBox358.Checked;
        }

        private void BrowseFourthFile(object sender, EventArgs e)
        {
            OpenFileDialog cofDialog = new OpenFileDialog();
            cofDialog.Title = StringResourceLoader.GetString(5405);
            cofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            cofDialog.FileName = "";
            cofDialog.Filter = StringResourceLoader.GetString(5426);

            if (cofDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox359.Text = cofDialog.FileName;
        }

        private void SyncFourthBox(object sender, EventArgs e)
        {
            textBox356.Enabled = checkBox357.Checked;
        }

        /// <summary>
        /// Fifth group, using the 369/366 boxes and the 368/367 checkboxes.
        /// </summary>
        private void ToggleFifthCheckbox(object sender, EventArgs e)
        {
            textBox369.Enabled = checkBox368.Checked;
            textBox366.Enabled = checkBox367.Checked && checkBox368.Checked;
            checkBox367.Enabled = checkBox368.Checked;
        }

        private void BrowseFifthFile(object sender, EventArgs e)
        {
            OpenFileDialog cofDialog = new OpenFileDialog();
            cofDialog.Title = StringResourceLoader.GetString(5887);
            cofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            cofDialog.FileName = "";
            cofDialog.Filter = StringResourceLoader.GetString(5849);

            if (cofDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox369.Text = cofDialog.FileName;
        }

        private void SyncFifthBox(object sender, EventArgs e)
        {
            textBox366.Enabled = checkBox367.Checked;
        }

        /// <summary>
        /// Sixth group, using the 379/376 boxes and the 378/377 checkboxes.
        /// </summary>
        private void ToggleSixthCheckbox(object sender, EventArgs e)
        {
            textBox379.Enabled = checkBox378.Checked;
            textBox376.Enabled = checkBox377.Checked && checkBox378.Checked;
            checkBox377.Enabled = checkBox378.Checked;
        }

        private void BrowseSixthFile(object sender, EventArgs e)
        {
            OpenFileDialog cofDialog = new OpenFileDialog();
            cofDialog.Title = StringResourceLoader.GetString(5764);
            cofDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            cofDialog.FileName = "";
            cofDialog.Filter = StringResourceLoader.GetString(5734);

            if (cofDialog.ShowDialog() != DialogResult.OK)
                return;

            textBox379.Text = cofDialog.FileName;
        }

        private void SyncSixthBox(object sender, EventArgs e)
        {
            textBox376.Enabled = checkBox377.Checked;
        }

        /// <summary>
        /// Writes the controls back when the tab is left. No isDirty check happens here, so saving
        /// runs every time the tab is left.
        /// </summary>
        private void BeimSpeichern2_Leave(object sender, EventArgs e)
        {
            try
            {
                TabPage selectedTab = (TabPage)sender;

                // GroupBoxes in panel85 are saved before the tab page, the same order as loading
                // in BeimSpeichern2_Enter.
                foreach (Control con in panel85.Controls)
                {
                    if (con is GroupBox)
                        SaveControlValues(con, con.Name);
                }
                SaveControlValues(selectedTab, selectedTab.Name);
            }
            catch (Exception ex)
            {
                // Errors are shown in a message box but not rethrown, so leaving the tab still
                // goes ahead even if saving failed.
                string s = StringResourceLoader.GetString(5713) + ex.Message;
                MsgBox.Show(this, s, StringResourceLoader.GetString(6141),
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

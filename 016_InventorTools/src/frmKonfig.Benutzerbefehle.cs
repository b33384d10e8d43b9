/*
 * Handles the events of a settings form's user-command tab and its window-level controls. Six
 * numbered rows of controls on Benutzerbefehle are found by building control names from resource
 * strings plus the row number read from the sender's name, so every row shares one handler. Row
 * edits flow through ShowFileIcon to update a preview picture. Leaving the tab validates every
 * enabled row and then either saves through SaveControlValues or sets isDirty. isDirty then gates
 * OnTabSelecting, the OK button and button4_Click, which writes list settings into settingsTable
 * and passes it to cITKonfig; other handlers open resource-named targets with Process.Start, store
 * window layout or run a helper process.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ITLib;

namespace InventorTools
{
    public partial class frmKonfig : Form
    {
        /// <summary>
        /// Declares the two Win32 calls used to get a small shell icon for a file and then free the
        /// icon handle that comes back.
        /// </summary>
        private static class NativeShell
        {
            /// <summary>
            /// SHGFI_ICON asks SHGetFileInfo to put an icon handle in hIcon, and adding
            /// SHGFI_SMALLICON selects the small icon; the caller owns that handle and must release
            /// it with DestroyIcon.
            /// </summary>
            public const uint SHGFI_ICON = 0x100;
            public const uint SHGFI_SMALLICON = 0x1;

            [DllImport("shell32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool DestroyIcon(IntPtr hIcon);
        }

        #region Events

        /// <summary>
        /// Enables or disables a row's five controls to match its check box, then refreshes that
        /// row's preview. The row number is the third '_'-separated part of the check box name, so
        /// a name like x_y_4 targets row 4. A name with fewer parts, a non-numeric part or a
        /// missing control (the indexer gives null) throws, and the catch shows the error box
        /// without changing any later controls.
        /// </summary>
        private void OnOptionCheckedChanged2(object sender, EventArgs e)
        {
            try
            {
                CheckBox checkBox = (CheckBox)sender;
                int index = Convert.ToInt32(checkBox.Name.Split(new char[] { '_' })[2]);

                Control pathBox = Benutzerbefehle.Controls[StringResourceLoader.GetString(5089) + index.ToString()];
                Control fileBox = Benutzerbefehle.Controls[StringResourceLoader.GetString(5089) + index.ToString() + StringResourceLoader.GetString(5107)];
                Control extraBox = Benutzerbefehle.Controls[StringResourceLoader.GetString(5089) + index.ToString() + StringResourceLoader.GetString(5109)];
                Control browseButton = Benutzerbefehle.Controls[StringResourceLoader.GetString(5119) + index.ToString()];
                Control fileButton = Benutzerbefehle.Controls[StringResourceLoader.GetString(5119) + index.ToString() + StringResourceLoader.GetString(5107)];

                pathBox.Enabled = checkBox.Checked;
                fileBox.Enabled = checkBox.Checked;
                extraBox.Enabled = checkBox.Checked;
                browseButton.Enabled = checkBox.Checked;
                fileButton.Enabled = checkBox.Checked;

                // Passing the checked state hides the preview when the row is unchecked, but only
                // if the file still exists; otherwise ShowFileIcon returns early and leaves the
                // picture as it was.
                ShowFileIcon(checkBox.Checked, (TextBox)fileBox, index);
            }
            catch (Exception ex)
            {
                string text = StringResourceLoader.GetString(5064) + ex.ToString();
                MessageBox.Show(this, text, StringResourceLoader.GetString(4988), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Lets the user pick a file for a row and writes its full path into the row's target text
        /// box; cancelling leaves the box unchanged.
        /// </summary>
        private void OnBrowseButtonClick(object sender, EventArgs e)
        {
            try
            {
                int index = Convert.ToInt32(((Button)sender).Name.Split(new char[] { '_' })[2]);

                TextBox textBox = (TextBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(4956) + index.ToString()];
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = StringResourceLoader.GetString(4910);
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                dialog.FileName = "";
                dialog.Title = StringResourceLoader.GetString(4872);

                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                textBox.Text = dialog.FileName;
            }
            catch (Exception ex)
            {
                string text = StringResourceLoader.GetString(27899) + ex.ToString();
                MessageBox.Show(this, text, StringResourceLoader.GetString(27751), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Picks a preview file for the row's file box and refreshes the preview. ShowFileIcon runs
        /// even when the dialog is cancelled, so the picture is reloaded from whatever path the box
        /// already holds and is made visible.
        /// </summary>
        private void OnPreviewButtonClick(object sender, EventArgs e)
        {
            try
            {
                int index = Convert.ToInt32(((Button)sender).Name.Split(new char[] { '_' })[2]);

                TextBox textBox = (TextBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(27719) + index.ToString() + StringResourceLoader.GetString(27729)];
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = StringResourceLoader.GetString(28096);
                dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
                dialog.FileName = "";
                dialog.Title = StringResourceLoader.GetString(27739);

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    textBox.Text = dialog.FileName;
                }

                ShowFileIcon(true, textBox, index);
            }
            catch (Exception ex)
            {
                string text = StringResourceLoader.GetString(28123) + ex.ToString();
                MessageBox.Show(this, text, StringResourceLoader.GetString(27978), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Loads the row's picture box with either the shell's small icon for the file, when its
        /// lower-cased extension equals one resource string, or with the file itself as an image. A
        /// missing file returns at once and leaves the picture and its visibility untouched. If the
        /// file can't be read as an image, or the assignment fails, the user is told and the text
        /// box is cleared, so the bad path isn't kept.
        /// </summary>
        private void ShowFileIcon(bool visible, TextBox textBox, int index)
        {
            Image image;
            try
            {
                if (!File.Exists(textBox.Text))
                {
                    return;
                }

                if (Path.GetExtension(textBox.Text).ToLower() == StringResourceLoader.GetString(27946))
                {
                    SHFILEINFO fileInfo = default(SHFILEINFO);
                    // Marshal.SizeOf supplies the struct size that the API needs to fill fileInfo;
                    // the return value is ignored, and success is judged only by whether hIcon
                    // comes back non-zero.
                    NativeShell.SHGetFileInfo(textBox.Text, 0u, ref fileInfo, (uint)Marshal.SizeOf(fileInfo), NativeShell.SHGFI_ICON | NativeShell.SHGFI_SMALLICON);

                    if (fileInfo.hIcon != IntPtr.Zero)
                    {
                        image = Bitmap.FromHicon(fileInfo.hIcon);
                        // The handle belongs to the caller after SHGetFileInfo, so it is freed
                        // once the bitmap has been made from it.
                        NativeShell.DestroyIcon(fileInfo.hIcon);
                    }
                    else
                    {
                        // A null image clears any earlier preview when the shell returns no icon.
                        image = null;
                    }
                }
                else
                {
                    try
                    {
                        image = Image.FromFile(textBox.Text);
                    }
                    catch
                    {
                        MessageBox.Show(this, StringResourceLoader.GetString(27949) + textBox.Text + StringResourceLoader.GetString(27966), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        textBox.Text = "";
                        return;
                    }
                }

                PictureBox pictureBox = (PictureBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(27928) + index.ToString()];

                try
                {
                    pictureBox.Image = image;
                }
                catch
                {
                    MessageBox.Show(this, StringResourceLoader.GetString(28396) + textBox.Text + StringResourceLoader.GetString(28413), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    textBox.Text = "";
                    return;
                }

                // Visibility is set only after a successful assignment, so each early return keeps
                // the previous visibility.
                pictureBox.Visible = visible;
            }
            catch (Exception ex)
            {
                string text = StringResourceLoader.GetString(28325) + ex.ToString();
                MessageBox.Show(this, text, StringResourceLoader.GetString(28243), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Validates every checked row of the six when focus leaves the tab and gathers all
        /// problems into one message instead of stopping at the first. A row fails when its path is
        /// empty, when its path lacks a given resource prefix and names no existing file, or when
        /// its file box names no existing file. The file box is checked only when the path is not
        /// empty. Only a pass with no problems saves the tab's values.
        /// </summary>
        private void Benutzerbefehle_Leave(object sender, EventArgs e)
        {
            string path = null;
            string message = "";
            // isDirty is cleared here and set again only when validation fails. OnTabSelecting,
            // button5_Click and button4_Click all read it.
            isDirty = false;

            try
            {
                for (int index = 1; index < 7; index++)
                {
                    CheckBox activeCheckBox = (CheckBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(28211) + index.ToString()];
                    if (!activeCheckBox.Checked)
                    {
                        continue;
                    }

                    TextBox pathBox = (TextBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(28221) + index.ToString()];

                    if (pathBox.Text.Length == 0)
                    {
                        message = message + StringResourceLoader.GetString(28175) + index.ToString() + StringResourceLoader.GetString(28645);
                        message = message + StringResourceLoader.GetString(28650);
                    }
                    else
                    {
                        // A leading quote means arguments may follow the program path, so the text
                        // is cut at the last occurrence of a marker string. If the marker is found
                        // at position 9, Substring(1, 8) keeps the eight characters between the
                        // leading quote and the marker. A result of 0 or -1 means the marker
                        // appears nowhere after the first character, and the whole text is used.
                        if (pathBox.Text[0] == '"')
                        {
                            int quoteEnd = pathBox.Text.LastIndexOf(StringResourceLoader.GetString(28631));
                            if (quoteEnd <= 0)
                            {
                                path = pathBox.Text;
                            }
                            else
                            {
                                path = pathBox.Text.Substring(1, quoteEnd - 1);
                            }
                        }
                        else
                        {
                            path = pathBox.Text;
                        }

                        // Paths that start with this prefix skip the existence check, so they pass
                        // as long as they are not empty.
                        if (!path.Trim().StartsWith(StringResourceLoader.GetString(28628)))
                        {
                            if (!File.Exists(path))
                            {
                                message = message + StringResourceLoader.GetString(28175) + index.ToString() + StringResourceLoader.GetString(28645);
                                message = message + StringResourceLoader.GetString(28636);
                                message = message + StringResourceLoader.GetString(28550) + path + StringResourceLoader.GetString(28548);
                            }
                        }

                        TextBox fileBox = (TextBox)Benutzerbefehle.Controls[StringResourceLoader.GetString(28221) + index.ToString() + StringResourceLoader.GetString(28552)];
                        if (!File.Exists(fileBox.Text))
                        {
                            message = message + StringResourceLoader.GetString(28175) + index.ToString() + StringResourceLoader.GetString(28645);
                            message = message + StringResourceLoader.GetString(28562);
                            message = message + StringResourceLoader.GetString(28550) + fileBox.Text + StringResourceLoader.GetString(28548);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception returns without saving and leaves isDirty false, so the tab change
                // is not blocked.
                MessageBox.Show(StringResourceLoader.GetString(28522) + ex.ToString(), StringResourceLoader.GetString(28436), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (message.Length > 0)
            {
                MessageBox.Show(this, message, StringResourceLoader.GetString(26868), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Setting isDirty blocks the next tab switch and keeps the form open on OK.
                isDirty = true;
                return;
            }

            // The tab page and the key passed to SaveControlValues are both looked up with the
            // same resource string.
            SaveControlValues(mainTabs.TabPages[StringResourceLoader.GetString(26784)], StringResourceLoader.GetString(26784));
        }

        /// <summary>
        /// Cancels exactly one tab change after a failed validation and clears the flag, so this
        /// flag does not block the next switch unless Leave sets it again.
        /// </summary>
        private void OnTabSelecting(object sender, TabControlCancelEventArgs e)
        {
            if (isDirty)
            {
                e.Cancel = true;
                isDirty = false;
            }
        }

        /// <summary>
        /// The OK button: if validation failed, the form stays open. Otherwise pending changes are
        /// saved and the form closes.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (isDirty)
            {
                return;
            }

            // button4 being enabled marks unsaved list settings. button4_Click disables it after
            // writing.
            if (button4.Enabled)
            {
                // button4_Click reads neither argument, so passing null is enough; its own isDirty
                // check is already known to be false here.
                button4_Click(null, null);
            }

            Close();
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes the list settings in order: the combo box item count, then one row per item, then
        /// two option flags, and finally hands settingsTable to cITKonfig.SchreibeTabelle. It
        /// returns without writing anything when validation has failed.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (isDirty)
            {
                return;
            }

            int count = comboBox1.Items.Count;
            cITKonfig.ZeileAktualisieren(settingsTable, StringResourceLoader.GetString(26800), count.ToString());

            // Rows that match the filter are deleted, and AcceptChanges drops them from the table,
            // so items removed from the combo box don't remain beside the rewritten ones. With
            // three items, rows are then written for indices 0, 1 and 2, each key being a prefix
            // plus the index formatted with a resource format string.
            DataRow[] rows = settingsTable.Select(StringResourceLoader.GetString(26753));
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Delete();
            }
            settingsTable.AcceptChanges();

            for (int i = 0; i < comboBox1.Items.Count; i++)
            {
                string item = (string)comboBox1.Items[i];
                cITKonfig.ZeileAktualisieren(settingsTable, StringResourceLoader.GetString(26776) + i.ToString(StringResourceLoader.GetString(26724)), item);
            }

            // The configuration name goes into user settings here and not into settingsTable.
            Properties.Settings.Default.Konfigname = KONFIGNAME;
            Properties.Settings.Default.Save();

            cITKonfig.ZeileAktualisieren(settingsTable, StringResourceLoader.GetString(26705), radioButton45.Checked.ToString());
            cITKonfig.ZeileAktualisieren(settingsTable, StringResourceLoader.GetString(26735), checkBox414.Checked.ToString());
            cITKonfig.SchreibeTabelle(StringResourceLoader.GetString(26751), settingsTable);

            // Disabling the button marks the list settings as written; button5_Click checks its
            // Enabled state to decide whether to call this again.
            button4.Enabled = false;
        }

        private void OnHomepageLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringResourceLoader.GetString(26669));
        }

        /// <summary>
        /// Re-enables addInButton when the form closes, if a reference to it has been set.
        /// </summary>
        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            if (addInButton != null)
            {
                addInButton.Enabled = true;
            }
        }

        private void OnSettingsLoaded(object sender, EventArgs e)
        {
        }

        private void OnHelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // The help target is built from the product name, a resource string and the selected
            // tab's name, so each tab opens its own target.
            Process.Start(ProductName + StringResourceLoader.GetString(26632) + mainTabs.SelectedTab.Name);
        }

        private void OnBannerPaint(object sender, PaintEventArgs e)
        {
            e.Graphics.Clear(SystemColors.Control);
        }

        private void OnSupportLinkClicked(object sender, EventArgs e)
        {
            Process.Start(StringResourceLoader.GetString(26638));
        }

        /// <summary>
        /// Stores the window position and size in user settings on every close, whichever button
        /// caused it.
        /// </summary>
        private void OnFormClosingSaveLayout(object sender, FormClosingEventArgs e)
        {
            Properties.Settings.Default.LetztePos = Location;
            Properties.Settings.Default.LetzteSize = Size;
            Properties.Settings.Default.Save();
        }

        private void frmKonfig_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            // Setting Cancel stops the form's default help-button handling after the per-tab
            // target has been opened.
            Process.Start(ProductName + StringResourceLoader.GetString(27059) + mainTabs.SelectedTab.Name);
            e.Cancel = true;
        }

        private void OnContactLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringResourceLoader.GetString(27057));
        }

        private void OnWebsiteClick(object sender, EventArgs e)
        {
            Process.Start(StringResourceLoader.GetString(26946));
        }

        private void OnForumClick(object sender, EventArgs e)
        {
            Process.Start(StringResourceLoader.GetString(27367));
        }

        /// <summary>
        /// Reads a text file beside the application and acts on its content. A missing file counts
        /// as holding the first resource value, the same as a file that does hold it; that case
        /// shows a notice dialog and reports its result. If the content equals a second value, a
        /// helper program below the assembly's folder runs hidden with arguments built from key and
        /// value, and the call waits for it to finish. Any other content does nothing.
        /// </summary>
        private void OnLaunchProcessClick(object sender, EventArgs e)
        {
            string content = null;
            string key = StringResourceLoader.GetString(27311);

            try
            {
                string path = Application.StartupPath + StringResourceLoader.GetString(27316);
                // Both Replace calls map different substrings of the built path onto the same
                // replacement text.
                path = path.Replace(StringResourceLoader.GetString(27278), StringResourceLoader.GetString(27275));
                path = path.Replace(StringResourceLoader.GetString(27264), StringResourceLoader.GetString(27275));

                content = StringResourceLoader.GetString(27281);
                if (File.Exists(path))
                {
                    content = File.ReadAllText(path);
                }

                if (content == StringResourceLoader.GetString(27281))
                {
                    if (new NoticeDialog(StringResourceLoader.GetString(27284), StringResourceLoader.GetString(27242), StringResourceLoader.GetString(27252)).ShowDialog() == DialogResult.OK)
                    {
                        MessageBox.Show(this, StringResourceLoader.GetString(27261), Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        MessageBox.Show(this, StringResourceLoader.GetString(27226), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (content == StringResourceLoader.GetString(27142))
                {
                    // The folder comes from the assembly's CodeBase URI converted to a local path,
                    // which can differ from the StartupPath used above.
                    string directory = Path.GetDirectoryName(new Uri(typeof(frmKonfig).Assembly.CodeBase).LocalPath);
                    string fileName = Path.Combine(directory, StringResourceLoader.GetString(27153));
                    fileName = Path.Combine(fileName, StringResourceLoader.GetString(27631));

                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = fileName;
                    string value = StringResourceLoader.GetString(27622);
                    startInfo.Arguments = StringResourceLoader.GetString(27164) + key + StringResourceLoader.GetString(27618) + value + StringResourceLoader.GetString(27164);
                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    startInfo.CreateNoWindow = true;

                    Process process = Process.Start(startInfo);
                    // WaitForExit blocks the UI thread until the helper process ends.
                    process.WaitForExit();

                    // The checksum weights each character code by its 1-based position and negates
                    // the sum. For a key "AB" the sum is 65*1 + 66*2 = 197, so -197 is written to
                    // the console.
                    int checksum = 0;
                    for (int i = 0; i < key.Length; i++)
                    {
                        checksum += key[i] * (i + 1);
                    }
                    checksum = -checksum;

                    Console.WriteLine(checksum.ToString());
                }
            }
            catch (Exception ex)
            {
                // An error shows its message and then, if there is one, the stack trace in a
                // second box.
                MessageBox.Show(ex.Message, StringResourceLoader.GetString(27587));
                if (!string.IsNullOrEmpty(ex.StackTrace))
                {
                    MessageBox.Show(ex.StackTrace, StringResourceLoader.GetString(27587));
                }
            }
        }

        /// <summary>
        /// This handler and the ones after it have empty bodies, so the events they are attached to
        /// change nothing on the form.
        /// </summary>
        private void OnPanelPaint(object sender, PaintEventArgs e)
        {
        }

        private void OnGroupEnter(object sender, EventArgs e)
        {
        }

        private void OnTextChanged(object sender, EventArgs e)
        {
        }

        private void OnHeaderPaint(object sender, PaintEventArgs e)
        {
        }

        private void OnLayoutChanged(object sender, EventArgs e)
        {
        }

        private void OnValidatedEvent(object sender, EventArgs e)
        {
        }

        private void OnEnabledChanged(object sender, EventArgs e)
        {
        }

        private void OnVisibleChanged(object sender, EventArgs e)
        {
        }

        #endregion
    }
}

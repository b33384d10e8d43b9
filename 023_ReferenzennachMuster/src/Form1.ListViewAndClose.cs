/*
 * Handlers for part of the main form: on closing, the path boxes and option checkboxes are written
 * into the application settings and handed to DataHelper.Save; a pair of static helpers moves
 * selected ListView items one place up or down, wrapping around at either end; switching the mode
 * radio resets the target path and refills the profile combo box; Dispose releases the designer
 * components before the base form.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using ITLibrary;
using ITLibrary.XmlSettingsHelper;

namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        private void SaveSettingsOnClose(object sender, FormClosingEventArgs e)
        {
            // A path box that is empty or whitespace-only leaves the stored path unchanged, so
            // closing with a cleared box keeps the last saved path.
            if (oldNameBox.Text.Trim() != "")
            {
                Properties.Settings.Default.Startpfad = oldNameBox.Text;
            }

            if (newNameBox.Text.Trim() != "")
            {
                Properties.Settings.Default.Zielpfad = newNameBox.Text;
            }

            // The checkbox states are copied on every close, whatever the path boxes hold.
            Properties.Settings.Default.Bauteilnummer = PartNumberCheck.Checked;
            Properties.Settings.Default.SchreibschutzKopieren = ReadOnlyCopyCheck.Checked;
            Properties.Settings.Default.IDWNameErstansicht = NameFirstCheck.Checked;
            Properties.Settings.Default.Displayname = DisplayNameCheck.Checked;
            Properties.Settings.Default.IDWsExportIgnorieren = IgnoreExportCheck.Checked;

            // Called only after every setting has been assigned, so the save includes all of them.
            DataHelper.Save(Properties.Settings.Default);
        }

        private void OnLinkLabelClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The string is passed unchanged to ITLib.cSystem.StarteProzess.
            ITLib.cSystem.StarteProzess("#Zählstrich#");
        }

        public static void MoveListViewItems(ListView listView, Direction direction)
        {
            // SelectedItems is copied into a list before any item is moved, so the moves work on a
            // fixed list.
            List<ListViewItem> selectedItems = new List<ListViewItem>();

            foreach (ListViewItem item in listView.SelectedItems)
                selectedItems.Add(item);

            MoveListViewItems(listView, selectedItems, direction);
        }

        public static void MoveListViewItems(ListView listView, IEnumerable<ListViewItem> listViewItems, Direction direction)
        {
            // The copy keeps the loops independent of the caller's sequence while items are
            // removed and reinserted.
            List<ListViewItem> selectedItems = new List<ListViewItem>(listViewItems);
            switch (direction)
            {
                case Direction.Down:

                    // Items are handled from last to first, so with selected items 2 and 3, item 3
                    // moves to 4 before item 2 moves to 3, and the block stays together.
                    for (int i = selectedItems.Count - 1; i >= 0; i--)
                    {
                        ListViewItem lvi = selectedItems[i];

                        int index = lvi.Index;
                        listView.Items.Remove(lvi);
                        // After removal, an index equal to Count means the item was last; with 5
                        // items, item 4 leaves 4 behind and goes to position 0.
                        int selectedIndex = index == listView.Items.Count ? 0 : index + 1;
                        listView.Items.Insert(selectedIndex, lvi);
                    }
                    break;
                case Direction.Up:

                    // Items are handled in list order, the mirror of the downward case, so
                    // adjacent selections keep their order.
                    foreach (ListViewItem lvi in selectedItems)
                    {
                        int index = listView.Items.IndexOf(lvi);
                        int newIndex;

                        if (index == 0)
                        {
                            // Computed before removal: with 5 items, index 0 gives 4, and after
                            // removal Insert(4) appends the item at the end.
                            newIndex = listView.Items.Count - 1;
                        }
                        else
                        {
                            newIndex = index - 1;
                        }
                        listView.Items.Remove(lvi);
                        listView.Items.Insert(newIndex, lvi);
                    }
                    break;
                default:
                    break;
            }
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // The target path is cleared on every mode change, whichever option becomes checked.
            newNameBox.Text = "";

            newNameBox.Enabled = TransformRadio.Checked;
            TargetBrowseButton.Enabled = TransformRadio.Checked;

            if (TransformRadio.Checked)
            {
                // Clearing first stops entries piling up when the mode is toggled repeatedly.
                ProfileCombo.Items.Clear();
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7559));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7669));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7424));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7547));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7532));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7493));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7657));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7356));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7618));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7479));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7465));
                // These two entries (7322 and 7416) appear only in this mode, giving 13 entries
                // against 11 otherwise; the first 11 match in both branches.
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7322));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7416));
            }
            else
            {
                ProfileCombo.Items.Clear();
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7559));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7669));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7424));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7547));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7532));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7493));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7657));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7356));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7618));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7479));
                ProfileCombo.Items.Add(ResourceStrings.GetCachedString(7465));
            }
        }

        /// <summary>
        /// Does nothing, so any event wired to it is ignored.
        /// </summary>
        private void OnNoOpEvent(object sender, EventArgs e)
        {
        }

        #region Erstellung
        /// <summary>
        /// Die Verwendung ausgedienter Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {

            // Components may be null when nothing was created for it; base.Dispose is still called
            // in every case.
            if (disposing && (Components != null))
                Components.Dispose();

            base.Dispose(disposing);

        }
        #endregion
    }
}

/*
 * Builds an ordered list of renaming rules in FileList, saves it to and loads it from an XML file,
 * and applies it to one name. AddEntry turns the type chosen in ProfileCombo and the input
 * controls into a row of eight cells. ExportClick and ImportClick move those rows to and from a
 * DataTable by position. AusAltMachNeu runs the rows in list order and passes each rule's output
 * to the next, so the row order set by MoveUpClick and MoveDownClick changes the result.
 * ExportButton and RunButton are turned on and off here as rows are added and removed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DocumentFormat.OpenXml;

using Inventor;

using ITLib;
using ITLib.ExtensionMethods;

using ITKonfigHelper;

namespace Referenzen_nach_Muster
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private void AddEntry(object sender, EventArgs e)
        {
            // With no type chosen, the click does nothing and the button states stay as they are.
            if (ProfileCombo.SelectedItem is null)
                return;

            System.Windows.Forms.Button 
                btn = ExportButton;
            // The export button is turned on before any check, so it stays on even when a later
            // branch returns without adding a row.
            btn.Enabled = true;

            string zielSpalte = ProfileCombo.SelectedItem.ToString();

            if (zielSpalte != ResourceStrings.GetCachedString(7416))
            {
                // Applies to every type except the #7416 type. The dialog defaults to No, so pressing
                // Enter cancels a rule that has no filter.
                if (NameBox.Text.Length == 0
                    &&
                    MessageBox.Show("Soll die Regel wirklich ohne Filter angewendet werden?",
                        this.Text,
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2,
                        MessageBoxOptions.ServiceNotification) == DialogResult.No)
                    return;
            }

            if (zielSpalte == ResourceStrings.GetCachedString(7322))
            {
                // For the #7322 type, a '#' without '*' only shows a warning with an OK button;
                // the row is still added below.
                if (NameBox.Text.ContainsIgnoreCase("#"))
                {
                    if (!NameBox.Text.ContainsIgnoreCase("*"))
                        MessageBox.Show("Sie verwenden '#' ohne '*'.\nIst das richtig?",
                            this.Text,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand,
                            MessageBoxDefaultButton.Button1,
                            MessageBoxOptions.ServiceNotification);
                }
            }

            // The row's first cell holds the type text, which AusAltMachNeu later passes on as the
            // field name for each rule.
            ListViewItem item1 = new ListViewItem((string)ProfileCombo.SelectedItem);
            string strMacro = item1.Text;

            // Each case compares the type text against a cached string, and the first case that
            // matches wins.
            switch (strMacro)
            {
                case string when strMacro == ResourceStrings.GetCachedString(7559):
                case string when strMacro == ResourceStrings.GetCachedString(7669):
                case string when strMacro == ResourceStrings.GetCachedString(7424):
                case string when strMacro == ResourceStrings.GetCachedString(7547):
                    {
                        // The seven cells are positional: quantity, level, part number, protect
                        // flag, name filter, ignore flag, result. AusAltMachNeu and ImportClick
                        // read them by index 1 to 7, so this order must not change. A cell a type
                        // does not use is stored as an empty string.
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((PartNumberBox.Text));
                        // Flags are stored as "eneu" for checked and "n" for unchecked. The reader
                        // only tests for "eneu", so any other text counts as off.
                        item1.SubItems.Add((ProtectCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7532):
                case string when strMacro == ResourceStrings.GetCachedString(7493):
                    {
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7657):
                    {
                        // The number is stored as text and parsed back with int.TryParse. If the
                        // text isn't a whole number, the rule receives 0.
                        item1.SubItems.Add((QuantityBox.Value.ToString()));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((PartNumberBox.Text));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7356):
                    {
                        item1.SubItems.Add((QuantityBox.Value.ToString()));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7618):
                    {
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((LevelBox.Value.ToString()));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7479):
                    {
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((LevelBox.Value.ToString()));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7465):
                    {
                        item1.SubItems.Add((QuantityBox.Value.ToString()));
                        item1.SubItems.Add((LevelBox.Value.ToString()));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        item1.SubItems.Add((IgnoreCheck.Checked ? "eneu" : "n"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                case string when strMacro == ResourceStrings.GetCachedString(7322):
                    {
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((""));
                        item1.SubItems.Add((NameBox.Text));
                        // The #7322 type always stores the ignore flag as on, whatever the checkbox
                        // shows.
                        item1.SubItems.Add(("eneu"));
                        item1.SubItems.Add((ResultBox.Text));
                        break;
                    }

                // The #7416 type clears and locks the list, then still adds a row holding only the type
                // text.
                case string when strMacro == ResourceStrings.GetCachedString(7416):
                    {
                        // With the list now empty, this type's row becomes its only entry.
                        FileList.Items.Clear();
                        FileList.Enabled = false;
                        break;
                    }

                // For a type that matches no case, a message is shown and no row is added.
                default:
                    {
                        MessageBoxEx.Show("Sie müssen ein Makro wählen!", "Hinweis");
                        return;
                    }
            }
            // New rules go to the end of the list, so they run after all existing ones.
            FileList.Items.Add(item1);
        }

        private void SelectionChanged(object sender, EventArgs e)
        {
            // Selecting exactly one row removes it, so a single click deletes a rule. Selecting
            // two or more rows removes nothing.
            int i = FileList.SelectedItems.Count;
            int j = 1;
            if (i == j)
            {
                // With the #7416 type chosen, the list is cleared and unlocked first. It is then empty,
                // so nothing is removed below.
                if (ProfileCombo.SelectedItem != null && ProfileCombo.SelectedItem.ToString() == ResourceStrings.GetCachedString(7416))
                {
                    // Unlocks the list that AddEntry locked when it added a #7416 row.
                    PartNumberBox.Enabled = true;
                    FileList.Enabled = true;
                    FileList.Items.Clear();
                }
                if (FileList.Items.Count != 0)
                {
                    ListViewItem i1 = FileList.SelectedItems[0];
                    FileList.Items.Remove(i1);
                }
            }
            // Once the last row is gone, export and run are turned off. For example, with one row
            // left, clicking it removes it and disables both buttons.
            if (FileList.Items.Count == 0)
            {
                ExportButton.Enabled = false;
                RunButton.Enabled = false;
            }
        }

        private void MoveDownClick(object sender, EventArgs e)
        {
            // Moving a row changes where it runs in the chain inside AusAltMachNeu.
            MoveListViewItems(FileList, Direction.Down);
        }

        private void MoveUpClick(object sender, EventArgs e)
        {
            MoveListViewItems(FileList, Direction.Up);
        }

        private void TestRulesClick(object sender, EventArgs e)
        {
            // If LoadEntries returns false, no test dialog opens.
            if (!LoadEntries())
                return;
            // The dialog only opens when at least one rule exists. It gets this form, so it can
            // reach the form's public members such as AusAltMachNeu.
            if (FileList.Items.Count > 0)
                new frmRegelnTesten(this).ShowDialog();
        }

        private void ExportClick(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog sfd = default;
                sfd = new SaveFileDialog();
                // Both dialogs use the same filter, so files written here show up in the load
                // dialog.
                sfd.Filter = "*.regelsatz|*.regelsatz|*.*|*.*";
                sfd.FileName = "";
                sfd.Title = "Regelsatz speichern";
                if (sfd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                var dt = new System.Data.DataTable("Regelsatz");
                // Each list header becomes a string column named after its text. Two headers with
                // the same text make Columns.Add throw, and the catch below reports it.
                for (int i = 0, loopTo = FileList.Columns.Count - 1; i <= loopTo; i++)
                    dt.Columns.Add(FileList.Columns[i].Text, typeof(string));
                for (int i = 0, loopTo1 = FileList.Items.Count - 1; i <= loopTo1; i++)
                {
                    DataRow row = dt.NewRow();
                    // Cells are copied by position. Index 0 is the row's own text, so each row's
                    // cells map onto the header columns in order.
                    for (int c = 0, loopTo2 = FileList.Items[i].SubItems.Count - 1;
                         c <= loopTo2; c++)
                        row[c] = FileList.Items[i].SubItems[c].Text;
                    dt.Rows.Add(row);
                }

                // The schema is written along with the data, so ReadXml in ImportClick can rebuild
                // the columns without a table defined in advance.
                dt.WriteXml(sfd.FileName, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                // Any failure, including an invalid path or a write error, ends up here as the
                // HResult followed by the message, and no file is left half-written by this
                // method.
                MessageBoxEx.Show('\t' + ex.HResult.ToString() +
                    "\nFehler:\n" + ex.Message,
                    "Fehler");
            }
        }

        private void ImportClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = default;
                ofd = new OpenFileDialog();
                ofd.Multiselect = false;
                ofd.Filter = "*.regelsatz|*.regelsatz|*.*|*.*";
                ofd.FileName = "";
                ofd.Title = "Regelsatz laden";
                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    // Cancelling still turns export on, even if the list is empty.
                    ExportButton.Enabled = true;
                    return;
                }

                System.Data.DataTable dt = new System.Data.DataTable("Regelsatz");
                // The list is cleared only after ReadXml has succeeded, so an unreadable file
                // leaves the current rules untouched.
                dt.ReadXml(ofd.FileName);
                FileList.Items.Clear();
                foreach (DataRow row in dt.Rows)
                {
                    // Exactly eight columns are read by position. A file with fewer columns, or
                    // with a cell that isn't a string, throws partway through the loop. The rows
                    // added up to that point stay, and the error is reported.
                    var item1 = new ListViewItem((string)row[0]);
                    item1.SubItems.Add((string)row[1]);
                    item1.SubItems.Add((string)row[2]);
                    item1.SubItems.Add((string)row[3]);
                    item1.SubItems.Add((string)row[4]);
                    item1.SubItems.Add((string)row[5]);
                    item1.SubItems.Add((string)row[6]);
                    item1.SubItems.Add((string)row[7]);
                    FileList.Items.Add(item1);
                }

                ExportButton.Enabled = true;
            }
            catch (Exception ex)
            {

                MessageBoxEx.Show('\t' + ex.HResult.ToString() +
                    "\nFehler:\n" + ex.Message,
                    "Fehler");
            }
        }

        public string AusAltMachNeu(string _alter_name)
        {
            // These defaults only matter for the returned value when the list has no rows. In that
            // case the input name comes back unchanged.
            string
                Altfeldname = default, 
                AltReg = default,
                NeuFeldName = "",
                NeuKontrolle = "",
                alt_fsname = _alter_name;
            int 
                alt_NR = 0, 
                alt_AltKontr = 0;
            bool 
                alt_AltKontrAktiv = false, 
                alt_NewKontrAktiv = false;

            foreach (ListViewItem item in FileList.Items)
            {
                // Every value is reset for each row, so a row with fewer cells never takes values
                // from the row before it.
                Altfeldname = item.Text;
                alt_NR = 0;
                alt_AltKontr = 0;
                AltReg = "";
                alt_AltKontrAktiv = true;
                NeuFeldName = "";
                alt_NewKontrAktiv = false;
                NeuKontrolle = "";

                // Only rows with exactly eight cells are read. Any other row, such as a #7416
                // row with just its type text, runs with the defaults set above: numbers 0, empty
                // texts, the old-value check on and the new-value check off.
                if (item.SubItems.Count == 8)
                {
                    // When parsing fails, TryParse sets the value to 0. So an empty quantity or
                    // level cell reaches ApplyPattern as 0.
                    int.TryParse(item.SubItems[1].Text, out alt_NR);
                    int.TryParse(item.SubItems[2].Text, out alt_AltKontr);
                    AltReg = item.SubItems[3].Text;
                    // Index 4 holds the protect flag written by AddEntry, and index 6 holds the
                    // ignore flag. Only the exact text "eneu" turns either one on.
                    alt_AltKontrAktiv = item.SubItems[4].Text == "eneu";
                    NeuFeldName = item.SubItems[5].Text;
                    alt_NewKontrAktiv = item.SubItems[6].Text == "eneu";
                    NeuKontrolle = item.SubItems[7].Text;
                }

                // Each rule is applied to the result of the previous one. For example, if the
                // first rule turns "A" into "B", the second rule receives "B", not "A".
                alt_fsname = this.ApplyPattern(
                    alt_fsname,
                    Altfeldname,
                    alt_NR,
                    alt_AltKontr,
                    AltReg,
                    alt_AltKontrAktiv,
                    NeuFeldName,
                    alt_NewKontrAktiv,
                    NeuKontrolle);
                // An empty result stops the chain at once and returns an empty string, so the
                // remaining rules are skipped.
                if (alt_fsname.Length == 0)
                    return alt_fsname;
            }
            return alt_fsname;
        }
    }
}

/*
 * Builds new file names from the search and replace settings, and starts a run. ApplyPattern takes
 * one file name and applies the selected mode to it, either to the whole name or, in transform
 * mode, to each backslash-separated path segment. LoadEntries fills PendingItems with ExportSpec
 * objects read from the list view. ApplyPattern looks these up when the replacement text starts
 * with the variable marker, and advances the matching spec once per call that used it.
 * StartProtocol checks the inputs, prepares the protocol window, locks the settings controls,
 * writes the protocol header and then hands the work to ScanWorker in the background.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        //------------------
        // ApplyPattern (bei Aktion1,2,3 verwendet)
        //------------------
        private string ApplyPattern(string txt_filename, string Modus, int position, int anzahl, string txt_Text, bool case_sensitive,
                                        string txt_Ersetze, bool ausgang, string txt_Regex)
        {
            // Collects the result piece by piece. Every error path below ends with an empty
            // string, so callers can treat "" as a failure.
            string txt = "";
            try
            {
                // The variable marker and the path separator come from the resource cache and are
                // used for every comparison and join below.
                string variableMarker = ResourceStrings.GetCachedString(7589);
                string separator = ResourceStrings.GetCachedString(7592);

                //Variable aus der Liste suchen
                ExportSpec variable = null;
                if (txt_Ersetze.StartsWith(variableMarker))
                {
                    // The spec key is the text from the third character up to the first ';'.
                    // LoadEntries slices entries the same way, so the keys match. If there is no
                    // ';', IndexOf gives -1 and Substring throws, which the outer catch handles.
                    int separatorIndex = txt_Ersetze.IndexOf(';');
                    string source = txt_Ersetze.Substring(2, separatorIndex - 2);
                    // The loop does not stop at the first hit, so the last spec with an equal
                    // Source wins. LoadEntries keeps Source values unique.
                    foreach (ExportSpec spec in PendingItems)
                    {
                        if (spec.Source == source)
                        {
                            variable = spec;
                        }
                    }
                }

                string search = txt_Text;
                string compareSearch = search;
                string replacement;
                // If the marker is present but no spec matches, the else branch uses the literal
                // text, marker included, as the replacement.
                if (variable != null && txt_Ersetze.StartsWith(variableMarker))
                {
                    replacement = variable.Token;
                }
                else
                {
                    replacement = txt_Ersetze;
                }

                bool variableUsed = false;
                // When case_sensitive is true, both the search text and each segment copy are
                // lowercased, so matching ignores case. Output text is still taken from
                // segments[i] and keeps its original case.
                if (case_sensitive)
                {
                    compareSearch = compareSearch.ToLower();
                }

                // The full name, extension included, is kept for the regex test below.
                string originalName = txt_filename;
                string extension = System.IO.Path.GetExtension(txt_filename);
                if (extension != "")
                {
                    // Replace removes every occurrence of the extension text, not only the
                    // trailing one. The extension is appended again after the loop.
                    txt_filename = txt_filename.Replace(extension, "");
                }

                string[] segments;
                // In transform mode each folder and the file name become separate segments.
                // Otherwise the whole name is a single segment.
                if (TransformRadio.Checked)
                {
                    segments = txt_filename.Split(new char[] { '\\' });
                }
                else
                {
                    segments = new string[1];
                    segments[0] = txt_filename;
                }

                for (int i = 0; i < segments.Length; i++)
                {
                    // Empty segments, such as the first one from a name that begins with a
                    // backslash, add neither text nor a separator.
                    if (segments[i].Length == 0)
                    {
                        continue;
                    }

                    // With ausgang set, only the last segment is transformed. For example,
                    // segments "C:","a","b" give separator+"C:"+separator+"a"+separator, and then
                    // "b" goes through the mode below.
                    if (ausgang)
                    {
                        if (i < segments.Length - 1)
                        {
                            txt = txt + separator + segments[i];
                            continue;
                        }
                        txt = txt + separator;
                    }

                    Regex MustersRegex;
                    try
                    {
                        // The regex is rebuilt for each segment. An invalid pattern shows a
                        // message and returns "" at once, without going through the outer catch.
                        MustersRegex = new Regex(txt_Regex, RegexOptions.IgnoreCase);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ResourceStrings.GetCachedString(7598) + ex1.Message, this.Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        return "";
                    }

                    // The test runs on the whole original name, not on the segment. So either
                    // every segment is processed or every segment is copied unchanged, with
                    // separators between them.
                    if (MustersRegex.IsMatch(originalName) == false)
                    {
                        txt = txt + segments[i];
                        if (i < segments.Length - 1)
                        {
                            txt = txt + separator;
                        }
                        continue;
                    }

                    // Only marks the spec for use. Advance runs once after the loop, however many
                    // segments matched.
                    if (variable != null && txt_Ersetze.StartsWith(variableMarker))
                    {
                        variableUsed = true;
                    }

                    // This lowered copy is used only for comparisons. Replacements are built from
                    // segments[i].
                    string segment = segments[i];
                    if (case_sensitive)
                    {
                        segment = segment.ToLower();
                    }

                    string work;
                    string part;
                    int index;

                    // Each mode is compared with a cached resource string, and the first equal one
                    // is applied.
                    if (Modus == ResourceStrings.GetCachedString(7559))
                    {
                        //ganzen Abschnitt ersetzen
                        if (segment == compareSearch)
                        {
                            txt = txt + replacement;
                        }
                        else
                        {
                            txt = txt + segments[i];
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7669))
                    {
                        //alle Vorkommen ersetzen
                        if (segment.Contains(compareSearch))
                        {
                            // Contains has already shown the segment is at least as long as the
                            // search, so the do-while runs at least once and Substring stays in
                            // range.
                            work = segments[i];
                            index = 0;
                            do
                            {
                                part = work.Substring(index, compareSearch.Length);
                                if (case_sensitive)
                                {
                                    part = part.ToLower();
                                }
                                if (part == compareSearch)
                                {
                                    string before = work.Substring(0, index);
                                    string after = work.Substring(index + compareSearch.Length);
                                    work = before + replacement + after;
                                    index += replacement.Length - Math.Min(compareSearch.Length, 1);
                                }
                                // After a hit, the next check starts right after the inserted text
                                // (one further for an empty search text, so that the loop ends).
                                // Example: "a__b" with "_" replaced by "-" gives hits at 1 and 2, "a--b".
                                index++;
                            } while (index <= work.Length - compareSearch.Length);
                            txt = txt + work;
                        }
                        else
                        {
                            txt = txt + segments[i];
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7657))
                    {
                        //an Position ersetzen
                        index = position - 1;
                        // Here position is 1-based. For example, position 3 with search "ab" on
                        // "xxabyy" gives index 2, a match, and "xx"+replacement+"yy".
                        work = segments[i];
                        // A search that would run past the end leaves the segment unchanged.
                        if (index + compareSearch.Length <= work.Length)
                        {
                            part = work.Substring(index, compareSearch.Length);
                            if (case_sensitive)
                            {
                                part = part.ToLower();
                            }
                            if (part == compareSearch)
                            {
                                string before = work.Substring(0, index);
                                string after = work.Substring(index + compareSearch.Length);
                                work = before + replacement + after;
                                txt = txt + work;
                            }
                            else
                            {
                                txt = txt + segments[i];
                            }
                        }
                        else
                        {
                            txt = txt + segments[i];
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7618))
                    {
                        //Zeichen am Anfang ersetzen
                        if (anzahl > segments[i].Length)
                        {
                            txt = txt + segments[i];
                        }
                        else
                        {
                            // Replaces the first anzahl characters. For "abcdef" with anzahl 2 the
                            // result is replacement+"cdef". When anzahl equals the length, only
                            // the replacement is left.
                            work = segments[i].Substring(anzahl);
                            txt = txt + replacement + work;
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7479))
                    {
                        //Zeichen am Ende ersetzen
                        if (anzahl > segments[i].Length)
                        {
                            txt = txt + segments[i];
                        }
                        else
                        {
                            // For "abcdef" with anzahl 2 the result is "abcd"+replacement.
                            work = segments[i].Substring(0, segments[i].Length - anzahl);
                            txt = txt + work + replacement;
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7465))
                    {
                        //Zeichen ab Position ersetzen
                        index = position - 1;
                        // Position is 1-based here. For "abcdef", position 3 and anzahl 2 give
                        // "ab"+replacement+"ef". Position 5 with anzahl 4 runs past the end, so
                        // the tail is dropped: "abcd"+replacement.
                        if (index > segments[i].Length)
                        {
                            txt = txt + segments[i];
                        }
                        else if (index + anzahl > segments[i].Length)
                        {
                            txt = txt + segments[i].Substring(0, index) + replacement;
                        }
                        else
                        {
                            txt = txt + segments[i].Substring(0, index) + replacement + segments[i].Substring(index + anzahl);
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7424))
                    {
                        //beginnt mit
                        if (segment.StartsWith(compareSearch))
                        {
                            // In this branch the case-insensitive comparison matched, and the
                            // length check guards the cut by search.Length. If the check fails,
                            // nothing at all is appended for this segment.
                            if (case_sensitive)
                            {
                                if (segments[i].Length >= search.Length)
                                {
                                    work = segments[i].Substring(search.Length);
                                    txt = txt + replacement + work;
                                }
                            }
                            else
                            {
                                // StartsWith matched exactly, so the segment is at least
                                // search.Length long.
                                txt = txt + replacement + segments[i].Substring(search.Length);
                            }
                        }
                        else
                        {
                            txt = txt + segments[i];
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7547))
                    {
                        //endet mit
                        if (segment.EndsWith(compareSearch))
                        {
                            if (case_sensitive)
                            {
                                if (segments[i].Length >= search.Length)
                                {
                                    // Keeps everything before the matched ending. For "part_old"
                                    // with search "_old" the kept length is 4, giving
                                    // "part"+replacement.
                                    int length = segments[i].Length - search.Length;
                                    work = segments[i].Substring(0, length);
                                    txt = txt + work + replacement;
                                }
                            }
                            else
                            {
                                txt = txt + segments[i].Substring(0, segments[i].Length - search.Length) + replacement;
                            }
                        }
                        else
                        {
                            txt = txt + segments[i];
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7532))
                    {
                        //voranstellen
                        txt = txt + replacement + segments[i];
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7493))
                    {
                        //anhängen
                        txt = txt + segments[i] + replacement;
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7356))
                    {
                        //an Position einfügen
                        if (position > segments[i].Length)
                        {
                            txt = txt + segments[i];
                        }
                        else
                        {
                            // Unlike the other position modes, position here is 0-based. For "abc"
                            // with position 1 the result is "a"+replacement+"bc". Position equal
                            // to the length appends at the end.
                            txt = txt + segments[i].Substring(0, position) + replacement + segments[i].Substring(position);
                        }
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7322))
                    {
                        // This mode and the next copy the segment unchanged.
                        txt = txt + segments[i];
                    }
                    else if (Modus == ResourceStrings.GetCachedString(7416))
                    {
                        txt = txt + segments[i];
                    }
                    else
                    {
                        // Any other Modus ends up in the outer catch, which shows the message and
                        // returns "".
                        throw new ArgumentOutOfRangeException("Modus");
                    }

                    // Separators go between segments, never after the last one.
                    if (i < segments.Length - 1)
                    {
                        txt = txt + separator;
                    }
                }

                // A spec is advanced at most once per call, so each renamed file uses one value.
                if (variableUsed)
                {
                    variable.Advance();
                }

                // The extension removed before the loop is reattached.
                txt = txt + extension;

                // If the second character is not the resource 7384 character and the result lacks
                // a leading separator, one is prepended. A result shorter than two characters
                // makes Substring throw, and the catch then returns "".
                if (txt.Substring(1, 1) != ResourceStrings.GetCachedString(7384))
                {
                    if (txt.StartsWith(separator) == false)
                    {
                        txt = separator + txt;
                    }
                }
            }
            catch (Exception ex)
            {
                // txt_filename may have lost its extension by this point, so the message can show
                // the shortened name.
                MessageBox.Show(this, ex.Message + ResourceStrings.GetCachedString(7390) + txt_filename, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                txt = "";
            }
            return txt;
        }

        //------------------
        // LoadEntries
        //------------------
        private bool LoadEntries()
        {
            // The list is cleared rather than replaced. If no item qualifies, PendingItems stays
            // null when it started null.
            if (PendingItems != null)
            {
                PendingItems.Clear();
            }

            foreach (ListViewItem myItem in FileList.Items)
            {
                // Items without a sixth column cannot hold an entry.
                if (myItem.SubItems.Count < 6)
                {
                    continue;
                }

                string entry = myItem.SubItems[5].Text;
                // Only column texts that begin with the resource 7363 prefix are spec entries. All
                // others are ignored.
                if (entry.StartsWith(ResourceStrings.GetCachedString(7363)) == false)
                {
                    continue;
                }

                // An entry needs exactly four ';'-separated fields. The first malformed one aborts
                // with false, leaving PendingItems with only the specs added so far.
                if (entry.Split(new char[] { ';' }).Length != 4)
                {
                    MessageBox.Show(ResourceStrings.GetCachedString(7366) + entry, this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    return false;
                }

                if (PendingItems == null)
                {
                    // The list is created on the first valid entry.
                    PendingItems = new List<ExportSpec>();
                }

                int separatorIndex = entry.IndexOf(';');
                // Same key slicing as in ApplyPattern, so its lookups find these specs.
                string source = entry.Substring(2, separatorIndex - 2);

                ExportSpec found = null;
                // Searches for an existing spec with the same Source so that keys stay unique.
                foreach (ExportSpec spec in PendingItems)
                {
                    if (spec.Source == source)
                    {
                        found = spec;
                    }
                }

                if (found == null)
                {
                    // ExportSpec builds itself from the whole entry string.
                    PendingItems.Add(new ExportSpec(entry));
                }
                else
                {
                    // A duplicate key keeps the first spec, shows a notice and continues with the
                    // next item.
                    MessageBox.Show(ResourceStrings.GetCachedString(7220), this.Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }
            }
            // False is returned only for a malformed entry, and duplicates do not count.
            return true;
        }

        //-----------------------
        // StartProtocol
        //-----------------------
        private void StartProtocol(object sender, EventArgs e)
        {
            // Nothing is shown or locked unless validation passes and at least one replacement
            // exists.
            if (ValidateInputs() == false)
            {
                return;
            }

            if (replacements.Count == 0)
            {
                return;
            }

            protocolForm = new FormProtokollanzeige();
            protocolForm.Show();

            // With Maximum set to count-1 and Step 1, a bar that starts at 0 reaches its end after
            // count-1 steps.
            protocolForm.progressBar1.Maximum = replacements.Count - 1;
            protocolForm.progressBar1.Minimum = 0;
            protocolForm.progressBar1.Step = 1;
            protocolForm.progressBar1.Value = 0;
            protocolForm.progressBar1.Visible = true;

            protocolForm.lbl_AktuelleAktion.Text = "";
            protocolForm.lbl_Status.Text = "";

            if (TransformRadio.Checked)
            {
                // GetDirectories and GetFiles throw if newNameBox does not name an existing
                // folder.
                string[] directories = System.IO.Directory.GetDirectories(newNameBox.Text);
                string[] files = System.IO.Directory.GetFiles(newNameBox.Text);
                // Files with the 7248 ending don't count. Any subfolder counts as not empty.
                bool targetEmpty = directories.Length == 0 &&
                    Array.TrueForAll(files, f => f.EndsWith(ResourceStrings.GetCachedString(7248)));
                if (targetEmpty == false)
                {
                    // No is the default button. Answering No leaves the already shown protocol
                    // window open and does not start the run.
                    if (MessageBox.Show(ResourceStrings.GetCachedString(7262), this.Text, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question, MessageBoxDefaultButton.Button2,
                            MessageBoxOptions.ServiceNotification) == DialogResult.No)
                    {
                        return;
                    }
                }
            }

            //...Gui-Logik:
            CancelButton.Text = ResourceStrings.GetCachedString(8107);

            protocolForm.lbl_Status.Visible = true;
            // The settings controls are locked so they cannot change while the background work
            // runs.
            SourceGroup.Enabled = false;
            OptionsGroup.Enabled = false;
            TargetGroup.Enabled = false;
            QuantityGroup.Enabled = false;
            PartNumberCheck.Enabled = false;
            DisplayNameCheck.Enabled = false;
            NameFirstCheck.Enabled = false;
            UseFilterCheck.Enabled = false;
            ExportButton.Enabled = false;
            RunButton.Enabled = false;

            // RefreshTimer fires every 100 ms once the run has started.
            RefreshTimer.Enabled = true;
            RefreshTimer.Interval = 100;

            //protokoll
            logText = logText + ResourceStrings.GetCachedString(7991);
            // The header is appended to whatever logText already holds.
            logText = logText + ResourceStrings.GetCachedString(8031) + DateTime.Now.ToString() + ResourceStrings.GetCachedString(8088);

            System.IO.FileInfo assemblyFile = new System.IO.FileInfo(
                System.Reflection.Assembly.GetExecutingAssembly().CodeBase.Substring(8));
            logText = logText + ResourceStrings.GetCachedString(8130) + assemblyFile.LastWriteTime.ToString() + ResourceStrings.GetCachedString(8141);

            // The apprentice server component is opened only to read the Inventor version and is
            // closed right away.
            ApprenticeServerComponent apprentice = new ApprenticeServerComponent();
            logText = logText + ResourceStrings.GetCachedString(8062) + apprentice.SoftwareVersion.DisplayVersion + ResourceStrings.GetCachedString(8026);
            apprentice.Close();

            logText = logText + ResourceStrings.GetCachedString(7888);
            logText = logText + oldNameBox.Text + ResourceStrings.GetCachedString(8088);
            logText = logText + ResourceStrings.GetCachedString(8108);
            logText = logText + newNameBox.Text + ResourceStrings.GetCachedString(8088);

            // Items are numbered from 1 in the log.
            for (int i = 0; i < FileList.Items.Count; i++)
            {
                ListViewItem myItem = FileList.Items[i];
                logText = logText + ResourceStrings.GetCachedString(7840) + (i + 1).ToString() + ResourceStrings.GetCachedString(7830);
                logText = logText + ResourceStrings.GetCachedString(7929) + myItem.SubItems[0].Text + ResourceStrings.GetCachedString(7916);

                // Only items with exactly eight columns have their remaining seven columns logged.
                // Other items log just their first column.
                if (myItem.SubItems.Count != 8)
                {
                    continue;
                }

                logText = logText + ResourceStrings.GetCachedString(7834) + myItem.SubItems[1].Text + ResourceStrings.GetCachedString(8088);
                logText = logText + ResourceStrings.GetCachedString(7818) + myItem.SubItems[2].Text + ResourceStrings.GetCachedString(8088);
                logText = logText + ResourceStrings.GetCachedString(8095) + myItem.SubItems[3].Text + ResourceStrings.GetCachedString(8088);
                logText = logText + ResourceStrings.GetCachedString(8167) + myItem.SubItems[4].Text + ResourceStrings.GetCachedString(8088);
                logText = logText + ResourceStrings.GetCachedString(8095) + myItem.SubItems[5].Text + ResourceStrings.GetCachedString(8088);
                logText = logText + ResourceStrings.GetCachedString(8078) + myItem.SubItems[6].Text + ResourceStrings.GetCachedString(8088);
                logText = logText + ResourceStrings.GetCachedString(7901) + myItem.SubItems[7].Text + ResourceStrings.GetCachedString(8026);
            }

            // A leftover protocol file in the target folder is removed before a new one is
            // written.
            string oldProtocolFile = newNameBox.Text + ResourceStrings.GetCachedString(7885);
            if (System.IO.File.Exists(oldProtocolFile))
            {
                System.IO.File.Delete(oldProtocolFile);
            }

            logWriter = new textRW();
            // The protocol goes to the target folder in transform mode and to the source folder
            // otherwise.
            if (TransformRadio.Checked)
            {
                logWriter._protokollPfad = newNameBox.Text;
            }
            else
            {
                logWriter._protokollPfad = oldNameBox.Text;
            }
            // protokollNeu is called before protokollSchreiben writes the collected header.
            logWriter.protokollNeu();
            logWriter.protokollSchreiben(logText);

            protocolForm.lbl_AktuelleAktion.Text = ResourceStrings.GetCachedString(7740);

            // StartTime is recorded just before the background work begins. RunWorkerAsync returns
            // immediately, so this handler ends while ScanWorker runs.
            StartTime = DateTime.Now;

            //hier eine Arbeit im Hintergrund erledigen:
            ScanWorker.RunWorkerAsync();
        }
    }
}

/*
 * Runs the end of a batch run on a Windows form that works with Inventor. BuildExportReport opens
 * an entry's drawing, deletes the export files listed for it and builds a report from document
 * properties. OnWorkerCompleted handles a background worker's finish: it logs an error or a
 * cancellation, or else runs ReplaceReferences and then WriteSummary. ReplaceReferences rewrites
 * file paths inside listed XML files, and WriteSummary stores configured paths and reports the
 * counts. These methods only append to the shared logText, so each protokollSchreiben call
 * receives the whole accumulated text.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using ITLib;
using Shell32;
using File = System.IO.File;
using ITKonfigHelper;
using wFormat = DocumentFormat.OpenXml.Wordprocessing;
using Inventor;
using DalroTor.ITExport;

namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Builds the report in the out parameter. It is set before any return, so every exit
        /// leaves it assigned, and it stays empty when the entry has no valid entries or the
        /// drawing can't be opened.
        /// </summary>
        private void BuildExportReport(cIDWExportEintrag entry, out string report)
        {
            string empty = "";
            report = empty;
            // An invalid entry returns at once: no drawing is opened and no files are deleted.
            if (!entry.HatGültigeEinträge)
            {
                return;
            }
            Document document;
            // Any exception while opening ends the method, so none of the listed files are deleted
            // in that case.
            try
            {
                document = InventorApp.Documents.Open(entry.NameIDW, true);
            }
            catch
            {
                return;
            }
            // Each format block deletes every listed file and swallows each delete failure, so one
            // locked file doesn't stop the rest. Blocks run in the fixed order DWG, DXF, DWF, BMP,
            // JPG, TIFF, PDF, and only a non-empty list adds a line. For example, 2 DWGs and 1 PDF
            // give two report lines plus the trailer.
            if (entry.DWGs.Count > 0)
            {
                foreach (string file in entry.DWGs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                // A zero-length property value picks the shared 878 prefix; any other value picks
                // this format's own prefix. Every line ends with the document's display name and
                // the 838 suffix.
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(874), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(837) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // Same delete-then-report step for the DXF list, checked against property key 674.
            if (entry.DXFs.Count > 0)
            {
                foreach (string file in entry.DXFs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(674), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(678) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // Same step for the DWF list, checked against property key 671.
            if (entry.DWFs.Count > 0)
            {
                foreach (string file in entry.DWFs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(671), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(643) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // Same step for the BMP list, checked against property key 760.
            if (entry.BMPs.Count > 0)
            {
                foreach (string file in entry.BMPs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(760), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(764) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // Same step for the JPG list, checked against property key 725.
            if (entry.JPGs.Count > 0)
            {
                foreach (string file in entry.JPGs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(725), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(729) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // Same step for the TIFF list, checked against property key 566.
            if (entry.TIFFs.Count > 0)
            {
                foreach (string file in entry.TIFFs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(566), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(571) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // Same step for the PDF list, checked against property key 529, the last format
            // handled.
            if (entry.PDFs.Count > 0)
            {
                foreach (string file in entry.PDFs)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                    }
                }
                if (DocumentProperties.GetValue(document, ResourceStrings.GetCachedString(529), "").Length == 0)
                {
                    report = report + ResourceStrings.GetCachedString(878) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
                else
                {
                    report = report + ResourceStrings.GetCachedString(533) + document.DisplayName + ResourceStrings.GetCachedString(838);
                }
            }
            // The drawing is only read here, so closing with SkipSave set writes nothing back;
            // only the file deletions persist.
            document.Close(true);
            // The trailer is added even when no list had files, so a valid, opened entry with
            // empty lists gives a report of just this one string.
            report = report + ResourceStrings.GetCachedString(838);
        }


        /// <summary>
        /// Handles completion of a background worker with three exclusive outcomes. An error is
        /// checked before cancellation, so a failed run is logged as an error even if a cancel was
        /// also requested. The status labels and the button text are reset after all three
        /// outcomes.
        /// </summary>
        private void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Only the exception's message is appended, with no banner lines around it.
                logText = logText + e.Error.Message;
                logWriter.protokollSchreiben(logText);
            }
            else if (e.Cancelled)
            {
                // The cancellation banner puts the 3518 text between two pairs of 624 and 631
                // lines.
                logText = logText + ResourceStrings.GetCachedString(624);
                logText = logText + ResourceStrings.GetCachedString(631);
                logText = logText + ResourceStrings.GetCachedString(3518);
                logText = logText + ResourceStrings.GetCachedString(624);
                logText = logText + ResourceStrings.GetCachedString(631);
                logWriter.protokollSchreiben(logText);
            }
            else
            {
                // The order matters: ReplaceReferences refreshes InventorApp, which WriteSummary
                // then passes to KonfigHelper.GetPfad. WriteSummary still runs if the user cancels
                // the confirmation dialog inside ReplaceReferences.
                ReplaceReferences();
                WriteSummary();
            }
            // Clears the protocol form's labels and sets the button text back with resource 3478,
            // whatever the outcome.
            protocolForm.lbl_AktuelleAktion.Text = "";
            protocolForm.lbl_Status.Text = "";
            CancelButton.Text = ResourceStrings.GetCachedString(3478);
        }


        /// <summary>
        /// Rewrites paths in each XML file listed among the replacements and logs each step. When
        /// the entry's own file is already the target of a link in the workspace folder, that entry
        /// is skipped. The log is written once, after the loop.
        /// </summary>
        private void ReplaceReferences()
        {
            // InventorApp may come back null. Then no confirmation is asked, shortcutFolder stays
            // empty and the link check below is skipped.
            InventorApp = GetInventorApp();
            string shortcutFolder = "";
            if (InventorApp != null)
            {
                // The confirmation dialog appears only when TransformRadio is unchecked. Its
                // default button is Button2 (Cancel), so pressing Enter aborts before any log line
                // or file change.
                if (!TransformRadio.Checked)
                {
                    if (MessageBox.Show(ResourceStrings.GetCachedString(3486), ResourceStrings.GetCachedString(3446),
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2,
                        MessageBoxOptions.ServiceNotification) == DialogResult.Cancel)
                    {
                        return;
                    }
                    // The Inventor workspace folder is the one scanned for links below.
                    shortcutFolder = InventorApp.FileLocations.Workspace;
                }
            }
            // Header block of the log before the per-entry lines.
            logText = logText + ResourceStrings.GetCachedString(3414);
            logText = logText + ResourceStrings.GetCachedString(3273);
            logText = logText + ResourceStrings.GetCachedString(3231);
            logText = logText + ResourceStrings.GetCachedString(3202);
            logText = logText + ResourceStrings.GetCachedString(3231);
            // Entries whose typ differs from the 3269 string are skipped without any log line.
            for (int index = 0; index < replacements.Count; index++)
            {
                cErsetzen entry = replacements[index];
                if (entry.typ != ResourceStrings.GetCachedString(3269))
                {
                    continue;
                }
                string fileName;
                // Folder text and name are joined with no separator, so the text box must end with
                // one. For example, "C:\Old\" plus "Proj" gives "C:\Old\Proj". KeepNameRadio pairs
                // the old folder with the old name; otherwise the new folder goes with the new
                // name.
                if (KeepNameRadio.Checked)
                {
                    fileName = oldNameBox.Text + entry.alter_name;
                }
                else
                {
                    fileName = newNameBox.Text + entry.neuer_name;
                }
                // Everything from the link scan to the save is inside this try. Any exception,
                // including a missing XML node, logs a failure line for fileName.
                try
                {
                    bool shortcutFound = false;
                    // The link scan needs both KeepNameRadio checked and a known workspace folder.
                    if (KeepNameRadio.Checked && shortcutFolder.Length > 0)
                    {
                        Folder folder = new Shell().NameSpace(shortcutFolder);
                        string[] files = Directory.GetFiles(shortcutFolder);
                        for (int i = 0; i < files.Length; i++)
                        {
                            string file = files[i];
                            // The name is the text after the last separator. If none is found,
                            // LastIndexOf gives -1 and Substring(0) keeps the whole path.
                            int separator = file.LastIndexOf(ResourceStrings.GetCachedString(3105));
                            string name = file.Substring(separator + 1);
                            // Files that are not links are passed over. An exception while reading
                            // a link lands in the catch below, and the entry is then logged as failed.
                            FolderItem item = folder.ParseName(name);
                            if (item == null || !item.IsLink)
                            {
                                continue;
                            }
                            ShellLinkObject link = (ShellLinkObject)item.GetLink;
                            // The comparison is case-insensitive through ToLower. The loop keeps
                            // scanning after a match, and one match is enough.
                            if (entry.alter_name.ToLower() == link.Path.ToLower())
                            {
                                shortcutFound = true;
                            }
                        }
                    }
                    // A matched entry is skipped entirely: its file is not loaded or changed, and
                    // no log line is written, not even the separator lines at the end of the loop.
                    if (shortcutFound)
                    {
                        continue;
                    }
                    // The processing line is logged before loading, so a failure line follows it
                    // in the log.
                    logText = logText + ResourceStrings.GetCachedString(3111) + fileName + ResourceStrings.GetCachedString(3094);
                    XmlDocument xmlDocument = new XmlDocument();
                    // With a null XmlResolver, no external DTDs or entities are fetched while
                    // loading.
                    xmlDocument.XmlResolver = null;
                    xmlDocument.Load(fileName);
                    // folderPath is the directory of fileName without a trailing separator. If
                    // fileName has no separator, Substring(0, -1) throws and the catch logs a
                    // failure.
                    int position = fileName.LastIndexOf(ResourceStrings.GetCachedString(3105));
                    string folderPath = fileName.Substring(0, position);
                    // The document's second top-level node is taken as the root, so the file needs
                    // exactly one node, such as a declaration, before its root element. If that
                    // child is missing, an exception goes to the catch.
                    XmlNode rootNode = xmlDocument.ChildNodes[1];

                    // A missing settings node gives null, and the next line then throws into the
                    // catch.
                    XmlNode settingsNode = rootNode.SelectSingleNode(ResourceStrings.GetCachedString(3099));
                    // The path is held in the first child, the text node, of the 3082 element. Its
                    // Value is what gets read and replaced.
                    XmlNode valueNode = settingsNode.SelectSingleNode(ResourceStrings.GetCachedString(3082)).ChildNodes[0];
                    string oldPath = valueNode.Value;
                    string newPath;
                    // A relative value is resolved against the file's folder. The 3193 form drops
                    // only its first character and inserts a separator. The 3199 form drops its
                    // first 14 characters and appends the rest directly; for example, a
                    // 20-character value keeps its last 6 characters.
                    if (oldPath.StartsWith(ResourceStrings.GetCachedString(3193)))
                    {
                        oldPath = folderPath + ResourceStrings.GetCachedString(3105) + oldPath.Substring(1);
                    }
                    else if (oldPath.StartsWith(ResourceStrings.GetCachedString(3199)))
                    {
                        oldPath = folderPath + oldPath.Substring(14);
                    }
                    // Only values that resolve to an existing file are touched. When a rewrite
                    // happens, the stored value becomes the absolute new path, not the original
                    // relative form.
                    if (File.Exists(oldPath))
                    {
                        // With TransformRadio checked, newPath equals oldPath, so nothing is
                        // written below. The file is still saved.
                        if (!TransformRadio.Checked)
                        {
                            newPath = AusAltMachNeu(oldPath);
                        }
                        else
                        {
                            newPath = oldPath;
                        }
                        // The node is written and logged only when AusAltMachNeu returns a
                        // different path.
                        if (newPath != oldPath)
                        {
                            valueNode.Value = newPath;
                            logText = logText + ResourceStrings.GetCachedString(3182) + newPath + ResourceStrings.GetCachedString(3231);
                        }
                    }

                    // The second settings value, 4030, gets the same resolve-and-rewrite steps.
                    // valueNode is reused for it.
                    valueNode = settingsNode.SelectSingleNode(ResourceStrings.GetCachedString(4030)).ChildNodes[0];
                    oldPath = valueNode.Value;
                    if (oldPath.StartsWith(ResourceStrings.GetCachedString(3193)))
                    {
                        oldPath = folderPath + ResourceStrings.GetCachedString(3105) + oldPath.Substring(1);
                    }
                    else if (oldPath.StartsWith(ResourceStrings.GetCachedString(3199)))
                    {
                        oldPath = folderPath + oldPath.Substring(14);
                    }
                    if (File.Exists(oldPath))
                    {
                        if (!TransformRadio.Checked)
                        {
                            newPath = AusAltMachNeu(oldPath);
                        }
                        else
                        {
                            newPath = oldPath;
                        }
                        if (oldPath != newPath)
                        {
                            valueNode.Value = newPath;
                            logText = logText + ResourceStrings.GetCachedString(4012) + newPath + ResourceStrings.GetCachedString(3231);
                        }
                    }

                    // Children of the 4068 section are handled only when they have both a 4049
                    // path node and a 4058 name node. The log line uses the name's text.
                    foreach (XmlNode node in rootNode.SelectSingleNode(ResourceStrings.GetCachedString(4068)).ChildNodes)
                    {
                        XmlNode pathNode = node.SelectSingleNode(ResourceStrings.GetCachedString(4049));
                        XmlNode nameNode = node.SelectSingleNode(ResourceStrings.GetCachedString(4058));
                        if (pathNode != null && nameNode != null)
                        {
                            valueNode = pathNode.ChildNodes[0];
                            oldPath = valueNode.Value;
                            if (oldPath.StartsWith(ResourceStrings.GetCachedString(3193)))
                            {
                                oldPath = folderPath + ResourceStrings.GetCachedString(3105) + oldPath.Substring(1);
                            }
                            else if (oldPath.StartsWith(ResourceStrings.GetCachedString(3199)))
                            {
                                oldPath = folderPath + oldPath.Substring(14);
                            }
                            if (File.Exists(oldPath))
                            {
                                if (!TransformRadio.Checked)
                                {
                                    newPath = AusAltMachNeu(oldPath);
                                }
                                else
                                {
                                    newPath = oldPath;
                                }
                                if (newPath != oldPath)
                                {
                                    valueNode.Value = newPath;
                                    logText = string.Concat(new string[] { logText, nameNode.ChildNodes[0].Value, ResourceStrings.GetCachedString(4035), newPath, ResourceStrings.GetCachedString(3231) });
                                }
                            }
                        }
                    }

                    // Children of the 4038 section need only the path node. The log line uses the
                    // element's own name instead.
                    foreach (XmlNode node in rootNode.SelectSingleNode(ResourceStrings.GetCachedString(4038)).ChildNodes)
                    {
                        XmlNode pathNode = node.SelectSingleNode(ResourceStrings.GetCachedString(4049));
                        if (pathNode != null)
                        {
                            valueNode = pathNode.ChildNodes[0];
                            oldPath = valueNode.Value;
                            if (oldPath.StartsWith(ResourceStrings.GetCachedString(3193)))
                            {
                                oldPath = folderPath + ResourceStrings.GetCachedString(3105) + oldPath.Substring(1);
                            }
                            else if (oldPath.StartsWith(ResourceStrings.GetCachedString(3199)))
                            {
                                oldPath = folderPath + oldPath.Substring(14);
                            }
                            if (File.Exists(oldPath))
                            {
                                if (!TransformRadio.Checked)
                                {
                                    newPath = AusAltMachNeu(oldPath);
                                }
                                else
                                {
                                    newPath = oldPath;
                                }
                                if (newPath != oldPath)
                                {
                                    valueNode.Value = newPath;
                                    logText = string.Concat(new string[] { logText, node.Name, ResourceStrings.GetCachedString(4035), newPath, ResourceStrings.GetCachedString(3231) });
                                }
                            }
                        }
                    }

                    // The file is saved over itself. Changes are only in memory until here, so a
                    // failure earlier in the try leaves the file on disk untouched.
                    xmlDocument.Save(fileName);
                    logText = logText + ResourceStrings.GetCachedString(3888) + fileName + ResourceStrings.GetCachedString(3878);
                }
                catch
                {
                    // The exception itself is discarded; only the file name goes into the failure
                    // line.
                    logText = logText + ResourceStrings.GetCachedString(3862) + fileName + ResourceStrings.GetCachedString(3852);
                }
                // The separator lines are added after both success and failure, but not after a
                // link-matched skip.
                logText = logText + ResourceStrings.GetCachedString(3231);
                logText = logText + ResourceStrings.GetCachedString(3202);
                logText = logText + ResourceStrings.GetCachedString(3231);
            }
            // The full accumulated log is written once, after every entry is handled.
            logWriter.protokollSchreiben(logText);
        }


        /// <summary>
        /// Stores three paths in the configuration, then measures the run, shows the result and
        /// logs it.
        /// </summary>
        private void WriteSummary()
        {
            // The three paths are stored under section 3942, each at basePath plus its own key
            // suffix.
            string basePath = KonfigHelper.GetPfad(InventorApp, ResourceStrings.GetCachedString(3942));
            KonfigHelper.SetWert(ResourceStrings.GetCachedString(3942), basePath + ResourceStrings.GetCachedString(3928), ArchivePath);
            KonfigHelper.SetWert(ResourceStrings.GetCachedString(3942), basePath + ResourceStrings.GetCachedString(3746), BackupPath);
            KonfigHelper.SetWert(ResourceStrings.GetCachedString(3942), basePath + ResourceStrings.GetCachedString(3722), TempPath);
            // The elapsed time is EndTime minus StartTime. For example, a start at 10:00:00 and an
            // end at 10:02:30 give 00:02:30.
            EndTime = DateTime.Now;
            TimeSpan timeSpan = EndTime - StartTime;
            string protocolPath;
            // The protocol path shown to the user is taken from newNameBox when TransformRadio is
            // checked, otherwise from oldNameBox.
            if (TransformRadio.Checked)
            {
                protocolPath = newNameBox.Text + ResourceStrings.GetCachedString(3794);
            }
            else
            {
                protocolPath = oldNameBox.Text + ResourceStrings.GetCachedString(3794);
            }
            string message;
            // The check uses the sum, not each value separately. For example, ReservedSkippedCount
            // 2, AllCopiesExistCount 0 and SaveFailedCount 0 sum to 2 and give the detailed message
            // with the Hand icon.
            // Values 3, -3 and 0 sum to 0 and give the short message with the Asterisk icon.
            if (ReservedSkippedCount + AllCopiesExistCount + SaveFailedCount > 0)
            {
                // The detailed message lists the three counts, then replacements.Count. That count
                // includes entries the typ filter skipped.
                message = string.Concat(new string[]
                {
                    ResourceStrings.GetCachedString(3805),
                    ReservedSkippedCount.ToString(),
                    ResourceStrings.GetCachedString(3600),
                    AllCopiesExistCount.ToString(),
                    ResourceStrings.GetCachedString(3707),
                    SaveFailedCount.ToString(),
                    ResourceStrings.GetCachedString(3676),
                    replacements.Count.ToString(),
                    ResourceStrings.GetCachedString(2487),
                    protocolPath
                });
                // The Hand icon marks this case. The title is the form's Text.
                MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            else
            {
                message = ResourceStrings.GetCachedString(2445) + replacements.Count.ToString() + ResourceStrings.GetCachedString(2487) + protocolPath;
                MessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            // The message is logged between two 2498 banner lines.
            logText = logText + ResourceStrings.GetCachedString(2498);
            logText = logText + message + ResourceStrings.GetCachedString(2309);
            // The two extra lines are added only when the message text lacks the 2318 string, so
            // the check depends on the wording of the chosen message.
            if (!message.Contains(ResourceStrings.GetCachedString(2318)))
            {
                logText = logText + ResourceStrings.GetCachedString(2421);
                logText = logText + ResourceStrings.GetCachedString(2228);
            }
            // TimeSpan.ToString uses the constant format, for example 00:02:30.5000000 for two and
            // a half minutes plus half a second.
            logText = logText + ResourceStrings.GetCachedString(2185) + timeSpan.ToString() + ResourceStrings.GetCachedString(2292);
            logText = logText + ResourceStrings.GetCachedString(2498);
            // Writes the whole accumulated log, including the lines ReplaceReferences already
            // wrote.
            logWriter.protokollSchreiben(logText);
        }


        /// <summary>
        /// Asks each busy worker to stop; ExportWorker and exportWorker are separate fields.
        /// CancelAsync only sets CancellationPending, and it throws InvalidOperationException on a
        /// worker whose WorkerSupportsCancellation is false. Close runs right after the requests,
        /// without waiting for the workers to finish.
        /// </summary>
        private void CancelWorkers(object sender, EventArgs e)
        {
            if (ScanWorker.IsBusy)
            {
                ScanWorker.CancelAsync();
            }
            if (ExportWorker.IsBusy)
            {
                ExportWorker.CancelAsync();
            }
            if (exportWorker.IsBusy)
            {
                exportWorker.CancelAsync();
            }
            if (WriteWorker.IsBusy)
            {
                WriteWorker.CancelAsync();
            }
            Close();
        }

    }
}

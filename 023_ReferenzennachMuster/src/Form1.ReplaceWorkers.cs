/*
 * Copies the files listed in replacements from the old root folder to the new one on a background
 * worker, then rewrites the references inside the target documents through Inventor's Apprentice
 * server. ReplaceFilesDoWork builds each path by putting the oldNameBox or newNameBox text in
 * front of the entry's name, creates missing target folders, copies the file and sets kopiert on
 * each cErsetzen entry. OnReplaceFilesCompleted turns FileList into text with GetListViewText and
 * starts ExportWorker with it. The relink methods open each entry through OpenDocumentForReplace,
 * call RelinkReferences with that text, then save and close the document. The copy and relink
 * steps append to the shared logText and write it with logWriter.protokollSchreiben, and in
 * transform mode the kopiert flags set during copying decide which entries the relink steps skip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Inventor;
using ITLib;
using ITKonfigHelper;

namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Kopiert die Dateien der Liste von alt nach neu (Hintergrundprozess)
        /// </summary>
        private void ReplaceFilesDoWork(object sender, DoWorkEventArgs e)
        {
            // nur wenn nach Muster umgesetzt werden soll
            if (!TransformRadio.Checked)
            {
                // Returning here leaves e.Cancel false, so RunWorkerCompleted reports Cancelled as
                // false and OnReplaceFilesCompleted still goes on to the relink pass.
                return;
            }
            // The sender is cast so its CancellationPending and ReportProgress can be used;
            // ReportProgress throws InvalidOperationException unless the worker has
            // WorkerReportsProgress enabled.
            BackgroundWorker w = (BackgroundWorker)sender;

            // Kopf ins Protokoll
            logText = logText + ResourceStrings.GetCachedString(7698);
            logText = logText + ResourceStrings.GetCachedString(6583);
            logText = logText + ResourceStrings.GetCachedString(7765);
            logText = logText + ResourceStrings.GetCachedString(7698);
            logText = logText + ResourceStrings.GetCachedString(6583);

            string tmp = "";
            // Entries are handled in list order, and tmp gathers the messages of one entry before
            // they are added to logText at the end of its loop body.
            foreach (cErsetzen perElement in replacements)
            {
                // Cancellation is checked only between entries, so a copy that has already started
                // always finishes before the worker stops.
                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // The paths are plain string concatenation: oldNameBox "C:\Alt" and alter_name
                // "\Teil\a.ipt" give "C:\Alt\Teil\a.ipt". No separator is added, so either the box
                // text or the name has to carry it.
                string alter = oldNameBox.Text + perElement.alter_name;
                string neuer = newNameBox.Text + perElement.neuer_name;
                tmp = "";

                // Zielordner ermitteln und ggf. anlegen
                int pos = neuer.LastIndexOf('\\');
                // The folder is everything before the last backslash, so "C:\Neu\Teil\a.ipt" gives
                // "C:\Neu\Teil". If neuer has no backslash, pos is -1 and Substring throws, which
                // ends the worker with e.Error set.
                string ordner = neuer.Substring(0, pos);
                string meldung;
                if (!System.IO.Directory.Exists(ordner))
                {
                    // angelegt records whether creating the folder succeeded, so the entry can be
                    // skipped after the finally block has added its message.
                    bool angelegt = false;
                    meldung = ResourceStrings.GetCachedString(6586) + ordner + ResourceStrings.GetCachedString(6583);
                    try
                    {
                        System.IO.Directory.CreateDirectory(ordner);
                        meldung = meldung + ResourceStrings.GetCachedString(6565);
                        angelegt = true;
                    }
                    catch
                    {
                        meldung = meldung + ResourceStrings.GetCachedString(6544);
                    }
                    finally
                    {
                        // The finally block adds the folder message to tmp whether or not the
                        // folder could be created.
                        tmp = tmp + meldung;
                    }
                    if (!angelegt)
                    {
                        // Skipping here means no copy and no progress report for this entry, and
                        // kopiert keeps whatever value it had before.
                        continue;
                    }
                }

                // A target that already exists is never overwritten, yet it is marked as copied,
                // so it still takes part in the relink pass.
                if (System.IO.File.Exists(neuer))
                {
                    // Ersatzdatei ist schon vorhanden
                    tmp = tmp + ResourceStrings.GetCachedString(6531) + neuer + ResourceStrings.GetCachedString(6583);
                    perElement.kopiert = true;
                }
                else
                {
                    meldung = ResourceStrings.GetCachedString(6641) + alter + ResourceStrings.GetCachedString(6583);
                    meldung = meldung + ResourceStrings.GetCachedString(6624) + neuer + ResourceStrings.GetCachedString(6583);
                    try
                    {
                        // The two-argument File.Copy does not overwrite, and the Exists check
                        // above keeps existing targets out of this branch.
                        System.IO.File.Copy(alter, neuer);
                        meldung = meldung + ResourceStrings.GetCachedString(6565);
                        // Schreibschutz übernehmen
                        if (ReadOnlyCopyCheck.Checked)
                        {
                            // The copy is set read-only only when the check box is ticked and the
                            // source file is read-only; otherwise this step leaves the new file
                            // unchanged.
                            if (new System.IO.FileInfo(alter).IsReadOnly)
                            {
                                new System.IO.FileInfo(neuer).IsReadOnly = true;
                            }
                        }
                        perElement.kopiert = true;
                    }
                    catch (Exception ex)
                    {
                        meldung = meldung + ResourceStrings.GetCachedString(6611) + ex.Message + ResourceStrings.GetCachedString(6583);
                        perElement.kopiert = false;
                        // A single failed copy stops the whole loop and marks the run as
                        // cancelled, so OnReplaceFilesCompleted starts no relink pass. The message
                        // of this entry is added to logText, and the protocol is written.
                        logText = logText + tmp + meldung;
                        logWriter.protokollSchreiben(logText);
                        e.Cancel = true;
                        return;
                    }
                    finally
                    {
                        // On success this adds the copy and read-only messages to tmp, which are
                        // then appended to logText below.
                        tmp = tmp + meldung;
                    }
                }
                logText = logText + tmp;
                // Each entry that gets this far reports progress once, with 1 as the percentage
                // argument.
                w.ReportProgress(1);
            }
            // The protocol is written here when the loop finishes normally, and in the catch above
            // on a copy error; not on cancel.
            logWriter.protokollSchreiben(logText);
        }

        /// <summary>
        /// Kopieren fertig, danach die Referenzen ersetzen
        /// </summary>
        private void OnReplaceFilesCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            ProgressBar pp = protocolForm.progressBar1;
            // The bar is reset before the outcome is checked, so it returns to zero on error, on
            // cancel and on success alike.
            pp.Value = 0;
            // Both a user cancel and a copy error arrive here as Cancelled, and neither starts the
            // relink pass. An error is logged and starts none either.
            if (e.Error != null)
            {
                logText = logText + e.Error.Message;
                logWriter.protokollSchreiben(logText);
                return;
            }
            if (e.Cancelled)
            {
                return;
            }
            // If ExportWorker is still running, no new relink pass is started, because
            // RunWorkerAsync would throw InvalidOperationException on a busy worker.
            if (ExportWorker.IsBusy)
            {
                return;
            }
            protocolForm.lbl_AktuelleAktion.Text = ResourceStrings.GetCachedString(6594);
            // FileList is read here in the completion handler and handed over as the worker
            // argument, so the relink worker receives it as one plain string.
            string liste = GetListViewText(FileList);
            ExportWorker.RunWorkerAsync(liste);
        }

        /// <summary>
        /// Inhalt der ListView als Text
        /// </summary>
        private string GetListViewText(ListView lv)
        {
            // An empty ListView gives an empty string.
            string txt = "";
            foreach (ListViewItem item in lv.Items)
            {
                foreach (ListViewItem.ListViewSubItem sub in item.SubItems)
                {
                    txt = txt + sub.Text;
                    // Sub items are joined with one separator and items with another, with neither
                    // after the last one: two items (a1, a2) and (b1, b2) give "a1", sep, "a2",
                    // itemSep, "b1", sep, "b2". Equals here compares object identity.
                    if (!sub.Equals(item.SubItems[item.SubItems.Count - 1]))
                    {
                        txt = txt + ResourceStrings.GetCachedString(6455);
                    }
                }
                if (!item.Equals(lv.Items[lv.Items.Count - 1]))
                {
                    txt = txt + ResourceStrings.GetCachedString(6453);
                }
            }
            return txt;
        }

        /// <summary>
        /// Referenzen in den Dokumenten ersetzen
        /// </summary>
        private void ReplaceInDocuments(string liste)
        {
            // Runs the same loop as ReplaceInDocumentsDoWork, but without cancellation and custom
            // properties; it moves progress on through StepProgress and saves a document only when
            // references were changed.
            logText = logText + ResourceStrings.GetCachedString(6459);
            logText = logText + ResourceStrings.GetCachedString(6462);
            logText = logText + ResourceStrings.GetCachedString(6497);
            logText = logText + ResourceStrings.GetCachedString(6459);
            logText = logText + ResourceStrings.GetCachedString(6462);

            // A single Apprentice server serves the whole loop and is closed after the protocol
            // has been written.
            ApprenticeServerComponent oApp = new ApprenticeServerComponent();
            string tmp;
            int anzahl;
            foreach (cErsetzen perElement in replacements)
            {
                StepProgress(null, null);
                // In transform mode, entries whose copy failed or was skipped are left out; in the
                // other mode kopiert is not checked.
                if (TransformRadio.Checked && !perElement.kopiert)
                {
                    continue;
                }
                // Only entries whose typ equals this resource string are opened; all other entries
                // just move the progress on.
                if (ResourceStrings.GetCachedString(6488) == perElement.typ)
                {
                    if (TransformRadio.Checked && !System.IO.File.Exists(newNameBox.Text + perElement.neuer_name))
                    {
                        continue;
                    }
                    ApprenticeServerDocument oDoc = null;
                    oDoc = OpenDocumentForReplace(oApp, perElement, out tmp);
                    logText = logText + tmp;
                    if (oDoc != null)
                    {
                        // A document that needs migrating is marked dirty before its references
                        // are relinked.
                        if (oDoc.NeedsMigrating)
                        {
                            oDoc.Dirty = true;
                        }
                        // RelinkReferences returns its log text and puts the number of changed
                        // references in anzahl; only a count above zero leads to a save under the
                        // document's own path.
                        tmp = RelinkReferences(oDoc, liste, out anzahl);
                        if (anzahl > 0)
                        {
                            try
                            {
                                FileSaveAs oSave = oApp.FileSaveAs;
                                oSave.AddFileToSave(oDoc, oDoc.FullFileName);
                                oSave.ExecuteSave();
                                tmp = tmp + ResourceStrings.GetCachedString(6472) + oDoc.FullFileName + ResourceStrings.GetCachedString(6459);
                            }
                            catch
                            {
                                // A failed save raises SaveFailedCount and clears kopiert, and the
                                // message names the target path built from newNameBox.
                                SaveFailedCount++;
                                perElement.kopiert = false;
                                tmp = tmp + ResourceStrings.GetCachedString(6331) + newNameBox.Text + perElement.neuer_name + ResourceStrings.GetCachedString(6459);
                            }
                        }
                        // Close is attempted even after a failed save, and any error it raises is
                        // swallowed so the loop goes on with the next entry.
                        try
                        {
                            tmp = tmp + ResourceStrings.GetCachedString(6291) + oDoc.FullFileName + ResourceStrings.GetCachedString(6459);
                            oDoc.Close();
                        }
                        catch
                        {
                        }
                        logText = logText + tmp;
                    }
                }
            }
            logWriter.protokollSchreiben(logText);
            oApp.Close();
        }

        /// <summary>
        /// Referenzen in den Dokumenten ersetzen (Hintergrundprozess)
        /// </summary>
        private void ReplaceInDocumentsDoWork(object sender, DoWorkEventArgs e)
        {
            // The cast throws unless the string passed to RunWorkerAsync arrives as e.Argument.
            string liste = (string)e.Argument;
            BackgroundWorker w = (BackgroundWorker)sender;
            logText = logText + ResourceStrings.GetCachedString(6341);
            logText = logText + ResourceStrings.GetCachedString(6274);
            logText = logText + ResourceStrings.GetCachedString(6344);
            logText = logText + ResourceStrings.GetCachedString(6341);
            logText = logText + ResourceStrings.GetCachedString(6274);

            ApprenticeServerComponent oApp = new ApprenticeServerComponent();
            string tmp;
            int anzahl;
            foreach (cErsetzen perElement in replacements)
            {
                // On cancel the Apprentice server is closed before returning, and the protocol is
                // not written on this path.
                if (w.CancellationPending)
                {
                    oApp.Close();
                    e.Cancel = true;
                    return;
                }
                // Progress is reported before the skip checks, so every entry reports once whether
                // or not it gets processed.
                w.ReportProgress(1);
                if (TransformRadio.Checked && !perElement.kopiert)
                {
                    continue;
                }
                if (ResourceStrings.GetCachedString(6179) == perElement.typ)
                {
                    if (TransformRadio.Checked && !System.IO.File.Exists(newNameBox.Text + perElement.neuer_name))
                    {
                        continue;
                    }
                    ApprenticeServerDocument oDoc = null;
                    oDoc = OpenDocumentForReplace(oApp, perElement, out tmp);
                    logText = logText + tmp;
                    if (oDoc != null)
                    {
                        if (oDoc.NeedsMigrating)
                        {
                            oDoc.Dirty = true;
                        }
                        tmp = RelinkReferences(oDoc, liste, out anzahl);
                        // The author and date summary properties change only when at least one
                        // reference was relinked.
                        if (anzahl > 0)
                        {
                            oDoc.PropertySets[1][ResourceStrings.GetCachedString(6163)].Value = InventorPath;
                            oDoc.PropertySets[3][ResourceStrings.GetCachedString(6170)].Value = DateTime.Now;
                        }
                        // Because the custom properties are always set, this save runs even when
                        // anzahl is zero, unlike in ReplaceInDocuments.
                        try
                        {
                            // benutzerdefinierte Eigenschaften setzen
                            PropertySet oProps = oDoc.PropertySets[4];
                            try
                            {
                                // The indexer throws when the property is missing, and the catch
                                // then adds it with the same value. If Add fails as well, the
                                // outer catch counts the document as a failed save.
                                oProps[ResourceStrings.GetCachedString(6148)].Value = InventorPath;
                            }
                            catch
                            {
                                oProps.Add(InventorPath, ResourceStrings.GetCachedString(6148), null);
                            }
                            try
                            {
                                Property oProp = oProps[ResourceStrings.GetCachedString(6266)];
                                DateTime jetzt = DateTime.Now;
                                // The date is stored as text formatted with a resource format
                                // string, not as a DateTime value.
                                oProp.Value = jetzt.ToString(ResourceStrings.GetCachedString(6248));
                            }
                            catch
                            {
                                DateTime jetzt = DateTime.Now;
                                oProps.Add(jetzt.ToString(ResourceStrings.GetCachedString(6248)), ResourceStrings.GetCachedString(6266), null);
                            }
                            try
                            {
                                oProps[ResourceStrings.GetCachedString(6254)].Value = oldNameBox.Text + perElement.alter_name;
                            }
                            catch
                            {
                                oProps.Add(oldNameBox.Text + perElement.alter_name, ResourceStrings.GetCachedString(6254), null);
                            }
                            try
                            {
                                oProps[ResourceStrings.GetCachedString(6236)].Value = newNameBox.Text + perElement.neuer_name;
                            }
                            catch
                            {
                                oProps.Add(newNameBox.Text + perElement.neuer_name, ResourceStrings.GetCachedString(6236), null);
                            }
                            FileSaveAs oSave = oApp.FileSaveAs;
                            oSave.AddFileToSave(oDoc, oDoc.FullFileName);
                            oSave.ExecuteSave();
                            tmp = tmp + ResourceStrings.GetCachedString(6220) + oDoc.FullFileName + ResourceStrings.GetCachedString(6341);
                        }
                        catch
                        {
                            SaveFailedCount++;
                            perElement.kopiert = false;
                            tmp = tmp + ResourceStrings.GetCachedString(7103) + newNameBox.Text + perElement.neuer_name + ResourceStrings.GetCachedString(6341);
                        }
                        try
                        {
                            tmp = tmp + ResourceStrings.GetCachedString(7063) + oDoc.FullFileName + ResourceStrings.GetCachedString(6341);
                            oDoc.Close();
                        }
                        catch
                        {
                        }
                        logText = logText + tmp;
                    }
                }
            }
            logWriter.protokollSchreiben(logText);
            oApp.Close();
        }

        /// <summary>
        /// Öffnet die Ersatzdatei, null wenn sie nicht bearbeitet werden soll
        /// </summary>
        private ApprenticeServerDocument OpenDocumentForReplace(ApprenticeServerComponent oApp, cErsetzen perElement, out string tmp)
        {
            // In transform mode the new name is put under newNameBox; otherwise neuer_name is used
            // as the full path as it stands.
            tmp = "";
            string neuer;
            if (TransformRadio.Checked)
            {
                neuer = newNameBox.Text + perElement.neuer_name;
            }
            else
            {
                neuer = perElement.neuer_name;
            }

            ApprenticeServerDocument oDoc = null;
            try
            {
                tmp = tmp + ResourceStrings.GetCachedString(7046);
                tmp = tmp + ResourceStrings.GetCachedString(7141) + neuer + ResourceStrings.GetCachedString(7125);
                // If opening fails, the message is logged through tmp and null is returned, so the
                // caller skips the entry.
                oDoc = oApp.Open(neuer);
            }
            catch
            {
                tmp = tmp + ResourceStrings.GetCachedString(7046);
                tmp = tmp + ResourceStrings.GetCachedString(7128) + neuer + ResourceStrings.GetCachedString(7125);
                return null;
            }

            // A document that cannot be modified is closed and skipped without any log message.
            if (!oDoc.IsModifiable)
            {
                oDoc.Close();
                return null;
            }
            // The reservation check runs only for documents that have references. A skip raises
            // ReservedSkippedCount and logs the old path rather than the opened one.
            if (oDoc.ReferencedFileDescriptors.Count > 0)
            {
                if (oDoc.ReservedForWrite)
                {
                    ReservedSkippedCount++;
                    string alter;
                    if (TransformRadio.Checked)
                    {
                        alter = oldNameBox.Text + perElement.alter_name;
                    }
                    else
                    {
                        alter = perElement.alter_name;
                    }
                    tmp = tmp + ResourceStrings.GetCachedString(6963) + alter + ResourceStrings.GetCachedString(6932);
                    oDoc.Close();
                    return null;
                }
            }

            // Dokumente mit bestimmter Interesse überspringen
            bool gefunden = false;
            foreach (DocumentInterest oInterest in oDoc.DocumentInterests)
            {
                // The typ test does not depend on oInterest. For other types the loop runs through
                // every interest without a match; a skip needs both the typ and one interest's
                // ClientId to equal their resource strings.
                if (string.Equals(perElement.typ, ResourceStrings.GetCachedString(7008)))
                {
                    if (string.Equals(oInterest.ClientId, ResourceStrings.GetCachedString(7012)))
                    {
                        gefunden = true;
                        break;
                    }
                }
            }
            if (gefunden)
            {
                oDoc.Close();
                return null;
            }
            // The caller receives the open document and is responsible for closing it, as both
            // relink loops do.
            return oDoc;
        }
    }
}

/*
 * Builds a list of old-to-new file names from a folder tree, then handles the IDW drawings in that
 * list: each drawing's new name can be taken from the model it shows, and its DWG, DXF and DWF
 * export files are gathered for export. ScanFolder fills the shared replacements list. RunExport
 * then reads that list and opens each IDW through the Apprentice server. When a drawing is
 * renamed, RunExport calls ApplyOverride to rewrite the new names of that drawing's export files
 * already in the list, and collects the results in exportEntries. ValidateInputs checks the source
 * and target folders, showing a message and returning false when they are unusable. ProgressCount
 * is shared by ScanFolder and RunExport as a status counter.
 */
using Inventor;
using ITLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Referenzen_nach_Muster
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Walks the subfolders of folder and adds one cErsetzen per file to replacements. Files
        /// lying directly in folder itself are not read here; only the files of its subfolders are.
        /// </summary>
        private void ScanFolder(string folder)
        {
            string[] subFolders = Directory.GetDirectories(folder);
            foreach (string subFolder in subFolders)
            {
                // subFolder is a full path, so this case-sensitive test also matches when "EXPORT"
                // appears in a parent folder's name.
                if (UseFilterCheck.Checked && subFolder.Contains("EXPORT"))
                {
                    continue;
                }

                string[] files = Directory.GetFiles(subFolder);
                foreach (string file in files)
                {
                    cErsetzen entry = new cErsetzen();
                    if (TransformRadio.Checked)
                    {
                        // Cuts the source-folder prefix by its length, e.g. "C:\Alt" and
                        // "C:\Alt\Sub\Teil.ipt" give "\Sub\Teil.ipt". RunExport and ApplyOverride
                        // rebuild full paths by putting oldNameBox.Text back in front of this
                        // form.
                        entry.alter_name = file.Substring(oldNameBox.Text.Length);
                    }
                    else
                    {
                        entry.alter_name = file;
                    }

                    // The search runs over the whole stored path, so a dot in a folder name counts
                    // when the file name has none.
                    int dot = entry.alter_name.LastIndexOf('.');

                    if (dot < 0)
                    {
                        entry.typ = "";
                        entry.neuer_name = AusAltMachNeu(entry.alter_name);
                        // break leaves only this subfolder's file loop, so the remaining files
                        // there are skipped. The recursion below still runs.
                        if (entry.neuer_name.Length == 0)
                            break;
                    }
                    else if (dot > 0 && entry.alter_name[dot - 1] == '\\')
                    {
                        // A file name that begins with a dot, such as "\Sub\.config", keeps its
                        // name unchanged and gets typ "CONFIG".
                        entry.neuer_name = entry.alter_name;
                        entry.typ = entry.alter_name.Substring(dot + 1).ToUpper();
                    }
                    else
                    {
                        // typ is the upper-case extension without its dot, e.g. "IPT" or "IDW",
                        // which is the form RunExport compares against.
                        entry.typ = entry.alter_name.Substring(dot + 1).ToUpper();
                        entry.neuer_name = AusAltMachNeu(entry.alter_name);
                        if (entry.neuer_name.Length == 0)
                            break;
                    }

                    replacements.Add(entry);
                    // ProgressCount here is only a running count of entries for the status line;
                    // RunExport resets it and reuses it.
                    ProgressCount++;
                    statusLabel.Text = "Ersetze Infos " + ProgressCount;
                    // DoEvents lets the status label repaint during long scans, and it also lets
                    // other queued UI events run in between.
                    System.Windows.Forms.Application.DoEvents();
                }

                // The scan descends further only with FirstOptionRadio; otherwise it reads just
                // one level of subfolders.
                if (FirstOptionRadio.Checked)
                {
                    ScanFolder(subFolder);
                }
            }
        }

        /// <summary>
        /// For every IDW entry, optionally renames it after its model and collects its export files
        /// into exportEntries. It needs replacements already filled by ScanFolder.
        /// </summary>
        private void RunExport()
        {
            // With no model-based renaming and exports ignored, there is nothing to do.
            if (!NameFirstCheck.Checked && IgnoreExportCheck.Checked)
                return;

            exportEntries = new List<cIDWExportEintrag>();

            string databasePath = GetDatabasePath(InventorApp, "IDW");
            DataTable pathTable = ReadTable("IDW", databasePath, "SELECT ID, Pfad from tPfad");
            ApprenticeServerComponent apprentice = new ApprenticeServerComponent();

            ProgressCount = 0;
            // drawingCount is used only in the status text.
            int drawingCount = 0;
            foreach (cErsetzen entry in replacements)
            {
                if (entry.typ == "IDW")
                {
                    drawingCount++;
                }
            }

            foreach (cErsetzen entry in replacements)
            {
                if (entry.typ != "IDW")
                    continue;

                try
                {
                    ProgressCount++;
                    statusLabel.Text = "Suche " + ProgressCount + " " + drawingCount + " " + entry.alter_name;
                    System.Windows.Forms.Application.DoEvents();

                    int dot = entry.alter_name.LastIndexOf('.');
                    // e.g. "\Sub\Teil.idw" becomes "\Sub\Teil.IDW". fileName then keeps just
                    // "Teil.IDW".
                    string exportName = entry.alter_name.Substring(0, dot) + ".IDW";
                    int slash = exportName.LastIndexOf("\\");
                    string fileName = exportName.Substring(slash + 1);
                    string drawingPath = oldNameBox.Text + entry.alter_name;
                    // The drawing is opened at its old location. A failed open or cast lands in
                    // the catch below.
                    ApprenticeServerDrawingDocument drawing = (ApprenticeServerDrawingDocument)apprentice.Open(drawingPath);
                    int sheetCount = drawing.Sheets.Count;
                    string newDrawingName = "";
                    bool renamed = false;

                    if (NameFirstCheck.Checked)
                    {
                        // Inventor collections are 1-based: this reads the first view on the first
                        // sheet.
                        if (drawing.Sheets.Count > 0 && drawing.Sheets[1].DrawingViews.Count > 0)
                        {
                            string modelPath = drawing.Sheets[1].DrawingViews[1].ReferencedDocumentDescriptor.FullDocumentName;
                            modelPath = modelPath.ToUpper();
                            // The last three characters serve as the type, e.g.
                            // "C:\ALT\SUB\TEIL.IPT" gives "IPT", matching typ values stored by
                            // ScanFolder.
                            string modelType = modelPath.Substring(modelPath.Length - 3);
                            modelType = modelType.ToUpper();

                            foreach (cErsetzen model in replacements)
                            {
                                // Both sides are upper-cased full paths, so the match ignores
                                // case.
                                if (model.typ == modelType && (oldNameBox.Text + model.alter_name).ToUpper() == modelPath)
                                {
                                    string modelNewName = model.neuer_name;
                                    dot = modelNewName.LastIndexOf('.');
                                    // e.g. the model's new name "\Neu\Teil_B.ipt" gives
                                    // "\Neu\Teil_B.IDW". renamed marks that this differs from the
                                    // name the pattern gave the drawing.
                                    newDrawingName = modelNewName.Substring(0, dot) + ".IDW";
                                    if (newDrawingName != entry.neuer_name)
                                        renamed = true;
                                    break;
                                }
                            }
                        }
                    }

                    // The drawing is closed before any export handling; only sheetCount is kept
                    // from it.
                    drawing.Close();

                    // A model-derived name replaces the entry's new name. Without a model match,
                    // the pattern-based name is used.
                    if (newDrawingName.Length > 0)
                        entry.neuer_name = newDrawingName;
                    else
                        newDrawingName = entry.neuer_name;

                    // The entry is built from the full target path of the drawing, and its
                    // Exportpfad values decide where export files are looked up.
                    cIDWExportEintrag exportEntry = new cIDWExportEintrag(newNameBox.Text + entry.neuer_name, pathTable, "IDW");

                    if (!IgnoreExportCheck.Checked)
                    {
                        // DWG
                        string exportFolder = exportEntry.Exportpfad("DWG");
                        if (exportFolder.Length > 0)
                        {
                            // The source keeps the old drawing file name including ".IDW". With an
                            // export folder "C:\Exp\", the DWG checked is "C:\Exp\Teil.IDW.DWG".
                            exportName = exportFolder + fileName;
                        }
                        else
                        {
                            exportName = oldNameBox.Text + exportName;
                        }

                        dot = newDrawingName.LastIndexOf('.');
                        string targetName = newDrawingName.Substring(0, dot) + ".IDW";
                        // The slash index taken from newDrawingName also fits targetName, because
                        // both share everything before the last dot.
                        slash = newDrawingName.LastIndexOf("\\");
                        string targetFile = targetName.Substring(slash + 1);
                        if (exportFolder.Length > 0)
                        {
                            targetName = exportFolder + targetFile;
                        }
                        else
                        {
                            targetName = newNameBox.Text + targetName;
                        }

                        string sourceFile = exportName + ".DWG";
                        // The whole-drawing DWG is only listed when the source file exists.
                        if (System.IO.File.Exists(sourceFile))
                        {
                            exportEntry.AddDWG(targetName + ".DWG");
                            if (renamed)
                            {
                                // Points the matching DWG entry in replacements at the renamed
                                // target, so the export file follows the drawing's new name.
                                ApplyOverride("DWG", sourceFile, targetName + ".DWG");
                            }
                        }

                        // For multi-sheet drawings, names "-1" to "-N" are added for every sheet
                        // without checking that the files exist. With 3 sheets this gives
                        // Teil_B.IDW-1.DWG through Teil_B.IDW-3.DWG.
                        if (sheetCount > 1)
                            for (int sheet = 1; sheet <= sheetCount; sheet++)
                            {
                                string targetSheet = targetName + "-" + sheet + ".DWG";
                                string sourceSheet = exportName + "-" + sheet + ".DWG";
                                exportEntry.AddDWG(targetSheet);
                                if (renamed)
                                {
                                    ApplyOverride("DWG", sourceSheet, targetSheet);
                                }
                            }

                        // DXF
                        dot = entry.alter_name.LastIndexOf('.');
                        // exportName and fileName are rebuilt from the old name because the DWG
                        // step replaced exportName with a full path.
                        exportName = entry.alter_name.Substring(0, dot) + ".IDW";
                        slash = exportName.LastIndexOf("\\");
                        fileName = exportName.Substring(slash + 1);
                        exportFolder = exportEntry.Exportpfad("DXF");
                        if (exportFolder.Length > 0)
                        {
                            exportName = exportFolder + fileName;
                        }
                        else
                        {
                            exportName = oldNameBox.Text + exportName;
                        }

                        dot = newDrawingName.LastIndexOf('.');
                        targetName = newDrawingName.Substring(0, dot) + ".IDW";
                        slash = newDrawingName.LastIndexOf("\\");
                        targetFile = targetName.Substring(slash + 1);
                        if (exportFolder.Length > 0)
                        {
                            targetName = exportFolder + targetFile;
                        }
                        else
                        {
                            targetName = newNameBox.Text + targetName;
                        }

                        sourceFile = exportName + ".DXF";
                        if (System.IO.File.Exists(sourceFile))
                        {
                            exportEntry.AddDXF(targetName + ".DXF");
                            if (renamed)
                            {
                                ApplyOverride("DXF", sourceFile, targetName + ".DXF");
                            }
                        }

                        // Same per-sheet naming as for DWG, with the DXF export folder.
                        if (sheetCount > 1)
                            for (int sheet = 1; sheet <= sheetCount; sheet++)
                            {
                                string targetSheet = targetName + "-" + sheet + ".DXF";
                                string sourceSheet = exportName + "-" + sheet + ".DXF";
                                exportEntry.AddDXF(targetSheet);
                                if (renamed)
                                {
                                    ApplyOverride("DXF", sourceSheet, targetSheet);
                                }
                            }

                        // DWF
                        dot = entry.alter_name.LastIndexOf('.');
                        // DWF is handled only as one file per drawing; there is no per-sheet loop.
                        exportName = entry.alter_name.Substring(0, dot) + ".IDW";
                        slash = exportName.LastIndexOf("\\");
                        fileName = exportName.Substring(slash + 1);
                        exportFolder = exportEntry.Exportpfad("DWF");
                        if (exportFolder.Length > 0)
                        {
                            exportName = exportFolder + fileName;
                        }
                        else
                        {
                            exportName = oldNameBox.Text + exportName;
                        }

                        dot = newDrawingName.LastIndexOf('.');
                        targetName = newDrawingName.Substring(0, dot) + ".IDW";
                        slash = newDrawingName.LastIndexOf("\\");
                        targetFile = targetName.Substring(slash + 1);
                        if (exportFolder.Length > 0)
                        {
                            targetName = exportFolder + targetFile;
                        }
                        else
                        {
                            targetName = newNameBox.Text + targetName;
                        }

                        sourceFile = exportName + ".DWF";
                        if (System.IO.File.Exists(sourceFile))
                        {
                            exportEntry.AddDWF(targetName + ".DWF");
                            if (renamed)
                            {
                                ApplyOverride("DWF", sourceFile, targetName + ".DWF");
                            }
                        }

                        // Performanceanalyse
                        ProcessAnalysis("PERFORMANCEANALYSE", entry.alter_name, newDrawingName, ref exportEntry);
                        // The same call is repeated for each of the four analysis names, and each
                        // call receives exportEntry by reference.
                        ProcessAnalysis("PERFORMANCEANALYSE1", entry.alter_name, newDrawingName, ref exportEntry);
                        ProcessAnalysis("PERFORMANCEANALYSE2", entry.alter_name, newDrawingName, ref exportEntry);
                        ProcessAnalysis("PERFORMANCEANALYSE3", entry.alter_name, newDrawingName, ref exportEntry);

                        // Drawings whose entry reports no valid items are left out of
                        // exportEntries.
                        if (exportEntry.HatGültigeEinträge)
                            exportEntries.Add(exportEntry);
                    }
                }
                catch (Exception ex)
                {
                    // The first failing drawing ends the whole run, so later drawings are not
                    // processed and apprentice.Close is not reached.
                    MessageBox.Show(this, ex.Message + " " + entry.alter_name, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            apprentice.Close();
        }

        /// <summary>
        /// Rewrites neuer_name of every replacements entry of the given type whose old name matches
        /// oldName. Both paths are made relative by cutting the text-box prefixes off by length.
        /// </summary>
        private void ApplyOverride(string type, string oldName, string newName)
        {
            // e.g. oldNameBox "C:\Alt" and "C:\Alt\Sub\Teil.IDW.DWG" give "\SUB\TEIL.IDW.DWG". The
            // cut removes that many characters whether or not the prefix matches, and a shorter
            // path throws.
            string oldKey = oldName.Substring(oldNameBox.Text.Length).ToUpper();
            oldName = oldKey;
            newName = newName.Substring(newNameBox.Text.Length);

            foreach (cErsetzen entry in replacements)
            {
                if (entry.typ != type)
                    continue;
                if (entry.alter_name.ToUpper() == oldName)
                {
                    // There is no break, so duplicate matches are all updated.
                    entry.neuer_name = newName;
                }
            }
        }

        /// <summary>
        /// Returns true only when the source folder exists and, in transform mode, a target folder
        /// exists or has just been created.
        /// </summary>
        private bool ValidateInputs()
        {
            string source = oldNameBox.Text;
            string target = newNameBox.Text;
            source = source + "\\";
            // Both sides get a trailing backslash so sibling names do not match, e.g. "C:\Daten2\"
            // does not contain "C:\Daten\" but "C:\Daten\Neu\" does. The test is a case-sensitive
            // substring check.
            bool targetInSource = (target + "\\").Contains(source);
            if (targetInSource)
            {
                MessageBox.Show("Das Zielverzeichnis darf nicht im Quellverzeichnis liegen.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return false;
            }

            string inputErrors = "";
            if (!Directory.Exists(oldNameBox.Text))
            {
                inputErrors += Language.l_P10;
            }
            if (TransformRadio.Checked)
            {
                if (newNameBox.Text.Length == 0)
                {
                    inputErrors += Language.l_P15;
                }
                else if (!Directory.Exists(newNameBox.Text))
                {
                    // The user may create the missing target folder. Declining counts as an input
                    // error.
                    if (MessageBox.Show(Language.l_P16, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.Yes)
                    {
                        try
                        {
                            Directory.CreateDirectory(newNameBox.Text);
                        }
                        catch
                        {
                            MessageBox.Show(Language.l_P17, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                            // A failed creation returns at once, without the collected error list.
                            return false;
                        }
                    }
                    else
                    {
                        inputErrors += Language.l_P18;
                    }
                }
            }
            // All collected messages are shown together under one header.
            if (inputErrors.Length > 0)
            {
                inputErrors = "Bitte Eingaben prüfen:\r\n" + inputErrors;
                MessageBox.Show(inputErrors, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                return false;
            }
            else
                return true;
        }
    }
}

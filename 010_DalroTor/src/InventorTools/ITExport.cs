/*
 * Exports Inventor documents to files and builds the names those files get. CreateFileName deletes
 * earlier exports through LöscheVorhandeneExportDatei, saves a copy with SaveAs, and lists the
 * resulting files through IndizeFinden, where a drawing with several sheets yields one name per
 * sheet. Translator add-ins fetched by id write the STL, PDF and 3D-PDF copies. SheetMetalConfig
 * turns the "Settings" table into a string dictionary, storing flags as "True"/"False".
 * SheetMetalExport reads that kind of dictionary and writes flat-pattern files through DataIO,
 * using a format string that ErstelleExportFormat builds from an ini file and ErsetzeKennungen
 * finishes.
 */
using DalroTor.ITExport;
using Inventor;
using ITLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Path = System.IO.Path;

namespace InventorTools
{
    public static partial class ITExport
    {
        private static System.Windows.Forms.Timer _timer;

        /// <summary>
        /// Builds an export file name as Index, then the current name, then the parts read from
        /// resources, then the lowercased extension. The result goes both into the ref argument and
        /// into the return value. Example: Index "A", name "Teil" and extension "DXF" without the
        /// date option give "ATeil", the separator resource and "dxf".
        /// </summary>
        private static string ModellArten(Document oDoc, string Index, ref string dxfDateinamen, string dateiendungsname, bool dxfTagesdatum)
        {
            if (dxfTagesdatum)
            {
                // A result of -1 skips the assignment, so the name is returned unchanged and gets
                // no extension at all.
                int tage = IToolkit.DateDiff(IToolkit.InventorApp, oDoc, dateiendungsname);
                if (tage != -1)
                {
                    // The day count is formatted with a format string taken from the resources
                    // before it is inserted between two separators.
                    string wert = tage.ToString(ResourceStringLoader.GetString(28265));
                    dxfDateinamen = Index + dxfDateinamen + ResourceStringLoader.GetString(28274) + wert + ResourceStringLoader.GetString(28272) + dateiendungsname.ToLower();
                }
            }
            else
                dxfDateinamen = Index + dxfDateinamen + ResourceStringLoader.GetString(28272) + dateiendungsname.ToLower();

            return dxfDateinamen;
        }

        /// <summary>
        /// Deletes earlier exports of the same model so that stale files, such as sheets that no
        /// longer exist, do not remain beside the new ones.
        /// </summary>
        public static void LöscheVorhandeneExportDatei(string dateinameModell, string exportpfad, string dateiEndungExport, bool vorhandeneExportDateiLöschen)
        {
            if (vorhandeneExportDateiLöschen == false)
                return;
            // Example: model "C:\x\Teil.ipt" with the ending ".PDF" gives the search pattern
            // "Teil_*.pdf". Any suffix after the underscore matches, so every per-sheet file is
            // caught.
            string dateinameZielZeichnung = Path.GetFileNameWithoutExtension(dateinameModell) + "_*" + dateiEndungExport.ToLower();
            // Errors are swallowed. A missing folder or a locked file ends the loop silently, and
            // the files not yet reached are kept.
            try
            {
                string[] files = System.IO.Directory.GetFiles(exportpfad, dateinameZielZeichnung);

                for (int i = 0; i < files.Length; i++)
                {
                    System.IO.File.Delete(files[i]);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Saves a copy of oDoc under exportpfad + dateiname + separator + lowercased ending. It
        /// returns every produced file name, each followed by a separator resource, or "" after
        /// showing an error box.
        /// </summary>
        private static string CreateFileName(Document oDoc, string exportpfad, string dateiname, string dateiendung, bool vorhandeneExportDateiLöschen)
        {
            string exportdateien = "";
            try
            {
                // A path that begins with the resource prefix is made absolute against the
                // process's current directory before use.
                if (exportpfad.StartsWith(ResourceStringLoader.GetString(28285)))
                    exportpfad = Path.GetFullPath(exportpfad);

                // The old files are deleted before the save, so the new copy can never be caught
                // by the delete pattern.
                LöscheVorhandeneExportDatei(oDoc.FullFileName, exportpfad, dateiendung, vorhandeneExportDateiLöschen);

                // exportpfad is concatenated without adding a directory separator, so callers must
                // supply it with one.
                dateiname = exportpfad + dateiname + ResourceStringLoader.GetString(28285) + dateiendung.ToLower();
                // The second argument makes SaveAs write a copy, so the open document keeps its
                // own file name.
                oDoc.SaveAs(dateiname, true);
                // The trailing separator means each listed name, including the last one, is
                // terminated the same way.
                exportdateien = string.Join(ResourceStringLoader.GetString(28283), IndizeFinden(oDoc, dateiname, dateiendung)) + ResourceStringLoader.GetString(28283);
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show("Es sind folgende Fehler aufgetreten!" + "\n" + "\n" + "Ausgabedatei: " + dateiname + "\n" + "\n" + "Pfadname existiert nicht!" + "\n" + "Oder" + "\n" + "Ausgabedatei kann sich nicht öffnen!!!"
                                + "\n" + "\n" + "Fehlermeldung : " + exc.Message, "Schnittstellen-Abbruch", MessageBoxButtons.OK,
                                 MessageBoxIcon.Exclamation);
            }
            return exportdateien;
        }

        /// <summary>
        /// Works out which files a SaveAs to exportpfad produced. Anything other than a drawing
        /// produces the path itself. A drawing produces one file, or one file per sheet, and a
        /// drawing with no sheets gives an empty list.
        /// </summary>
        private static List<string> IndizeFinden(Document oDoc, string exportpfad, string dateiendung)
        {
            List<string> exportdateiSatz = new List<string>();
            List<string> blattnamen = new List<string>();
            // Any document type other than a drawing is treated as a single file.
            if (oDoc.DocumentType != DocumentTypeEnum.kDrawingDocumentObject)
            {
                exportdateiSatz.Add(exportpfad);
                return exportdateiSatz;
            }

            Sheets sheets = ((DrawingDocument)oDoc).Sheets;
            foreach (Sheet s in sheets)
            {
                // Each sheet name is cut before its first ':', so every sheet name must contain a
                // colon. Otherwise IndexOf returns -1 and Substring throws.
                blattnamen.Add(s.Name.Substring(0, s.Name.IndexOf(':')));
            }

            for (int sheetcount = 0; sheetcount < sheets.Count; sheetcount++)
            {
                // Names that occur more than once get their 1-based position appended. Example:
                // ["A", "A", "B"] becomes ["A_1", "A_2", "B"].
                List<string> dopplesheetcount = blattnamen.FindAll(p => p == blattnamen[sheetcount]);
                if (dopplesheetcount.Count > 1)
                {
                    foreach (string doppelterName in dopplesheetcount)
                    {
                        // FindIndex returns the first entry still bearing the plain name, so the
                        // duplicates are renamed in list order.
                        int index = blattnamen.FindIndex(p => p == doppelterName);
                        blattnamen[index] = blattnamen[index] + "_" + (index + 1).ToString();
                    }
                }
            }

            if (sheets.Count == 1)
                exportdateiSatz.Add(exportpfad);
            else if (sheets.Count > 1)
            {
                // The directory and the base name are kept, and the extension is replaced by the
                // sheet suffix that follows.
                string pfad = Path.GetDirectoryName(exportpfad) + "\\" + Path.GetFileNameWithoutExtension(exportpfad);
                foreach (string blattname in blattnamen)
                {
                    // Example: "C:\out\Teil.dxf" with the sheets "A_1" and "A_2" gives
                    // "C:\out\Teil_A_1", then the resource text and the lowercased ending, and
                    // likewise for "A_2".
                    exportdateiSatz.Add(pfad + "_" + blattname + ResourceStringLoader.GetString(28354) + dateiendung.ToLower());
                }
            }
            return exportdateiSatz;
        }

        /// <summary>
        /// Writes oDoc through the translator add-in with the given id and returns true. Any
        /// exception, including a missing add-in, returns false.
        /// </summary>
        public static bool StlAddInExport(Inventor.Application oApp, Inventor.Document oDoc, string ausgabedateiName)
        {
            try
            {

                TranslatorAddIn oStlName = (TranslatorAddIn)oApp.ApplicationAddIns.ItemById["{533E9A98-FC3B-11D4-8E7E-0010B541CD80}"];
                TranslationContext oContext = oApp.TransientObjects.CreateTranslationContext();
                oContext.Type = Inventor.IOMechanismEnum.kFileBrowseIOMechanism;
                NameValueMap oOptions = oApp.TransientObjects.CreateNameValueMap();
                // The export option is set only when the translator reports that it has save
                // options for this document.
                if (oStlName.get_HasSaveCopyAsOptions(oDoc, oContext, oOptions))
                    oOptions.set_Value("ExportUnits", 5);

                DataMedium oData = oApp.TransientObjects.CreateDataMedium();
                oData.FileName = ausgabedateiName;

                // The file browse mechanism together with a DataMedium holding the target name
                // makes the translator write directly to that path.
                oStlName.SaveCopyAs(oDoc, oContext, oOptions, oData);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Prints a drawing to PDF through the translator add-in. It returns the written file
        /// names, each ending in "\r\n", and returns "" when the add-in is missing or nothing was
        /// written.
        /// </summary>
        public static string PDFAddInExport(Inventor.Application oApp, Inventor.DrawingDocument oDrawDoc, string ausgabedateiName, bool allesSchwarz = false, bool linienstärkenEntfernen = false, int auflösung = 400, bool alleBlätterDrucken = false, bool pdfJeBlattEineDatei = true)
        {
            string sExportedFilename = "";
            TranslatorAddIn oTranslatorAddIn = null;
            try
            {
                // ItemById throws for an unknown id, which is reported and ends the export with
                // "".
                oTranslatorAddIn = (TranslatorAddIn)oApp.ApplicationAddIns.ItemById["{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}"];
            }
            catch (Exception ex)
            {
                MessageBox.Show("Das Plugin zum Exportieren als PDF-Datei ist nicht vorhanden!\n\n" + ex.Message, "PDF-Export-Exception", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }

            if (oTranslatorAddIn == null)
            {
                MessageBox.Show("Eine PDF-Ausgabe steht in den von Ihnen geöffneten Inventor-Dokumenten nicht zur Verfügung.", "PDF-Export-Exception", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return "";
            }

            TranslationContext oContext;
            oContext = oApp.TransientObjects.CreateTranslationContext();
            oContext.Type = IOMechanismEnum.kFileBrowseIOMechanism;

            NameValueMap oOptions;
            oOptions = oApp.TransientObjects.CreateNameValueMap();

            // The colour, line-weight and resolution options are applied only when the translator
            // reports that it has save options.
            if (oTranslatorAddIn.get_HasSaveCopyAsOptions(oDrawDoc, oContext, oOptions))
            {
                oOptions.Value["All_Color_AS_Black"] = allesSchwarz;
                oOptions.Value["Remove_Line_Weights"] = linienstärkenEntfernen;
                oOptions.Value["Vector_Resolution"] = auflösung;
                // All sheets go into one file only when a single file is wanted and all sheets are
                // chosen. In every other case the active sheet alone is printed, including a
                // single-file export with alleBlätterDrucken false.
                if (pdfJeBlattEineDatei == false && alleBlätterDrucken == true)
                    oOptions.Value["Sheet_Range"] = PrintRangeEnum.kPrintAllSheets;
                else
                    oOptions.Value["Sheet_Range"] = PrintRangeEnum.kPrintCurrentSheet;       //Only export the current active sheet 
            }

            // A single-sheet drawing goes through the single-file path even when one file per
            // sheet was requested.
            if (pdfJeBlattEineDatei == false || oDrawDoc.Sheets.Count == 1)
            {
                DataMedium oData = oApp.TransientObjects.CreateDataMedium();
                oData.FileName = ausgabedateiName;
                try
                {
                    oTranslatorAddIn.SaveCopyAs(oDrawDoc, oContext, oOptions, oData);
                    // A failed save is swallowed and its name is left out of the returned list.
                    sExportedFilename = sExportedFilename + ausgabedateiName + "\r\n";
                }
                catch { }

            }
            else
            {
                // Export each sheet to a separate file
                int kennungPosition = ausgabedateiName.IndexOf("_" + Path.GetExtension(oDrawDoc.FullFileName).Substring(1));

                // kennungPosition locates "_" plus the drawing's extension without its dot.
                // Example: the drawing "Teil.idw" and the target "C:\o\Teil_idw.pdf" give "_idw"
                // at position 9, so the sheet "Blatt:1" becomes "C:\o\Teil_Blatt_1_idw.pdf".
                foreach (Sheet oSheet in oDrawDoc.Sheets)
                {
                    // Activation is required because the range option points at the current sheet,
                    // so each pass prints the sheet that was just activated.
                    oSheet.Activate();

                    string blattDateiname;
                    // Without that marker, the sheet name goes after the base name and the ending
                    // comes from the resources.
                    if (kennungPosition != -1)
                        blattDateiname = ausgabedateiName.Substring(0, kennungPosition) + "_" + oSheet.Name.Replace(':', '_') + ausgabedateiName.Substring(kennungPosition);
                    else
                        blattDateiname = Path.GetDirectoryName(ausgabedateiName) + "\\" + Path.GetFileNameWithoutExtension(ausgabedateiName) + "_" + oSheet.Name.Replace(':', '_') + ResourceStringLoader.GetString(28635);

                    // A fresh DataMedium is created for each sheet, while the context and options
                    // are shared by all sheets.
                    DataMedium oData = oApp.TransientObjects.CreateDataMedium();
                    oData.FileName = blattDateiname;
                    try
                    {
                        oTranslatorAddIn.SaveCopyAs(oDrawDoc, oContext, oOptions, oData);
                        sExportedFilename = sExportedFilename + blattDateiname + "\r\n";
                    }
                    catch { }

                }
            }

            // Callers can split the result on "\r\n" to see which sheets were actually written.
            return sExportedFilename;

        }

        /// <summary>
        /// Writes a 3D PDF through the Automation object of the add-in with the given id and
        /// returns true. Any exception returns false.
        /// </summary>
        public static bool PDF3dAddinExport(Inventor.Application oApp, Inventor.Document oDoc, string template, string ausgabedateiName)
        {
            try
            {

                // Automation is typed dynamic, so SaveCopyAs is bound at run time and a wrong
                // signature fails only when the call is made.
                dynamic oTransGeometry = ((TranslatorAddIn)oApp.ApplicationAddIns.ItemById["{0D0B905E-147A-4322-AFB1-67B8C446158C}"]).Automation;

                NameValueMap options = oApp.TransientObjects.CreateNameValueMap();

                // The target file, the template and the accuracy travel in the options map instead
                // of a DataMedium.
                options.Value["PDFFilename"] = ausgabedateiName;
                options.Value[ResourceStringLoader.GetString(24613)] = true;
                options.Value[ResourceStringLoader.GetString(24591)] = true;
                options.Value["TemplateFilename"] = template;
                options.Value["AccuracyType"] = AccuracyEnum.kHigh;

                // A failure here, or a missing add-in above, is turned into the false return.
                oTransGeometry.SaveCopyAs(oDoc, options);

                return true;

            }
            catch (Exception)
            {
                // The exception is discarded, so callers learn only that the export failed.
                return false;

            }
        }

        /// <summary>
        /// Reads the sheet-metal export settings from the table "Settings" of the configuration
        /// folder. Keys are the current configuration's name + "Rahmen_SheetMetal" + the setting name. Flags that are missing or unparsable become
        /// "False".
        /// </summary>
        public static Dictionary<string, string> SheetMetalConfig(Inventor.Application oApp)
        {
            // Every table key is the configuration name, then this fixed infix, then the setting
            // name.
            string dxfRahmen = "Rahmen_SheetMetal";
            // The keys are pre-filled with "" so that every listed setting exists in the result
            // even when the table has no value for it.
            Dictionary<string, string> keyValuePairs = new Dictionary<string, string>();
            keyValuePairs.Add("AktuellerUserKonfig", "");
            keyValuePairs.Add("Biegungen DXF_Datei", "");
            keyValuePairs.Add("Biegungen übrnehmen", "");
            keyValuePairs.Add("Biegungen Zeichnugnen", "");
            keyValuePairs.Add("Biegungen 1*Biegung projiziert", "");
            keyValuePairs.Add("Biegungen links biegen", "");
            keyValuePairs.Add("Biegungen rechts biegen", "");
            keyValuePairs.Add("Biegungen Fixe Kdikke", "");
            keyValuePairs.Add("Biegungen kein Aufmaß", "");
            keyValuePairs.Add(ResourceStringLoader.GetString(24753), "");

            // The configuration name here and the table read below decide which rows are found. A
            // different configuration gives different values for the same setting.
            string pfad = cITKonfig.AktuellerKonfigurationsnameEinlesen(oApp, "Settings");
            DataTable table = cITKonfig.LeseTabelle("Settings");

            string result = "";
            // A failed lookup leaves the user-configuration value as "".
            try { result = cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "AktuellerUserKonfig"); } catch { }
            keyValuePairs["AktuellerUserKonfig"] = result;

            bool isBiegeungenDXF_Datei = false;
            // Boolean.Parse accepts "True" or "False" without regard to case. Anything else, or a
            // failed lookup, leaves the flag false.
            try { isBiegeungenDXF_Datei = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen DXF_Datei")); } catch { }
            keyValuePairs["Biegungen DXF_Datei"] = isBiegeungenDXF_Datei.ToString();
            bool BiegeungenUebrnehmen = false;
            try { BiegeungenUebrnehmen = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen übrnehmen")); } catch { }
            keyValuePairs["Biegungen übrnehmen"] = BiegeungenUebrnehmen.ToString();
            bool isBiegeungenZeichnugnen = false;
            try { isBiegeungenZeichnugnen = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen Zeichnugnen")); } catch { }
            keyValuePairs["Biegungen Zeichnugnen"] = isBiegeungenZeichnugnen.ToString();
            bool isBiegeungenEinsBiegungprojiziert = false;
            try { isBiegeungenEinsBiegungprojiziert = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen 1*Biegung projiziert")); } catch { }
            keyValuePairs["Biegungen 1*Biegung projiziert"] = isBiegeungenEinsBiegungprojiziert.ToString();
            bool isBiegeungenLinksBiegen = false;
            try { isBiegeungenLinksBiegen = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen links biegen")); } catch { }
            keyValuePairs["Biegungen links biegen"] = isBiegeungenLinksBiegen.ToString();
            bool isBiegeungenRechtsBiegen = false;
            try { isBiegeungenRechtsBiegen = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen rechts biegen")); } catch { }
            keyValuePairs["Biegungen rechts biegen"] = isBiegeungenRechtsBiegen.ToString();

            // The thickness is kept as text, not as a number, and defaults to "0".
            string Biegungen_Werkstoffdikke = "0";
            // An empty value falls back to "0".
            string werkstoffdikke = cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen Fixe Kdikke");
            if (werkstoffdikke.Length > 0)
                Biegungen_Werkstoffdikke = werkstoffdikke;
            keyValuePairs["Biegungen Fixe Kdikke"] = Biegungen_Werkstoffdikke;

            bool isBiegeungenKeinAufmass = false;
            try { isBiegeungenKeinAufmass = Boolean.Parse(cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "Biegungen kein Aufmaß")); } catch { }
            keyValuePairs["Biegungen kein Aufmaß"] = isBiegeungenKeinAufmass.ToString();

            // This value and the two '#' entries below are copied as they are, without parsing.
            string letzterWert = cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + ResourceStringLoader.GetString(24753));
            keyValuePairs[ResourceStringLoader.GetString(24753)] = letzterWert;
            // These two keys are not pre-filled, so they exist only because they are assigned
            // here. SheetMetalExport needs "#SMFlatName".
            keyValuePairs["#SMFlatName"] = cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "#SMFlatName");
            keyValuePairs["#PathProduse"] = cITKonfig.ZeileEnthält(table, pfad + dxfRahmen + "#PathProduse");
            // Flags hold bool.ToString() output, "True" or "False", which is the form
            // SheetMetalExport compares against.
            return keyValuePairs;
        }

        /// <summary>
        /// Runs up to four flat-pattern exports for a sheet-metal part, chosen by dictionary flags.
        /// Each export adds a date, time and file-name entry to standardArguments. The return is
        /// the name of the last file written, or "" after a failure that was reported.
        /// </summary>
        public static string SheetMetalExport(Inventor.PartDocument _oPartDoc, Dictionary<string, string> keyValuePairs, ref string standardArguments)
        {
            string ausgabedateiName = "";
            // The cast to SheetMetalComponentDefinition throws if the part is not a sheet-metal
            // part.
            Inventor.Application oApp = (Inventor.Application)_oPartDoc.ComponentDefinition.Application;
            Inventor.SheetMetalComponentDefinition oPartSMDef = (Inventor.SheetMetalComponentDefinition)_oPartDoc.ComponentDefinition;
            string oModelFullName = _oPartDoc.FullFileName;
            // Throws KeyNotFoundException if the dictionary lacks "#SMFlatName".
            string _oDXFFlatName = cUmgebungsvariable.Auflösen(keyValuePairs["#SMFlatName"], oApp, (Document)_oPartDoc);
            string _oDXFPath = "";

            //<< Determine path and filename
            if (keyValuePairs[ResourceStringLoader.GetString(24956)] == true.ToString())
                _oDXFPath = cUmgebungsvariable.Auflösen(keyValuePairs["#PathProduse"], oApp, (Document)_oPartDoc);
            // When no output path was configured or resolved, the folder of the model file is
            // used.
            if (_oDXFPath == "")
                _oDXFPath = Path.GetDirectoryName(oModelFullName) + ResourceStringLoader.GetString(24976);
            // Guarantees a trailing backslash so that the flat name can be appended directly. An
            // empty resolved path would already have been replaced above.
            if (_oDXFPath[_oDXFPath.Length - 1] != '\\')
                _oDXFPath = _oDXFPath + ResourceStringLoader.GetString(24976);
            _oDXFFlatName = _oDXFPath + _oDXFFlatName;

            // This export runs when its flag is "True" and either the second flag is "False", or
            // that flag is "True" and the part has no bends. The next two blocks use the same
            // condition.
            if (keyValuePairs[ResourceStringLoader.GetString(24990)] == true.ToString()
                && (keyValuePairs[ResourceStringLoader.GetString(25004)] == false.ToString()
                    || (keyValuePairs[ResourceStringLoader.GetString(25004)] == true.ToString() && oPartSMDef.Bends.Count == 0)))
            {
                // Each export block adds its own ending to the same base name, so the blocks do
                // not overwrite each other's files.
                string dxfDatei = _oDXFFlatName + ResourceStringLoader.GetString(25029);
                try
                {
                    DataIO oDataIO = _oPartDoc.ComponentDefinition.DataIO;
                    // The format string is built from the ini file named in the dictionary, or
                    // from the one found in the registry when that file does not exist.
                    string format = ErstelleExportFormat(oApp, ResourceStringLoader.GetString(25038), keyValuePairs[ResourceStringLoader.GetString(25034)]);
                    // A null or empty format skips the write silently, leaving ausgabedateiName as
                    // it was.
                    if (!string.IsNullOrEmpty(format))
                    {
                        oDataIO.WriteDataToFile(format, dxfDatei);
                        // A later successful block overwrites this, so only the last written file
                        // name is returned.
                        ausgabedateiName = dxfDatei;
                    }
                }
                catch
                {
                    // A write failure shows a message and aborts the whole method, so the
                    // remaining exports are skipped and "" is returned.
                    System.Windows.Forms.MessageBox.Show(ResourceStringLoader.GetString(25054) + dxfDatei + ResourceStringLoader.GetString(25106), "Blechteil-Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification);
                    return "";
                }
                DateTime jetzt = DateTime.Now;
                // The log entry is appended even when the write was skipped for lack of a format.
                standardArguments = standardArguments + jetzt.ToShortDateString() + ResourceStringLoader.GetString(25168) + jetzt.ToLongTimeString() + ResourceStringLoader.GetString(25168) + dxfDatei + ResourceStringLoader.GetString(25182);
            }

            if (keyValuePairs[ResourceStringLoader.GetString(25180)] == true.ToString()
                && (keyValuePairs[ResourceStringLoader.GetString(25004)] == false.ToString()
                    || (keyValuePairs[ResourceStringLoader.GetString(25004)] == true.ToString() && oPartSMDef.Bends.Count == 0)))
            {
                string dxfDatei = _oDXFFlatName + ResourceStringLoader.GetString(25194);
                try
                {
                    DataIO oDataIO = _oPartDoc.ComponentDefinition.DataIO;
                    string format = ErstelleExportFormat(oApp, ResourceStringLoader.GetString(25207), keyValuePairs[ResourceStringLoader.GetString(25034)]);
                    if (!string.IsNullOrEmpty(format))
                    {
                        oDataIO.WriteDataToFile(format, dxfDatei);
                        ausgabedateiName = dxfDatei;
                    }
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(ResourceStringLoader.GetString(25203) + dxfDatei + ResourceStringLoader.GetString(25106), "Blechteil-Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification);
                    return "";
                }
                DateTime jetzt = DateTime.Now;
                standardArguments = standardArguments + jetzt.ToShortDateString() + ResourceStringLoader.GetString(25168) + jetzt.ToLongTimeString() + ResourceStringLoader.GetString(25168) + dxfDatei + ResourceStringLoader.GetString(25182);
            }

            // This block uses a fixed format string from the resources instead of one built from
            // an ini file.
            if (keyValuePairs[ResourceStringLoader.GetString(25271)] == true.ToString()
                && (keyValuePairs[ResourceStringLoader.GetString(25004)] == false.ToString()
                    || (keyValuePairs[ResourceStringLoader.GetString(25004)] == true.ToString() && oPartSMDef.Bends.Count == 0)))
            {
                string dxfDatei = _oDXFFlatName + ResourceStringLoader.GetString(25285);
                try
                {
                    DataIO oDataIO = _oPartDoc.ComponentDefinition.DataIO;
                    string format = ResourceStringLoader.GetString(25294);
                    oDataIO.WriteDataToFile(format, dxfDatei);
                    ausgabedateiName = dxfDatei;
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(ResourceStringLoader.GetString(25311) + dxfDatei + ResourceStringLoader.GetString(25106), "Blechteil-Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification);
                    return "";
                }
                DateTime jetzt = DateTime.Now;
                standardArguments = standardArguments + jetzt.ToShortDateString() + ResourceStringLoader.GetString(25168) + jetzt.ToLongTimeString() + ResourceStringLoader.GetString(25168) + dxfDatei + ResourceStringLoader.GetString(25182);
            }

            // This export has the opposite bend test. It runs when the part has at least one bend,
            // or when its condition flag is "False".
            if (keyValuePairs[ResourceStringLoader.GetString(25363)] == true.ToString()
                && (keyValuePairs[ResourceStringLoader.GetString(25381)] == false.ToString()
                    || (keyValuePairs[ResourceStringLoader.GetString(25381)] == true.ToString() && oPartSMDef.Bends.Count > 0)))
            {
                try
                {
                    DateTime jetzt = DateTime.Now;
                    // Export receives the folder, not the flat name, and its return value becomes
                    // the output name.
                    string exportDatei = Export((Document)_oPartDoc, ResourceStringLoader.GetString(25402), _oDXFPath);
                    ausgabedateiName = exportDatei;
                    standardArguments = standardArguments + jetzt.ToShortDateString() + ResourceStringLoader.GetString(25168) + jetzt.ToLongTimeString() + ResourceStringLoader.GetString(25168) + exportDatei + ResourceStringLoader.GetString(25182);
                }
                catch (Exception ex)
                {
                    // This failure is only reported and does not return early, so the method still
                    // returns ausgabedateiName.
                    System.Windows.Forms.MessageBox.Show(ResourceStringLoader.GetString(25415) + oApp.ActiveDocument.FullFileName + ResourceStringLoader.GetString(25434) + ex.Message, "Blechteil-Export", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.ServiceNotification);
                }
            }

            return ausgabedateiName;
        }

        /// <summary>
        /// Builds the DataIO format string for a flat-pattern export from an ini file. Every error
        /// shows a message box and returns null. An ini file with no lines returns "".
        /// </summary>
        private static string ErstelleExportFormat(Inventor.Application oApp, string formatName, string iniDatei = "")
        {
            try
            {
                // The format name is uppercased before the name check and before it is inserted
                // into the registry value name.
                formatName = formatName.ToUpper();
                // Names contained in this resource string are refused by throwing. The catch below
                // reports them and returns null.
                if (ResourceStringLoader.GetString(25525).Contains(formatName))
                    throw new Exception(ResourceStringLoader.GetString(25533));

                // Only when the given ini file does not exist is it looked up in the registry
                // under HKEY_CURRENT_USER.
                if (!System.IO.File.Exists(iniDatei))
                {
                    RegistryKey currentUser = Registry.CurrentUser;
                    int version = oApp.SoftwareVersion.Major;
                    RegistryKey schluessel;
                    string wertName;
                    // The major version chooses between two key layouts, split at 15, and it is
                    // also part of the key path.
                    if (version > 15)
                    {
                        schluessel = currentUser.OpenSubKey(ResourceStringLoader.GetString(25565) + version.ToString() + ResourceStringLoader.GetString(25600));
                        wertName = ResourceStringLoader.GetString(25635) + formatName + ResourceStringLoader.GetString(25654);
                    }
                    else
                    {
                        schluessel = currentUser.OpenSubKey(ResourceStringLoader.GetString(25565) + version.ToString() + ResourceStringLoader.GetString(25662));
                        wertName = ResourceStringLoader.GetString(25695) + formatName + ResourceStringLoader.GetString(25696);
                    }

                    // A missing key and a missing or nonexistent file further down both produce
                    // the same message and a null return.
                    if (schluessel == null)
                    {
                        MessageBox.Show(formatName + ResourceStringLoader.GetString(25718), ResourceStringLoader.GetString(25782), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        return null;
                    }

                    iniDatei = (string)schluessel.GetValue(wertName);
                    if (string.IsNullOrEmpty(iniDatei) || !System.IO.File.Exists(iniDatei))
                    {
                        MessageBox.Show(formatName + ResourceStringLoader.GetString(25718), ResourceStringLoader.GetString(25782), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        return null;
                    }
                }

                // The file is read with the system's default ANSI code page, not UTF-8.
                string[] zeilen = System.IO.File.ReadAllLines(iniDatei, Encoding.Default);
                if (zeilen.Length == 0)
                    return "";

                // fehler starts true and is cleared only when the section marker is found further
                // down.
                bool fehler = true;
                string versionText = "";
                bool splineAktiv = false;
                string splineWert = "";
                bool schalter1 = true;
                bool schalter2 = false;
                bool schalter3 = true;
                string zahlText = "";
                bool schalter4 = false;

                // The first pass reads the settings. Each value is the text after a fixed-length
                // prefix, taken at a fixed offset, and a later matching line overwrites an earlier
                // one.
                for (int i = 0; i < zeilen.Length; i++)
                {
                    string zeile = zeilen[i];
                    if (zeile.StartsWith(ResourceStringLoader.GetString(25794)))
                    {
                        versionText = zeile.Substring(16);
                        if (versionText.Contains(ResourceStringLoader.GetString(25811)))
                            versionText = versionText.Substring(8, 4);
                    }
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25823)))
                        splineAktiv = zeile.Substring(14) == ResourceStringLoader.GetString(25838);
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25834)))
                        splineWert = zeile.Substring(15);
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25850)))
                        schalter1 = zeile.Substring(16) == ResourceStringLoader.GetString(25838);
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25867)))
                        schalter2 = zeile.Substring(15) == ResourceStringLoader.GetString(25838);
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25883)))
                        schalter3 = zeile.Substring(15) == ResourceStringLoader.GetString(25838);
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25899)))
                    {
                        string ziffern = "";
                        // Only characters contained in the allowed-characters resource are kept.
                        // An unparsable result leaves zahlText as "".
                        char[] zeichen = zeile.Substring(16).ToCharArray();
                        for (int j = 0; j < zeichen.Length; j++)
                        {
                            if (ResourceStringLoader.GetString(25912).Contains(zeichen[j].ToString()))
                                ziffern = ziffern + zeichen[j].ToString();
                        }
                        double zahl;
                        if (double.TryParse(ziffern.Trim(), out zahl))
                            zahlText = zahl.ToString();
                    }
                    else if (zeile.StartsWith(ResourceStringLoader.GetString(25933)))
                        schalter4 = zeile.Substring(17) == ResourceStringLoader.GetString(25838);
                }

                int start;
                // Searches for the exact marker line. If it is missing, fehler stays true and the
                // method reports the file as invalid.
                for (start = 0; start < zeilen.Length; start++)
                {
                    if (zeilen[start] == ResourceStringLoader.GetString(25947))
                    {
                        fehler = false;
                        break;
                    }
                }

                List<DataRecord> layer = new List<DataRecord>();
                if (!fehler)
                {
                    // Layer definitions run from the line after the marker up to the first line
                    // that starts with the end prefix.
                    for (int j = start + 1; j < zeilen.Length; j++)
                    {
                        if (zeilen[j].StartsWith(ResourceStringLoader.GetString(25983)))
                            break;
                        // Only the text before the first ':' is split on '='. Lines that do not
                        // split into exactly two parts are skipped.
                        string[] teile = zeilen[j].Split(new char[] { ':' })[0].Split(new char[] { '=' });
                        if (teile.Length == 2)
                            layer.Add(new DataRecord(teile[0], teile[1]));
                    }

                    // This pass searches the whole file for attribute lines, not only the section.
                    // Lines without ':' or without the expected prefix after it are skipped.
                    foreach (string zeile in zeilen)
                    {
                        string[] abschnitte = zeile.Split(new char[] { ':' });
                        if (abschnitte.Length == 1 || !abschnitte[1].StartsWith(ResourceStringLoader.GetString(25981)))
                            continue;

                        foreach (DataRecord eintrag in layer)
                        {
                            // A layer takes every attribute line whose left part contains its
                            // second text, so later matches overwrite earlier ones.
                            if (!abschnitte[0].Contains(eintrag.SecondText))
                                continue;

                            // The length check demands at least one character after '='. Example:
                            // "ABC=" (length 4, '=' at 3) fails because 5 > 4, while "ABC=x"
                            // passes.
                            int pos = abschnitte[0].IndexOf('=');
                            if (pos + 2 > abschnitte[0].Length)
                                fehler = true;
                            eintrag.ThirdText = abschnitte[0].Substring(pos + 1);
                            string[] werte = abschnitte[1].Split(new char[] { ';' });
                            // The right part is split on ';'. Field 0 sets the layer's flag, and
                            // fields 1 to 3 hold colour, thickness and label.
                            eintrag.Flag = werte[0].Contains(ResourceStringLoader.GetString(25984));

                            if (werte.Length > 1)
                            {
                                if (!fehler && werte[1].StartsWith(ResourceStringLoader.GetString(25999)))
                                {
                                    pos = werte[1].IndexOf('=');
                                    long farbe;
                                    // Colour and thickness must parse as numbers, and any failure
                                    // marks the whole file as invalid.
                                    if (abschnitte[1].Length > pos + 1 && long.TryParse(werte[1].Substring(pos + 1), out farbe))
                                        eintrag.LargeValue = farbe;
                                    else
                                        fehler = true;
                                }
                                else
                                    fehler = true;

                                if (!fehler && werte[2].StartsWith(ResourceStringLoader.GetString(26000)))
                                {
                                    pos = werte[2].IndexOf('=');
                                    double staerke;
                                    if (abschnitte[1].Length > pos + 1 && double.TryParse(werte[2].Substring(pos + 1).Trim(), out staerke))
                                        eintrag.Ratio = staerke;
                                    else
                                        fehler = true;
                                }
                                else
                                    fehler = true;

                                // The label's commas become semicolons before it is stored.
                                if (!fehler && werte[3].StartsWith(ResourceStringLoader.GetString(26020)))
                                {
                                    pos = werte[3].IndexOf('=');
                                    if (abschnitte[1].Length > pos + 1)
                                        eintrag.Label = werte[3].Substring(pos + 1).Replace(',', ';');
                                    else
                                        fehler = true;
                                }
                                else
                                    fehler = true;
                            }

                            // The first error stops both loops at once, and the check after the
                            // loops then reports the file.
                            if (fehler)
                                break;
                        }

                        if (fehler)
                            break;
                    }
                }

                // Any parse error turns into a message naming the ini file and a null return, so
                // the caller skips the write.
                if (fehler)
                {
                    MessageBox.Show(ResourceStringLoader.GetString(26214) + iniDatei + ResourceStringLoader.GetString(26270), ResourceStringLoader.GetString(25782), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    return null;
                }

                // The string is built as: format name, version, then the value, label, colour and
                // thickness groups of the flagged layers, then the switches and the number, then
                // the names of the unflagged layers.
                string format = ResourceStringLoader.GetString(26031) + formatName + ResourceStringLoader.GetString(26033);
                format = format + ResourceStringLoader.GetString(26047) + versionText + ResourceStringLoader.GetString(26048);
                foreach (DataRecord eintrag in layer)
                {
                    if (eintrag.Flag)
                        format = format + eintrag.FirstText + ResourceStringLoader.GetString(26062) + eintrag.ThirdText + ResourceStringLoader.GetString(26048);
                }
                foreach (DataRecord eintrag in layer)
                {
                    if (eintrag.Flag)
                        format = format + eintrag.FirstText + ResourceStringLoader.GetString(26020) + eintrag.Label + ResourceStringLoader.GetString(26048);
                }
                // Colours of 0 are left out. Every other colour gets 9533 added, so a stored 5 is
                // written as 9538.
                string farben = "";
                foreach (DataRecord eintrag in layer)
                {
                    if (eintrag.Flag && eintrag.LargeValue != 0L)
                    {
                        long farbe = eintrag.LargeValue + 9533L;
                        farben = farben + eintrag.FirstText + ResourceStringLoader.GetString(26060) + farbe.ToString() + ResourceStringLoader.GetString(26048);
                    }
                }
                format = format + farben;
                foreach (DataRecord eintrag in layer)
                {
                    if (eintrag.Flag)
                        format = format + eintrag.FirstText + ResourceStringLoader.GetString(26000) + eintrag.Ratio.ToString().Replace(',', '.') + ResourceStringLoader.GetString(26048);
                }
                // bool.ToString() writes these switches as "True" or "False".
                format = format + ResourceStringLoader.GetString(26066) + schalter3.ToString() + ResourceStringLoader.GetString(26048);
                format = format + ResourceStringLoader.GetString(26083) + schalter1.ToString() + ResourceStringLoader.GetString(26048);
                format = format + ResourceStringLoader.GetString(26158) + schalter2.ToString() + ResourceStringLoader.GetString(26048);
                format = format + ResourceStringLoader.GetString(26129) + zahlText + ResourceStringLoader.GetString(26048);
                format = format + ResourceStringLoader.GetString(26099) + schalter4.ToString() + ResourceStringLoader.GetString(26048);
                format = format + ResourceStringLoader.GetString(26112);

                // Layers whose second text equals this resource value are listed at most once.
                // Later ones are skipped even when they are unflagged.
                bool ersterEintragGesetzt = false;
                foreach (DataRecord eintrag in layer)
                {
                    if (eintrag.SecondText == ResourceStringLoader.GetString(26181))
                    {
                        if (ersterEintragGesetzt)
                            continue;
                        ersterEintragGesetzt = true;
                    }
                    if (!eintrag.Flag)
                        format = format + eintrag.SecondText + ResourceStringLoader.GetString(26189);
                }
                // Drops the last character, which is the separator after the final name when at
                // least one unflagged layer was listed.
                format = format.Substring(0, format.Length - 1);
                format = format + ResourceStringLoader.GetString(26048);
                // The spline part is appended only when the ini file enabled it.
                if (splineAktiv)
                    format = format + ResourceStringLoader.GetString(26187) + splineWert;

                // The identifiers in the finished string are rewritten before it goes to DataIO.
                return ErsetzeKennungen(format);
            }
            catch (Exception ex)
            {
                // Unexpected exceptions are shown together with the active document's name and the
                // format, and then fall through to the null return.
                MessageBox.Show(ResourceStringLoader.GetString(26354) + oApp.ActiveDocument.FullFileName + ResourceStringLoader.GetString(26377) + formatName + ResourceStringLoader.GetString(26439) + ex.Message, ResourceStringLoader.GetString(26483), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            return null;
        }

        /// <summary>
        /// Rewrites identifiers in a format string through a table of triples: the first form, an
        /// alternative form, and the replacement.
        /// </summary>
        private static string ErsetzeKennungen(string format)
        {
            // Each array holds the first form at [0], the alternative form at [1] and the
            // replacement at [2].
            List<string[]> ersetzungen = new List<string[]>();
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(26527), ResourceStringLoader.GetString(26543), ResourceStringLoader.GetString(26545) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31444), ResourceStringLoader.GetString(31471), ResourceStringLoader.GetString(31482) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31279), ResourceStringLoader.GetString(31303), ResourceStringLoader.GetString(31317) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(26562), ResourceStringLoader.GetString(26581), ResourceStringLoader.GetString(26584) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31335), ResourceStringLoader.GetString(31352), ResourceStringLoader.GetString(31381) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31502), ResourceStringLoader.GetString(31520), ResourceStringLoader.GetString(31548) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(30901), ResourceStringLoader.GetString(30926), ResourceStringLoader.GetString(30931) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31154), ResourceStringLoader.GetString(31168), ResourceStringLoader.GetString(31188) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31395), ResourceStringLoader.GetString(31412), ResourceStringLoader.GetString(31430) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31065), ResourceStringLoader.GetString(31085), ResourceStringLoader.GetString(31103) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(30760), ResourceStringLoader.GetString(30786), ResourceStringLoader.GetString(30810) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(30947), ResourceStringLoader.GetString(30970), ResourceStringLoader.GetString(30997) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31018), ResourceStringLoader.GetString(31036), ResourceStringLoader.GetString(31052) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31204), ResourceStringLoader.GetString(31236), ResourceStringLoader.GetString(31262) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(26606), ResourceStringLoader.GetString(30735), ResourceStringLoader.GetString(30744) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31560), ResourceStringLoader.GetString(31585), ResourceStringLoader.GetString(31613) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(30837), ResourceStringLoader.GetString(30860), ResourceStringLoader.GetString(30875) });
            ersetzungen.Add(new string[] { ResourceStringLoader.GetString(31113), ResourceStringLoader.GetString(31132), ResourceStringLoader.GetString(31139) });

            // gefunden records whether any first form occurs, and that decides whether the
            // alternative forms are handled below.
            bool gefunden = false;
            foreach (string[] ersetzung in ersetzungen)
            {
                // Only the form followed by the first suffix is tested. If it occurs, the
                // identifier is replaced under all four suffixes.
                if (format.Contains(ersetzung[0] + ResourceStringLoader.GetString(31637)))
                {
                    gefunden = true;
                    format = format.Replace(ersetzung[0] + ResourceStringLoader.GetString(31637), ersetzung[2] + ResourceStringLoader.GetString(31637));
                    format = format.Replace(ersetzung[0] + ResourceStringLoader.GetString(31635), ersetzung[2] + ResourceStringLoader.GetString(31635));
                    format = format.Replace(ersetzung[0] + ResourceStringLoader.GetString(31642), ersetzung[2] + ResourceStringLoader.GetString(31642));
                    format = format.Replace(ersetzung[0] + ResourceStringLoader.GetString(31648), ersetzung[2] + ResourceStringLoader.GetString(31648));
                }
            }

            // The alternative forms are rewritten only when no first form was found anywhere,
            // never together with them.
            if (!gefunden)
            {
                foreach (string[] ersetzung in ersetzungen)
                {
                    format = format.Replace(ersetzung[1] + ResourceStringLoader.GetString(31637), ersetzung[2] + ResourceStringLoader.GetString(31637));
                    format = format.Replace(ersetzung[1] + ResourceStringLoader.GetString(31635), ersetzung[2] + ResourceStringLoader.GetString(31635));
                    format = format.Replace(ersetzung[1] + ResourceStringLoader.GetString(31642), ersetzung[2] + ResourceStringLoader.GetString(31642));
                    format = format.Replace(ersetzung[1] + ResourceStringLoader.GetString(31648), ersetzung[2] + ResourceStringLoader.GetString(31648));
                }
            }

            // When neither form occurs, the string comes back unchanged.
            return format;
        }
    }
}

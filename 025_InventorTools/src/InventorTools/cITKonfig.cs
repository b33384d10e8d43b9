/*
 * Keeps settings as two-column Name/Value tables in XML files inside a configuration folder, whose
 * location CFG_Pfad works out on every read and write. Keys are grouped by a project prefix ending
 * in "]": the table readers filter by that prefix, the deleter drops it, and the line reader and
 * writer address single keys across the whole file. Every write first copies the old file to a
 * "_backup" file beside it. Errors are shown in message boxes instead of being thrown, so callers
 * get an empty string, null or false. Further helpers mirror a central folder into the local one
 * by timestamp, build paths and file names from pattern entries in Muster.xml, and inspect
 * Inventor documents and number strings.
 */
namespace InventorTools
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Data;
    using System.Windows.Forms.VisualStyles;

    public partial class cITKonfig
    {
        // The setting IT_TOOLS_KONFIG (an environment variable) names the configuration folder on
        // this machine, ending with a separator.
        public static string AdminPfad = Environment.GetEnvironmentVariable("IT_TOOLS_KONFIG") ?? "";

        /// <summary>
        /// liest die Tabelle aus der xml-Datei im Config-Ordner
        /// </summary>
        /// <param name="Dateiname">Dateiname der XML-Datei</param>
        public static DataTable LeseTabelle(string Dateiname, string Projektname)
        {
            // Dateiname is appended directly, so CFG_Pfad must return a path ending in a
            // separator.
            string Pfad = CFG_Pfad() + Dateiname;
            string zeilenprojekt = "";

            DataTable temptable = new DataTable();
            try
            {
                // ReadXml takes its columns from the file, so the "Name" column and the positional
                // reads below depend on the file's own layout.
                temptable.ReadXml(Pfad);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Lesen der CFG-Datei:\r\n" + ex.Message + "\r\nDatei: " + Pfad + "\r\nDateiname: " + Dateiname + "\r\nKontrollieren Sie die Datei auf Fehler!\r\nKonfigurationsordner: " + CFG_Pfad(), "Fehler im Konfigurationsordner");
                // Callers get null on a read error; ZeileEnthält turns a null table into ""
                // because its catch handles the failed Rows access.
                return null;
            }

            DataTable ReturnTable = new DataTable();

            //Schreibe nur  die ausgewählte  Zeile der Konfigurationsdatei in die neue Tabelle
            ReturnTable.Columns.Add("Name");
            ReturnTable.Columns.Add("Value");
            ReturnTable.TableName = "Konfiguration";

            // The "]" makes the prefix exact: for Projektname "Standard" a row "Standard]Farbe" is
            // kept, but "Standard2]Farbe" is not.
            zeilenprojekt = Projektname + "]";
            foreach (DataRow Zeile in temptable.Rows)
            {
                // IndexOf == 0 means the name starts with the prefix, so the full key, prefix
                // included, is copied into the result.
                if (Zeile["Name"].ToString().IndexOf(zeilenprojekt) == 0)
                {
                    ReturnTable.Rows.Add(Zeile[0], Zeile[1]);
                }
            }
            temptable.Dispose();
            return ReturnTable;
        }

        /// <summary>
        /// liest die Tabelle aus der xml-Datei im Config-Ordner
        /// </summary>
        public static DataTable LeseTabelle(string Dateiname, string Projektname, string TabPageName)
        {
            //Die Konfigurationsdatei mit den Parametern wird eingelesen und nach Ihrem Namesschema (relativ zum Projektname) gefiltert
            string Pfad = CFG_Pfad() + Dateiname;
            string zeilenprojekt = "";

            DataTable temptable = new DataTable();
            try
            {
                temptable.ReadXml(Pfad);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Lesen der CFG-Datei:\r\n" + ex.Message + "\r\nDatei: " + Pfad + "\r\nDateiname: " + Dateiname + "\r\nKontrollieren Sie die Datei auf Fehler!\r\nKonfigurationsordner: " + CFG_Pfad(), "Fehler im Konfigurationsordner");
                return null;
            }

            DataTable ReturnTable = new DataTable();

            //Schreibe nur  die ausgewählte  Zeile der Konfigurationsdatei in die neue Tabelle
            ReturnTable.Columns.Add("Name");
            ReturnTable.Columns.Add("Value");
            ReturnTable.TableName = "Konfiguration";

            // No separator is inserted here, so a caller that wants the "]" boundary must pass it
            // at the start of TabPageName.
            zeilenprojekt = Projektname + "" + TabPageName;

            foreach (DataRow Zeile in temptable.Rows)
            {
                if (Zeile["Name"].ToString().IndexOf(zeilenprojekt) == 0)
                {
                    ReturnTable.Rows.Add(Zeile[0], Zeile[1]);
                }
            }
            return ReturnTable;
        }

        /// <summary>
        /// Merges the given rows into the file rather than replacing it: keys already in the file
        /// get the new value, new keys are appended, and rows the caller did not pass are kept.
        /// </summary>
        public static bool SchreibeTabelle(string Dateiname, DataTable Tabelle)
        {
            string Pfad = CFG_Pfad() + Dateiname;
            DataTable temptable = new DataTable();
            // The columns are created before ReadXml so that a missing file still yields a table
            // that can take rows and be written out.
            temptable.TableName = Tabelle.TableName;
            temptable.Columns.Add("Name");
            temptable.Columns.Add("Value");
            try
            {
                // A missing file is not an error here; the merge then starts from an empty table
                // and the write creates the file.
                if (System.IO.File.Exists(Pfad))
                {
                    temptable.ReadXml(Pfad);
                }
            }
            catch (Exception ex)
            {
                temptable.Dispose();
                MessageBox.Show(ex.Message, "Fehler beim Speichern der Datei");
                return false;
            }
            foreach (DataRow Zeile in Tabelle.Rows)
            {

                string Name = Zeile["Name"].ToString();
                string Value = Zeile["Value"].ToString();
                bool nixneu = true;
                // There is no break, so if the file holds the same Name twice, every copy gets the
                // new value.
                foreach (DataRow tablezeile in temptable.Rows)
                {
                    if (tablezeile["Name"].ToString().Equals(Name))
                    {
                        tablezeile["Value"] = Value;
                        nixneu = false;
                    }
                }
                if (nixneu)
                {
                    temptable.Rows.Add(Name, Value);
                }
            }

            // The copy overwrites any earlier backup, and its failure is ignored, which is the
            // normal case when the file did not exist yet.
            string backup = Pfad + "_backup";
            try
            {
                System.IO.File.Copy(Pfad, backup, true);
            }
            catch { }

            try
            {
                // WriteSchema stores the column layout in the file, so later ReadXml calls rebuild
                // the Name and Value columns from the file alone.
                temptable.WriteXml(Pfad, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + "Die Datei konnte nicht gespeichert werden." + Environment.NewLine + "Kontrollieren Sie Zugriffsrechte", "Fehler beim Speichern der Datei", MessageBoxButtons.OK, MessageBoxIcon.Error);
                temptable.Dispose();
                return false;
            }

            temptable.Dispose();

            return true;
        }

        /// <summary>
        /// Löscht die angegebenen Schlüssel-Parameter (Paar) aus der XML Datei
        /// </summary>
        /// <param name="Dateiname">Name der Datei im Config-Ordner</param>
        /// <param name="Projektname_löschen">wird aus dieser XML-Datei der Eintrag gelöscht</param>
        public static void LöscheKonfiguration(string Dateiname, string Projektname_löschen)
        {
            string Pfad = CFG_Pfad() + Dateiname;
            DataTable temptable = new DataTable();
            try
            {
                temptable.ReadXml(Pfad);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Lesen der CFG-Datei:\r\n" + ex.Message + "\r\nDatei: " + Pfad + "\r\nDateiname: " + Dateiname + "\r\nKontrollieren Sie die Datei auf Fehler!\r\nKonfigurationsordner: " + CFG_Pfad(), "Fehler im Konfigurationsordner");
                return;
            }

            // Same "]" boundary as in LeseTabelle: deleting "Standard" removes "Standard]Farbe"
            // but keeps "Standard2]Farbe".
            Projektname_löschen += "]";

            DataTable returntabelle = new DataTable("Konfiguration");
            returntabelle.Columns.Add("Name", typeof(string));
            returntabelle.Columns.Add("Value", typeof(string));
            // The table name of the file is kept, so the rewritten file keeps its table name.
            returntabelle.TableName = temptable.TableName;

            for (int i = 0; i < temptable.Rows.Count; i++)
            {
                DataRow Zeile = temptable.Rows[i];
                // Rows are copied by position, column 0 as name and column 1 as value, whatever
                // the file calls its columns.
                if (!Zeile[0].ToString().StartsWith(Projektname_löschen))
                {
                    returntabelle.Rows.Add(Zeile[0], Zeile[1]);
                }
            }
            string backup = Pfad + "_backup";

            try
            {
                System.IO.File.Copy(Pfad, backup, true);
            }
            catch { }
            try
            {
                // The old file is deleted before writing, so if WriteXml then fails, only the
                // backup copy is left.
                System.IO.File.Delete(Pfad);
            }
            catch { }
            try
            {
                returntabelle.WriteXml(Pfad, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fehler im Konfigurationsordner");
                return;
            }
        }

        /// <summary>
        /// Looks up Name case-insensitively and returns the first match; "" stands for not found
        /// and also for any error, such as a null table or a Name cell holding DBNull, which the
        /// cast rejects.
        /// </summary>
        public static string ZeileEnthält(DataTable _table, string Name)
        {
            try
            {
                foreach (DataRow Zeile in _table.Rows)
                {
                    if (((string)Zeile["Name"]).ToLower().Equals(Name.ToLower()))
                    {
                        return Zeile["Value"].ToString();
                    }
                }
            }
            catch { return ""; }

            return "";
        }

        /// <summary>
        /// Sets one key in an in-memory table and returns true only if something changed: with
        /// "A"="1" present, ("A","1") gives false, ("A","2") gives true and ("B","x") appends a row
        /// and gives true.
        /// </summary>
        public static bool ZeileAktualisieren(DataTable _table, string Name, string Value)
        {
            bool geaendert = false;
            // zuerst den Wert updaten, falls schon vorhanden.
            try
            {
                bool tempallenullfrei = true; // um zu prüfen, ob der Übergabeparameter noch vorhanden (wenn true) oder leer ist (wenn false), damit er dann hinzugefügt wird.
                foreach (DataRow Zeile in _table.Rows)
                {
                    // Unlike ZeileEnthält, this match is case-sensitive, so "a" and "A" become
                    // separate rows.
                    if (Zeile["Name"].ToString().Equals(Name))
                    {
                        tempallenullfrei = false;
                        if (Zeile["Value"].ToString() != Value)
                        {
                            Zeile["Value"] = Value;
                            geaendert = true;
                        }
                        // Only the first matching row is updated; later duplicates keep their old
                        // values.
                        break;
                    }
                }
                // Still true means no row matched, so the pair is appended; this needs the table
                // to have at least two columns in Name, Value order.
                if (tempallenullfrei)
                {
                    _table.Rows.Add(Name, Value);
                    geaendert = true;
                }
            }
            catch
            {
                MessageBox.Show("Die Tabelle konnte nicht aktualisiert werden.", "Fehler");
                return false;
            }
            return geaendert;
        }

        /// <summary>
        /// Liest eine Zeile in der *.cfg Datei aus. Dafür wird sie zuerst zwischengespeichert und dann ausgelesen
        /// </summary>
        /// <param name="Dateiname">Konfigurationsdatei im Config-Directory des Projektes ohne Pfadangabe</param>
        /// <param name="Name">Name des Wertes, der gesucht wird</param>
        /// <returns>string</returns>
        public static string LeseZeile(string Dateiname, string Name)
        {
            // Each call reads and parses the whole file again; callers that look up many keys pay
            // for one read per key.
            string Datei = CFG_Pfad() + Dateiname;
            // A missing file gives "" silently, while a malformed file gives "" with a message
            // box.
            if (!System.IO.File.Exists(Datei))
            {
                return "";
            }

            DataTable temptable = new DataTable();
            try
            {
                temptable.ReadXml(Datei);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Lesen der Datei: " + Environment.NewLine + ex.Message + Environment.NewLine + Datei, "Fehler beim Lesen der Konfigurationsdatei");
                return "";
            }

            // The lookup covers every row in the file, so Name must be the full key including any
            // project prefix.
            return ZeileEnthält(temptable, Name);
        }

        /// <summary>
        /// schreibt eine Zeile in die *.cfg Datei hinein
        /// </summary>
        /// <param name="Dateiname">Name der Konfigurationsdatei im Config-Folder des Projektes ohne Pfadinformation</param>
        /// <param name="Name">Name des Wertes, der in die xml eingelesen wird.</param>
        /// <param name="Value">Wert in der XML</param>
        /// <returns>true oder false</returns>
        public static bool SchreibeZeile(string Dateiname, string Name, string Value)
        {
            // Sets one key in the file and writes only when the value actually changes, so
            // repeated calls with the same value leave the file and its backup untouched.
            string Datei = CFG_Pfad() + Dateiname;

            DataTable temptable = new DataTable();
            try
            {
                temptable.ReadXml(Datei);
            }
            catch
            {
                // If the read fails, the table is set up with empty Name and Value columns
                // instead; a missing file thus starts empty, and the write below creates it with
                // only this entry.
                try
                {
                    // If these columns cannot be added, the method shows the error and returns
                    // false without writing.
                    temptable.Columns.Add("Name");
                    temptable.Columns.Add("Value");
                    temptable.TableName = "trashDB";
                }
                catch (Exception ex) { MessageBox.Show("Fehler beim Lesen der Datei: " + Environment.NewLine + ex.Message + Environment.NewLine + Datei, "Fehler beim Speichern der Datei"); return false; }
            }

            bool schonwas = false;
            bool newentry = true;
            // schonwas records a real change, and newentry records that no row had this Name; only
            // a change or a new row leads to a write.
            foreach (DataRow Zeile in temptable.Rows)
            {
                if (Zeile["Name"].ToString().Equals(Name))
                {
                    if (!Zeile["Value"].ToString().Equals(Value))
                    {
                        Zeile["Value"] = Value;
                        schonwas = true;
                    }
                    newentry = false;
                }

            }
            // eingabevariable noch nicht vorhanden, neuer eintrag gesetzt

            if (newentry)
            {
                temptable.Rows.Add(Name, Value);
                schonwas = true;
            }

            // The key exists with the same value, which counts as success without touching the
            // disk.
            if (!schonwas)
            {
                return true;
            }
            string backup = Datei + "_backup";
            try
            {
                System.IO.File.Copy(Datei, backup, true);
            }
            catch { }
            try
            {
                temptable.WriteXml(Datei, XmlWriteMode.WriteSchema);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + Environment.NewLine + "Die Datei konnte nicht gespeichert werden." + Environment.NewLine + "Kontrollieren Sie Zugriffsrechte", "Fehler beim Speichern der Datei", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the folder that every file name here is appended to; a non-empty AdminPfad is
        /// used as given, otherwise a path is built from the Windows version.
        /// </summary>
        public static string CFG_Pfad()
        {
            // AdminPfad is read once when the class is first used, so a change to the environment
            // variable takes effect only in a new process.
            if (AdminPfad.Length > 0)
            {
                return AdminPfad;
            }

            string pfad = "";
            try
            {
                OperatingSystem os = Environment.OSVersion;
                int major_version = os.Version.Major;
                int minor_version = os.Version.Minor;

                // For major version 5, minor 1 gives HOMEDRIVE + "\config\", for example
                // "C:\config\", and minor 2 gives "C:\IT-Tools\config\".
                if (major_version == 5)
                {// windows XP
                    pfad = Environment.GetEnvironmentVariable("HOMEDRIVE");
                    switch (minor_version)
                    {
                        case 1:
                            pfad += "\\";
                            break;
                        case 2:
                            pfad += "\\IT-Tools\\";
                            break;
                        // Any other minor version shows a message, and the drive is then followed
                        // directly by "config\", for example "C:config\".
                        default:
                            MessageBox.Show("Diese Windows-Version ist nicht unterstützt", "Fehler");
                            break;
                    }
                }
                else if (major_version == 6 || major_version == 10)
                {
                    // For major version 6 or 10, SYSTEMDRIVE "C:" gives "C:\IT-Tools\config\".
                    pfad = Environment.GetEnvironmentVariable("SYSTEMDRIVE") + "\\IT-Tools\\";
                }
                else
                {
                    // In this case pfad stays "", so the result is the relative path "config\",
                    // resolved against the current directory.
                    MessageBox.Show("Erkennung des Betriebssystems nicht möglich", "Fehler");
                }

                // Each branch leaves pfad ending in a separator, so "config\" joins without one.
                pfad += "config\\";
            }
            catch { }

            return pfad;

        }

        /// <summary>
        /// Liest aus der Datei den Pfad (letzte Zeile) und prüft, ob das Verzeichnis vorhanden ist.
        /// </summary>
        /// <param name="strFileName">
        /// Datei, in der der Pfad steht.
        /// </param>
        /// <param name="Local">
        /// gelesener Pfad, mit abschließendem Backslash.
        /// </param>
        /// <returns>
        /// true, wenn das Verzeichnis vorhanden ist.
        /// </returns>
        private static bool FileExistsReturnPath(string strFileName, out string Local)
        {
            // Local is set before any return, so callers get "" when the file is missing or empty.
            Local = "";
            if (!System.IO.File.Exists(strFileName)) return false;

            StreamReader sr = new StreamReader(strFileName);
            string zeile;
            // Every line overwrites Local, so only the last line counts; if the file ends with a
            // blank line, Local becomes "" and the method returns false.
            while ((zeile = sr.ReadLine()) != null)
            {
                Local = zeile;
            }
            sr.Close();

            if (Local.Length <= 0)
            {
                return false;
            }
            // A trailing backslash is added so that file and folder names can be appended
            // directly, as the copy routine does.
            if (!Local.EndsWith("\\"))
            {
                Local += "\\";
            }
            if (Directory.Exists(Local))
            {
                return true;
            }
            // An existing file that names a missing folder is reported to the user, while a
            // missing file returns false silently.
            MessageBox.Show("Das Verzeichnis " + Local + " wurde nicht gefunden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
        }

        /// <summary>
        /// Kopiert bzw. Aktualisiert von der zentralen Konfiguration die lokale Kopie wenn erforderlich.
        /// </summary>
        public static void KopiereZentraleKonfigNachLokal()
        {
            // The central folder is named by the last line of Zentralpfad.txt in the local
            // configuration folder; if that file or folder is missing, nothing is copied.
            string config_pfade = CFG_Pfad();
            string zentralerPfad;
            if (FileExistsReturnPath(config_pfade + "Zentralpfad.txt", out zentralerPfad))
            {
                // The same path is passed as root and as starting folder, so the relative part of
                // the first target is empty and the central root maps onto the configuration
                // folder itself.
                KopiereVerzeichnisAufEbenen(zentralerPfad, zentralerPfad, config_pfade);
            }
        }

        /// <summary>
        /// Kopiert von Ordner und hier alle Verzeichnisse und Dateien nach Zielordner. 
        /// </summary>
        /// <param name="sourceRootDir">
        /// Quell Stammordner. 
        /// </param>
        /// <param name="sourceDirName">
        /// Quell Ordnername. 
        /// </param>
        /// <param name="destDirName">
        /// Ziel Ordnername. 
        /// </param>
        private static void KopiereVerzeichnisAufEbenen(string sourceRootDir, string sourceDirName, string destDirName)
        {
            // Removing the root from the source gives the relative part: root "X:\cfg\" and folder
            // "X:\cfg\Sub" give "Sub", so with destination "C:\IT-Tools\config\" the target is
            // "C:\IT-Tools\config\Sub".
            string zielOrdner = destDirName + sourceDirName.Replace(sourceRootDir, "");
            if (!Directory.Exists(zielOrdner))
            {
                Directory.CreateDirectory(zielOrdner);
            }
            // Files of the current folder are copied before descending, and recursion goes
            // depth-first through every subfolder; nothing is deleted locally, so files that exist
            // only locally stay.
            string[] dateien = Directory.GetFiles(sourceDirName);
            for (int i = 0; i < dateien.Length; i++)
            {
                KopiereDateiWennGeaendert(dateien[i], zielOrdner);
            }
            string[] ordner = Directory.GetDirectories(sourceDirName);
            for (int i = 0; i < ordner.Length; i++)
            {
                // sourceRootDir and destDirName stay fixed across the recursion, so every level
                // computes its target from the same root.
                KopiereVerzeichnisAufEbenen(sourceRootDir, ordner[i], destDirName);
            }
        }

        /// <summary>
        /// Copies one file into destDirName unless an existing copy there has almost the same
        /// last-write time.
        /// </summary>
        private static void KopiereDateiWennGeaendert(string sourceFileName, string destDirName)
        {
            // Any source path containing "~$" is skipped entirely.
            if (sourceFileName.Contains("~$"))
            {
                return;
            }
            string zielDatei = destDirName + "\\" + Path.GetFileName(sourceFileName);
            if (System.IO.File.Exists(zielDatei))
            {
                FileInfo quelle = new FileInfo(sourceFileName);
                FileInfo ziel = new FileInfo(zielDatei);
                TimeSpan differenz = quelle.LastWriteTime - ziel.LastWriteTime;
                // The check uses an absolute difference, so the file is skipped when the times are
                // less than 2 seconds apart and is copied in both directions otherwise; a local
                // file that is newer by 2 seconds or more is also overwritten.
                if (Math.Abs(differenz.TotalSeconds) < 2d)
                {
                    return;
                }
            }
            try
            {
                // Copy and attribute errors are swallowed, so a failing file is skipped without
                // notice and the rest of the folder is still copied.
                System.IO.File.Copy(sourceFileName, zielDatei, true);
                // The read-only flag is cleared on the copy so that the setting writers can later
                // update or overwrite the local file.
                if ((System.IO.File.GetAttributes(zielDatei) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    System.IO.File.SetAttributes(zielDatei, System.IO.File.GetAttributes(zielDatei) & ~FileAttributes.ReadOnly);
                }
            }
            catch { }
        }

        /// <summary>
        /// Returns the flags in fixed order: index 0 read-only, 1 hidden, 2 archive, 3 system;
        /// GetAttributes throws if the file does not exist.
        /// </summary>
        public bool[] CheckFileAttributes(string filePath)
        {
            bool[] attribute = new bool[4];
            bool isReadOnly = (System.IO.File.GetAttributes(filePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly;
            bool isHidden = (System.IO.File.GetAttributes(filePath) & FileAttributes.Hidden) == FileAttributes.Hidden;
            bool isArchive = (System.IO.File.GetAttributes(filePath) & FileAttributes.Archive) == FileAttributes.Archive;
            bool isSystem = (System.IO.File.GetAttributes(filePath) & FileAttributes.System) == FileAttributes.System;
            attribute[0] = isReadOnly;
            attribute[1] = isHidden;
            attribute[2] = isArchive;
            attribute[3] = isSystem;
            return attribute;
        }

        public static string AktuellerKonfigurationsnameEinlesen(Inventor.Application oApp, string NameCFGDatei)
        {
            string aktDatei;
            try
            {
                bool ausDateiname = false;
                // A missing or unparsable setting leaves ausDateiname false, so the stored
                // CurrentProjektname is used.
                bool.TryParse(LeseZeile(NameCFGDatei, "KonfigurationAusDateiname"), out ausDateiname);
                if (ausDateiname)
                {
                    // ActiveDocument must be open; otherwise the exception ends in the catch below
                    // and the result is "Standard".
                    string dateiname = oApp.ActiveDocument.FullFileName;
                    string[] teile = dateiname.Split(new char[] { '\\' });
                    dateiname = teile[teile.Length - 1];
                    // The last four characters are removed as the extension, so "Teil.ipt" becomes
                    // "Teil"; a name shorter than four characters throws and leads to "Standard".
                    dateiname = dateiname.Substring(0, dateiname.Length - 4);
                    string gefunden = "";
                    int anzahl = 0;
                    string anzahlText = LeseZeile(NameCFGDatei, "AnzahlKonfigurationen");
                    if (anzahlText != "")
                    {
                        int.TryParse(anzahlText, out anzahl);
                    }
                    // With AnzahlKonfigurationen = 3 the keys Konfiguration00, Konfiguration01 and
                    // Konfiguration02 are checked, each with its own file read.
                    for (int i = 0; i < anzahl; i++)
                    {
                        string schluessel = "Konfiguration" + i.ToString("00");
                        string eintrag = LeseZeile(NameCFGDatei, schluessel);
                        // The comparison ignores case, and the result keeps the file name's own
                        // spelling, not the stored entry's.
                        if (dateiname.ToLower() == eintrag.ToLower())
                        {
                            gefunden = dateiname;
                            break;
                        }
                    }
                    if (gefunden == "")
                    {
                        gefunden = "Standard";
                    }
                    aktDatei = gefunden;
                }
                else
                {
                    aktDatei = LeseZeile(NameCFGDatei, "CurrentProjektname");
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing active document, falls back to the
                // configuration name "Standard".
                MessageBox.Show(ex.Message + "\r\nAktuellerKonfigurationsnameEinlesen", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
                aktDatei = "Standard";
            }

            return aktDatei;
        }

        public static string Pfad_aus_Muster_lesen(string KonfigName, string muster, string Bereich, string PfadAlt)
        {
            string Pfad;
            try
            {
                DataTable XMusterpfadTabelle = new DataTable();
                XMusterpfadTabelle = LeseTabelle("Muster.xml", KonfigName);
                Pfad = "";
                // For KonfigName "K" and Bereich "X" the key is "K]X_Muster_X_Pfad"; PfadAlt is
                // expected to end with a separator.
                string Schluessel = KonfigName + "]" + Bereich + "_Muster_" + Bereich + "_Pfad";
                string Eintrag = ZeileEnthält(XMusterpfadTabelle, Schluessel);

                // ".\" entries are relative to PfadAlt: ".\Sub" becomes "Sub" after both strips,
                // and PfadAlt "C:\A\" gives "C:\A\Sub\".
                if (Eintrag.StartsWith(".\\"))
                {
                    Pfad = Eintrag.Substring(1);
                    if (Pfad.StartsWith("\\"))
                    {
                        Pfad = Pfad.Substring(1);
                    }
                    Pfad = PfadAlt + Pfad;
                }
                else if (Eintrag.StartsWith("..\\"))
                {
                    // The trailing separator of PfadAlt is dropped first, then each "..\" removes
                    // one folder: "C:\A\B\" with "..\..\C" gives "C:\A", then "C:", and finally
                    // "C:\C\"; more "..\" than folders makes Substring throw, which the catch
                    // turns into "".
                    string basis = PfadAlt.Substring(0, PfadAlt.Length - 1);
                    do
                    {
                        int position = basis.LastIndexOf('\\');
                        basis = basis.Substring(0, position);
                        Eintrag = Eintrag.Substring(3);
                    } while (Eintrag.StartsWith("..\\"));
                    Pfad = basis + "\\" + Eintrag;
                }
                else
                {
                    // Any other entry, including an empty one from a missing key or unreadable
                    // file, is resolved by the three-argument overload.
                    Pfad = Pfad_aus_Muster_lesen(KonfigName, muster, Bereich);
                }

                // The result always ends with a backslash unless the catch returns "".
                if (!Pfad.EndsWith("\\"))
                {
                    Pfad += "\\";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\nMuster: " + muster + " / " + Bereich, "Fehler in Pfad_aus_Muster_lesen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Pfad = "";
            }
            return Pfad;
        }

        public static string Dateiname_aus_Muster_lesen(string KonfigName, string muster, string Bereich)
        {
            string Dateiname;
            try
            {
                DataTable XMusterpfadTabelle = new DataTable();
                XMusterpfadTabelle = LeseTabelle("Muster.xml", KonfigName);
                // The pattern only applies when "K]X_Muster_X" holds text that parses as true;
                // anything else returns "" without reading the parts.
                string aktivText = ZeileEnthält(XMusterpfadTabelle, KonfigName + "]" + Bereich + "_Muster_" + Bereich);
                bool aktiv = false;
                bool.TryParse(aktivText, out aktiv);
                if (!aktiv)
                {
                    return "";
                }

                // Five part keys "K]X_Teil_X_1" to "K]X_Teil_X_5" are read, and a missing part
                // adds nothing to the name.
                string[] schluessel = new string[5];
                string[] teilstrings = new string[5];
                for (int i = 0; i < 5; i++)
                {
                    schluessel[i] = KonfigName + "]" + Bereich + "_Teil_" + Bereich + "_" + (i + 1).ToString();
                    teilstrings[i] = ZeileEnthält(XMusterpfadTabelle, schluessel[i]);
                }

                // The parts are joined in order 1 to 5, each parsed against muster, so literal and
                // extracted pieces can alternate.
                Dateiname = "" + teilstring_parsen(teilstrings[0], muster) + teilstring_parsen(teilstrings[1], muster) + teilstring_parsen(teilstrings[2], muster) + teilstring_parsen(teilstrings[3], muster) + teilstring_parsen(teilstrings[4], muster);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\nMuster: " + muster + " / " + Bereich, "Fehler in Dateiname_aus_Muster_lesen", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Dateiname = "";
            }
            return Dateiname;
        }

        /// <summary>
        /// Turns one part definition into text: a leading double quote gives literal text,
        /// otherwise "start,count" cuts characters from dateiname, with an optional "{...}" block
        /// for padding; unknown formats give "".
        /// </summary>
        public static string teilstring_parsen(string teilstring, string dateiname)
        {
            if (teilstring.Length < 1)
            {
                return "";
            }

            // The literal is everything after the quote, and text containing % is passed on to
            // cUmgebungsvariable.Auflösen.
            if ("\"".Contains(teilstring[0].ToString()))
            {
                string text = teilstring.Substring(1);
                if (text.Contains("%"))
                {
                    text = cUmgebungsvariable.Auflösen(text, null, null);
                }
                return text;
            }

            // Only '{' or a digit can start an extraction part; any other first character gives
            // "".
            if (!"{0123456789".Contains(teilstring[0].ToString()))
            {
                return "";
            }

            bool linksAuffuellen = false;
            bool rechtsAuffuellen = false;
            int laenge = 0;
            char fuellzeichen = ' ';

            // A leading brace block pads on the left and a trailing one on the right; braces
            // elsewhere are not removed, so the comma split below then usually fails.
            if (teilstring.Contains("{"))
            {
                if (teilstring.Contains("}"))
                {
                    if (teilstring.StartsWith("{"))
                    {
                        linksAuffuellen = true;
                    }
                    else if (teilstring.EndsWith("}"))
                    {
                        rechtsAuffuellen = true;
                    }

                    if (linksAuffuellen | rechtsAuffuellen)
                    {
                        int anfang = teilstring.IndexOf('{');
                        int ende = teilstring.IndexOf('}');
                        // The padding length is the number of characters between the braces and
                        // the fill character is the first of them: "{0000}3,2" gives length 4,
                        // fill '0' and remaining text "3,2".
                        laenge = ende - 1 - anfang;
                        fuellzeichen = teilstring[anfang + 1];
                        if (anfang == 0)
                        {
                            teilstring = teilstring.Substring(ende + 1);
                        }
                        else
                        {
                            teilstring = teilstring.Substring(0, anfang);
                        }
                    }
                }
            }

            // Exactly one comma is required; int.Parse throws on non-numbers, which the calling
            // method's catch reports.
            string[] teile = teilstring.Split(new char[] { ',' });
            if (teile.Length != 2)
            {
                return "";
            }
            int start = int.Parse(teile[0]);
            int anzahl = int.Parse(teile[1]);
            // start is 1-based, so "1,3" takes the first three characters.
            if (start < 1)
            {
                MessageBox.Show("Die Startposition muss größer als 0 sein.", "Fehler");
                return "";
            }

            // A count running past the end is shortened: for "AB12345" (length 7), "6,5" gives 6+5
            // = 11 > 8, so the count becomes 2 and the result is "45"; a start beyond length + 1
            // makes the count negative and Substring throws.
            if (start + anzahl > dateiname.Length + 1)
            {
                anzahl = dateiname.Length - start + 1;
            }
            // For "AB12345" and "3,2" this is "12"; with "{0000}" it becomes "0012", and with
            // "3,2{xxx}" it becomes "12x".
            string ergebnis = dateiname.Substring(start - 1, anzahl);
            // PadLeft and PadRight never shorten, so a result already longer than the padding
            // length is returned unchanged.
            if (laenge <= 0)
            {
                return ergebnis;
            }
            if (linksAuffuellen)
            {
                ergebnis = ergebnis.PadLeft(laenge, fuellzeichen);
                return ergebnis;
            }
            if (rechtsAuffuellen)
            {
                ergebnis = ergebnis.PadRight(laenge, fuellzeichen);
            }
            return ergebnis;
        }

        public static string ReadTextFile(string strFilePath)
        {
            string ret = string.Empty;

            if (System.IO.File.Exists(strFilePath))
            {
                // The file is read as UTF-8, and a missing file gives an empty string rather than
                // an exception.
                StreamReader sr = new StreamReader(strFilePath, Encoding.UTF8);
                ret = sr.ReadToEnd();
                sr.Close();
            }
            return ret;
        }


        public static bool IsContentOrFactory(Inventor.Document oDoc)
        {
            int iv = oDoc.AttributeSets.Count;
            if (iv > 4)
            {
                // Only the fifth attribute set is checked, and the count test ensures that it
                // exists in the one-based collection.
                if (oDoc.AttributeSets[5].Name.StartsWith("configuration contentfactory"))
                {
                    return true;
                }
            }
            return false;
        }
        public static bool IsContentOrFactory(Inventor.ComponentDefinition oDef)
        {
            int iv = oDef.AttributeSets.Count;
            if (iv > 0)
            {
                // Only the first attribute set is checked, and its name must equal "configuration"
                // or "ipartfactory" exactly.
                Inventor.AttributeSet att = oDef.AttributeSets[1];

                if (att.Name == "configuration")
                {
                    return true;
                }
                if (att.Name == "ipartfactory")
                {
                    return true;
                }
            }
            return false;
        }

        public static string FixNumberDecimalSeparator(string number)
        {
            // Null or empty input becomes zero written with the current culture's separator, for
            // example "0,0" when the separator is ",".
            if (number == null) return "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            if (number.Length == 0) return "0" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "0";
            string seperator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // Whichever of "." and "," is not the current separator is replaced by it: under ","
            // the input "1.5" becomes "1,5", but "1.234,5" becomes "1,234,5" because group
            // separators are replaced too.
            string newSeperator = seperator.Equals(".") ? "," : ".";
            return number.Replace(newSeperator, seperator);
        }
    }
}

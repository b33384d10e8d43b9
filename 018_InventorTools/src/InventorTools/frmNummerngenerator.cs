/*
 * Shows a dialog that builds a new file name from a numbering scheme. Each worksheet of a workbook
 * is one scheme, and the chosen sheet is parsed into blocks, each turned into a text box or a
 * chain of dependent combo boxes in the scrolling panel. Picking a value in one combo box filters
 * its block's rows to fill the next box in the chain, and every change rebuilds the preview name
 * by joining all generated controls in creation order. Load has to run first, because it fetches
 * the next free number and stores the panel's control collection that later methods walk. Saving
 * hands the name to the caller and stores the scheme and selections in user settings so the next
 * opening can replay them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ITLib;

namespace InventorTools
{

    public partial class frmNummerngenerator : Form
    {
        /// <summary>
        /// Win32 index passed to SetWindowLong to set a window's owner, so this form stays above
        /// the given main frame window.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = (-8);
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Pattern part of the last built name, rewritten by every call to GetTextBoxValues(out
        /// ...), so it always matches the current preview.
        /// </summary>
        public string ZuletztVerwendetesMuster = "";
        /// <summary>
        /// Result for the caller; it is set only after Speichern passes its completeness check.
        /// </summary>
        public string NeuerDateiname = "";

        /// <summary>
        /// One DataTable per block of the chosen sheet, named "Block1", "Block2", and so on;
        /// rebuilt on each scheme change and searched by name when filtering a combo chain.
        /// </summary>
        List<DataTable> ausMatrix = null;

        string filePath = "";
        string nummerndatei = "";
        /// <summary>
        /// Text shown in the window title after "Nummerngenerator - ".
        /// </summary>
        string NeuerDateiTemp = "";
        /// <summary>
        /// Read once at load and shown in any single-value block whose column is named NUMMER.
        /// </summary>
        string nächsteNummer = "";
        /// <summary>
        /// Panel collection that holds all generated labels and input controls; the order of its
        /// entries sets the order of parts in the built name.
        /// </summary>
        Control.ControlCollection csCol;
        /// <summary>
        /// While true, the next close attempt is cancelled once and the flag is reset.
        /// </summary>
        private bool sec = false;

        /// <summary>
        /// Parameterless form for standalone use, with relative paths for the counter file and the
        /// scheme workbook.
        /// </summary>
        public frmNummerngenerator()
        {
            InitializeComponent();
            filePath = @"AutonummerData\Nummerngenerator.txt";
            nummerndatei = "Nummerngenerator.xlsx";
        }

        /// <summary>
        /// Opens as a child of the main window given by handle, with the paths and title text
        /// supplied by the caller; the Ignorieren button can be hidden.
        /// </summary>
        public frmNummerngenerator(int mainFrameHWND, string NummernschemasXlsx, string zählerdatei, string displaynameDatei, bool ignorierenButtonAnzeigen = true)
        {
            InitializeComponent();
            // Reading Handle creates the window, so the owner is set before the form is shown.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, mainFrameHWND);
            nummerndatei = NummernschemasXlsx;
            filePath = zählerdatei;
            NeuerDateiTemp = displaynameDatei;
            btnIgnorieren.Visible = ignorierenButtonAnzeigen;
        }

        /// <summary>
        /// Checks both files, sets up the counter, fills the scheme list and restores the last used
        /// scheme. Any exception in this part is swallowed, so the saved size and the title are
        /// still applied.
        /// </summary>
        private void frmNummerngenerator_Load(object sender, EventArgs e)
        {
            try
            {
                // The hidden text boxes carry the paths, and the scheme list and the sheet parser
                // read the workbook path from there.
                txtNummerndatei.Text = nummerndatei;
                txtZählerdatei.Text = filePath;
                if (CheckerLib.exixstFile(nummerndatei) == false)
                {
                    MessageBox.Show(this, "Die Datei mit den Nummernschemas wurde nicht gefunden.", Text);
                    Close();
                    return;
                }
                if (CheckerLib.exixstFile(filePath) == false)
                {
                    MessageBox.Show(this, "Die Zählerdatei wurde nicht gefunden.", Text);
                    Close();
                    return;
                }
                // The counter is set up before the next free number is requested from it.
                NummerngeneratorZähler.Init(filePath, this);
                nächsteNummer = NummerngeneratorZähler.NächsteFreieNummer();
                // Stored before FillComboBox, because selecting the first sheet there already
                // fires the scheme handler, which writes into this collection.
                csCol = splitContainer2.Panel1.Controls;
                FillComboBox(txtNummerndatei.Text, cbSchemawahl);
                // The saved scheme is selected only if a sheet with exactly that name still
                // exists; otherwise the first sheet stays selected.
                if (Properties.Settings.Default.LetztesSchema.Length > 0)
                {
                    int index = cbSchemawahl.FindStringExact(Properties.Settings.Default.LetztesSchema);
                    if (index > -1)
                    {
                        cbSchemawahl.SelectedIndex = index;
                    }
                }
            }
            catch (Exception)
            {
            }
            // A size is applied only when both stored values are positive, which is the case once
            // a close has saved them.
            if (Properties.Settings.Default.NummerngeneratorHeight > 0 && Properties.Settings.Default.NummerngeneratorWidth > 0)
            {
                this.Height = (int)Properties.Settings.Default.NummerngeneratorHeight;
                this.Width = (int)Properties.Settings.Default.NummerngeneratorWidth;
            }
            this.Text = "Nummerngenerator - " + NeuerDateiTemp;
        }

        /// <summary>
        /// Replaces the list items with the workbook's sheet names and selects the first one;
        /// setting SelectedIndex fires the list's change handler when the scheme list is passed.
        /// </summary>
        private void FillComboBox(string sourceFileName, ComboBox comboBoxXLS)
        {
            if (CheckerLib.exixstFile(sourceFileName) == false)
            {
                MessageBox.Show(this, "Die Datei wurde nicht gefunden.", Text);
                Close();
                return;
            }
            comboBoxXLS.Items.Clear();
            foreach (string str in OpenXmlImportHelper.TabellenblattNamen(sourceFileName)) comboBoxXLS.Items.Add(str);
            if (comboBoxXLS.Items.Count > 0)
            {
                comboBoxXLS.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Parses the selected sheet into blocks, rebuilds all labels and input controls, links the
        /// combo boxes, replays the saved selection and refreshes the preview name.
        /// </summary>
        private void cbSchemawahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Option text per block (first column under the block's header row); its index matches
            // the block's index in ausMatrix.
            List<string> blockOptionen = new List<string>();
            ausMatrix = new List<DataTable>();
            string schema = cbSchemawahl.SelectedItem.ToString();
            DataTable tabelle = new DataTable(schema);
            // Reads the sheet into tabelle.
            OpenXmlImportHelper.TabellenblattEinlesen(txtNummerndatei.Text, schema, tabelle, false);
            // Copies the sheet into an all-string matrix shifted one column to the right, with a
            // filler column 0 and a filler row 0. Sheet row r becomes matrix row r + 1 and sheet
            // column c becomes matrix column c + 1, and empty cells become "" so later string
            // casts and Length checks work.
            DataTable matrix = new DataTable("Matrix");
            matrix.Columns.Add("Kopf");
            foreach (DataColumn spalte in tabelle.Columns)
            {
                matrix.Columns.Add(spalte.ColumnName);
            }
            object[] kopfzeile = new object[matrix.Columns.Count];
            for (int i = 0; i < kopfzeile.Length; i++)
            {
                kopfzeile[i] = "Kopf";
            }
            matrix.Rows.Add(kopfzeile);
            foreach (DataRow zeile in tabelle.Rows)
            {
                DataRow neueZeile = matrix.NewRow();
                for (int i = 0; i < tabelle.Columns.Count; i++)
                {
                    if (zeile[i] is DBNull)
                        neueZeile[i + 1] = "";
                    else
                        neueZeile[i + 1] = zeile[i];
                }
                matrix.Rows.Add(neueZeile);
            }

            // Matrix row 2 (sheet row 1) holds the first block's column headers. Each block runs
            // until a row whose first sheet column is "Ende", and that "Ende" row also holds the
            // next block's headers.
            int zeilenIndex = 2;
            bool weiter = true;
            int blockNummer = 0;
            // These counters run across all blocks, so two "Liste" headers in different blocks
            // become "Liste1" and "Liste2" and stay unique.
            int zählerFix = 1;
            int zählerListe = 1;
            int zählerWert = 1;
            // Each pass reads one block: headers from row zeilenIndex, its option from column 1 of
            // the next row, then data rows. An empty option there ends parsing without adding a
            // block.
            while (weiter)
            {
                blockNummer++;
                DataTable block = new DataTable("Block" + blockNummer.ToString());
                List<string> spalten = new List<string>();
                for (int i = 1; i < matrix.Columns.Count; i++)
                {
                    if (i == 1)
                    {
                        string option = (string)matrix.Rows[zeilenIndex + 1][i];
                        if (option.Length <= 0)
                        { weiter = false; break; }
                        blockOptionen.Add(option);
                    }
                    else if (((string)matrix.Rows[zeilenIndex][i]).Length > 0)
                    {
                        string spaltenName = (string)matrix.Rows[zeilenIndex][i];
                        // "Fix", "Liste" and "Wert" headers get a running number; other headers
                        // such as "Nummer" keep their name.
                        if (spaltenName.ToUpper().StartsWith("FIX"))
                        {
                            spaltenName = spaltenName + zählerFix.ToString();
                            zählerFix++;
                        }
                        else if (spaltenName.ToUpper().StartsWith("LISTE"))
                        {
                            spaltenName = spaltenName + zählerListe.ToString();
                            zählerListe++;
                        }
                        else if (spaltenName.ToUpper().StartsWith("WERT"))
                        {
                            spaltenName = spaltenName + zählerWert.ToString();
                            zählerWert++;
                        }
                        spalten.Add(spaltenName);
                    }
                }
                if (!weiter)
                { break; }
                // A block with an option but no headers stops the whole rebuild before the panel
                // is touched.
                if (spalten.Count == 0)
                {
                    MessageBox.Show(this, "Im Tabellenblatt wurden keine Spalten gefunden: " + schema, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                for (int i = 0; i < spalten.Count; i++)
                {
                    try
                    {
                        // Adding a column throws when its name is already in the block, for
                        // example two "Nummer" headers.
                        block.Columns.Add(spalten[i], typeof(string));
                    }
                    catch (Exception ex)
                    {
                        // Converts the position in the header list to a letter: index 0 gives 'A',
                        // 1 gives 'B'.
                        char spaltenBuchstabe = (char)(i + 1 + 64);
                        MessageBox.Show(this, "Fehler in Spalte " + spaltenBuchstabe.ToString() + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
                object[] vorherigeZeile = new object[spalten.Count];
                // Reads the data rows of the block. The "Ende" check comes before the values are
                // read, so that row is never added as data.
                do
                {
                    zeilenIndex++;
                    object[] werte = new object[spalten.Count];
                    weiter = false;
                    // Only this exit sets weiter back to true, so reaching the end of the sheet
                    // without "Ende" makes this block the last one.
                    if ((string)matrix.Rows[zeilenIndex][1] == "Ende")
                    {
                        weiter = true;
                        break;
                    }
                    // Matrix columns 2 to Count + 1 map to block columns 0 to Count - 1.
                    for (int i = 2; i <= spalten.Count + 1; i++)
                    {
                        if (!string.IsNullOrEmpty((string)matrix.Rows[zeilenIndex][i]))
                        {
                            werte[i - 2] = matrix.Rows[zeilenIndex][i].ToString();
                        }
                        else if (block.Rows.Count > 0)
                        {
                            if (i == 2)
                            {
                                werte[i - 2] = vorherigeZeile[i - 2];
                            }
                            else if (werte[i - 3] == vorherigeZeile[i - 3])
                            {
                                werte[i - 2] = vorherigeZeile[i - 2];
                            }
                            else
                            {
                                werte[i - 2] = matrix.Rows[zeilenIndex][i].ToString();
                            }
                        }
                    }
                    block.Rows.Add(werte);
                    // Kept as a copy because werte is a fresh array each row and is compared cell
                    // by cell against the row above.
                    werte.CopyTo(vorherigeZeile, 0);
                } while (zeilenIndex + 1 < matrix.Rows.Count);
                ausMatrix.Add(block);
            }

            // First layout pass: a label per non-Fix column, 27 pixels apart from y = 12, and the
            // widest label width so all inputs line up to its right.
            int y = 12;
            int abstand = 27;
            // Clearing removes the controls of the previous scheme.
            csCol.Clear();
            int labelBreite = 0;
            foreach (DataTable blockTabelle in ausMatrix)
            {
                foreach (DataColumn spalte in blockTabelle.Columns)
                {
                    string spaltenName = spalte.ColumnName;
                    if (!spaltenName.ToUpper().StartsWith("FIX"))
                    {
                        Label lbl = new Label();
                        lbl.AutoSize = true;
                        lbl.Location = new Point(12, y + 3);
                        lbl.Text = spaltenName;
                        csCol.Add(lbl);
                        if (lbl.Width > labelBreite)
                        {
                            labelBreite = lbl.Width;
                        }
                        y += abstand;
                    }
                }
            }

            // Second pass, using the same y steps as the labels so each input sits beside its
            // label; Fix columns have no label and add no step.
            y = 12;
            for (int i = 0; i < ausMatrix.Count; i++)
            {
                DataTable blockTabelle = ausMatrix[i];
                ComboBox vorherige = null;
                // A block without data rows becomes one empty text box, which keeps the name
                // incomplete until something is typed.
                if (blockTabelle.Rows.Count == 0)
                {
                    TextBox tbLeer = new TextBox();
                    tbLeer.Location = new Point(12 + labelBreite + 6, y);
                    tbLeer.Name = "txt" + blockTabelle.TableName;
                    csCol.Add(tbLeer);
                    y += abstand;
                    continue;
                }
                for (int j = 0; j < blockTabelle.Columns.Count; j++)
                {
                    DataColumn spalte = blockTabelle.Columns[j];
                    // A block of exactly one row and one column becomes a text box. Any larger
                    // block becomes a chain of combo boxes, one per column.
                    if (blockTabelle.Rows.Count == 1 && blockTabelle.Columns.Count == 1)
                    {
                        TextBox tb = new TextBox();
                        tb.Location = new Point(12 + labelBreite + 6, y);
                        tb.Name = "txt" + blockTabelle.TableName;
                        csCol.Add(tb);
                        if (spalte.ColumnName.ToUpper() == "NUMMER")
                        {
                            // The "NUMMER" tag marks this box so its value is not replayed from
                            // the saved selection.
                            tb.Text = nächsteNummer;
                            tb.Tag = "NUMMER";
                            tb.ReadOnly = true;
                        }
                        else
                        {
                            tb.Text = blockTabelle.Rows[0][0].ToString();
                        }
                        // An option starting with "Gesperrt" makes the value fixed for the user.
                        if (blockOptionen[i].ToUpper().StartsWith("GESPERRT"))
                        {
                            tb.ReadOnly = true;
                        }
                        if (spalte.ColumnName.ToUpper().StartsWith("FIX"))
                        {
                            // Fix values stay in the name while hidden from view.
                            tb.Visible = false;
                        }
                    }
                    else
                    {
                        ComboBox cb = new ComboBox();
                        cb.DropDownStyle = ComboBoxStyle.DropDownList;
                        cb.Location = new Point(12 + labelBreite + 6, y);
                        // The name "BlockN:Column" lets later code find the block table and the
                        // column for filtering.
                        cb.Name = blockTabelle.TableName + ":" + spalte.ColumnName;
                        // verketten is a struct boxed in Tag, so the previous box's link is
                        // unboxed, changed and stored back. Changing the unboxed copy alone would
                        // not update the Tag.
                        if (vorherige != null)
                        {
                            verketten vorherigeVerkettung = (verketten)vorherige.Tag;
                            vorherigeVerkettung.Nächste = cb;
                            vorherige.Tag = vorherigeVerkettung;
                        }
                        verketten ve = new verketten();
                        ve.Vorher = vorherige;
                        cb.Tag = ve;
                        vorherige = cb;
                        csCol.Add(cb);
                    }
                    if (!spalte.ColumnName.ToUpper().StartsWith("FIX"))
                    {
                        y += abstand;
                    }
                }
            }

            // Third pass: each combo box gets the distinct non-empty values of its column over all
            // block rows. Boxes after the chain head are then disabled until a selection upstream
            // filters them.
            foreach (DataTable blockTabelle in ausMatrix)
            {
                for (int j = 0; j < blockTabelle.Columns.Count; j++)
                {
                    DataColumn spalte = blockTabelle.Columns[j];
                    // Looking up a name that is not in the collection gives null, so text boxes
                    // and missing names are skipped.
                    if (csCol[blockTabelle.TableName + ":" + spalte.ColumnName] is ComboBox)
                    {
                        ComboBox cb = (ComboBox)csCol[blockTabelle.TableName + ":" + spalte.ColumnName];
                        string letzterWert = "";
                        if (cb.Items.Count == 0)
                        {
                            foreach (DataRow row in blockTabelle.Rows)
                            {
                                string wert = row[spalte].ToString();
                                if (wert.Length > 0)
                                {
                                    // Duplicates are skipped, whether equal to the last added
                                    // value or already in the list.
                                    if (wert != letzterWert && cb.FindStringExact(wert) == -1)
                                    {
                                        cb.Items.Add(wert);
                                        letzterWert = wert;
                                    }
                                }
                            }
                        }
                        if (cb.SelectedIndex == -1)
                        {
                            ComboBox nächste = cb;
                            while (true)
                            {
                                verketten ve = (verketten)nächste.Tag;
                                if (ve.Nächste == null)
                                { break; }
                                nächste = ve.Nächste;
                                nächste.Enabled = false;
                            }
                        }
                    }
                }
            }

            // Handlers are wired only after the boxes are filled. The replay below then fires
            // CreateNewPartName for each restored combo box, filling the next box in the chain
            // before its own value is restored.
            var cs = csCol.GetEnumerator();

            while (cs.MoveNext())
            {
                var c = (Control)cs.Current;
                if (c is TextBox)
                {
                    TextBox tb = (TextBox)c;
                    tb.TextChanged += new EventHandler(CreateNewPartName__changed);
                }
                else if (c is ComboBox)
                {
                    ComboBox cbox = (ComboBox)c;
                    cbox.SelectedIndexChanged += new EventHandler(CreateNewPartName);
                }
            }

            // Saved format is "scheme;name;value;name;value;...", written by GetTextBoxValues().
            // Pairs are replayed only if the saved scheme matches the current one, and only combo
            // boxes are restored.
            var strA = Properties.Settings.Default.LetzteAuswahl.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
            if (strA.Length > 0 && strA[0].Equals(cbSchemawahl.SelectedItem.ToString()))
            {
                for (int i = 1; i < strA.Length; i = i + 2)
                {
                    // An odd entry count or a missing control lands in the empty catch, and the
                    // replay goes on with the next pair.
                    try
                    {
                        if (strA[i + 1] == "NUMMER")
                            continue;
                        Control ctl;
                        ctl = csCol[strA[i]];
                        if (ctl is ComboBox)
                        {
                            ComboBox cb = (ComboBox)ctl;
                            // A saved value no longer in the list gives index -1, so the box is
                            // left without a selection.
                            cb.SelectedIndex = cb.FindStringExact(strA[i + 1]);
                            cb.Enabled = true;
                        }
                    }
                    catch { }
                }
            }
            txtDisplayname.Text = GetTextBoxValues(out ZuletztVerwendetesMuster);
        }

        /// <summary>
        /// Rebuilds the preview name, then fills the next box in the sender's chain with values
        /// that match the selections from the chain head down to the sender, and clears and
        /// disables all boxes after that.
        /// </summary>
        private void CreateNewPartName(object sender, EventArgs e)
        {
            txtDisplayname.Text = GetTextBoxValues(out ZuletztVerwendetesMuster);
            ComboBox combo = (ComboBox)sender;
            List<ComboBox> polaroids = new List<ComboBox>();
            polaroids.Add(combo);
            verketten ve = (verketten)combo.Tag;
            ComboBox cb = ve.Nächste;
            // The last box in a chain has nothing to filter.
            if (cb == null)
            { return; }
            string strSearch = "";
            string strLetzteAuswahl = "";

            // Walks back to the chain head. After the loop, combo is the head, whose name prefix
            // gives the block table.
            while (true)
            {
                ve = (verketten)combo.Tag;
                ComboBox vorher = ve.Vorher;
                if (vorher == null)
                { break; }
                polaroids.Add(vorher);
                combo = vorher;
            }
            // Example: chain Liste1 then Liste2 then Wert1, with Liste1 = "A" and Liste2 = "B"
            // selected. The filter becomes "[Liste1] = 'A' AND [Liste2] = 'B'", and Wert1 is
            // filled from the matching rows.
            polaroids.Reverse();
            string filter = "";
            for (int i = 0; i < polaroids.Count; i++)
            {
                ComboBox pc = polaroids[i];
                strSearch = pc.Name.Split(':')[1];
                strLetzteAuswahl = pc.SelectedItem.ToString();
                // Builds a DataTable.Select expression such as "[Liste1] = 'A' AND [Liste2] = 'B''s'";
                // single quotes are doubled so the value stays one string literal.
                filter = filter + "[" + strSearch.Replace("\\", "\\\\").Replace("]", "\\]") + "] = '" + strLetzteAuswahl.Replace("'", "''") + "'";
                if (i < polaroids.Count - 1)
                {
                    filter = filter + " AND ";
                }
            }
            // Filters the block table named by the chain head's prefix.
            DataRow[] dt = ausMatrix.Find(x => x.TableName == combo.Name.Split(':')[0]).Select(filter);
            strSearch = cb.Name.Split(':')[1];
            cb.Items.Clear();
            string line = "";
            foreach (DataRow row in dt)
            {
                string wert = row[strSearch].ToString();
                if (wert.Length > 0)
                {
                    if (wert != line && cb.FindStringExact(wert) == -1)
                    {
                        cb.Items.Add(wert);
                        line = wert;
                    }
                }
            }
            // A filter that matches no values leaves the next box disabled, so the name stays
            // incomplete.
            if (cb.Items.Count > 0)
            {
                cb.Enabled = true;
            }
            else
            {
                cb.Enabled = false;
            }
            // Boxes further down depend on the next box's choice, so they are emptied and disabled
            // until it is set.
            while (true)
            {
                ve = (verketten)cb.Tag;
                if (ve.Nächste == null)
                { break; }
                cb = ve.Nächste;
                cb.Items.Clear();
                cb.Enabled = false;
            }
        }

        private void CreateNewPartName__changed(object sender, EventArgs e)
        {
            txtDisplayname.Text = GetTextBoxValues(out ZuletztVerwendetesMuster);
        }

        /// <summary>
        /// Joins all input controls in collection order into the name; labels are skipped. An empty
        /// text box or a combo box without selection adds IO.ReplacedPlaceholder to the name but
        /// nothing to the pattern, and Speichern checks the name for that placeholder. Hidden Fix
        /// text boxes still add their text.
        /// </summary>
        string GetTextBoxValues(out string muster)
        {
            string strReturn = "";
            muster = "";
            IEnumerator cs = csCol.GetEnumerator();

            while (cs.MoveNext())
            {
                Control c = (Control)cs.Current;
                TextBox tb = c as TextBox;
                if (tb != null)
                {
                    if (tb.Text.Length > 0)
                    {
                        // A text box tagged "Fix" puts its text in the name but only the
                        // placeholder in the pattern.
                        if (tb.Tag is string && (string)tb.Tag == "Fix")
                        {
                            strReturn += tb.Text;
                            muster += IO.ReplacedPlaceholder;
                        }
                        else
                        {
                            strReturn += tb.Text;
                            muster += tb.Text;
                        }
                    }
                    else
                        strReturn += IO.ReplacedPlaceholder;
                }
                else
                {
                    ComboBox cb = c as ComboBox;
                    if (cb != null)
                    {
                        if (cb.SelectedIndex > -1)
                        {
                            strReturn += cb.SelectedItem.ToString();
                            muster += cb.SelectedItem.ToString();
                        }
                        else
                        {
                            strReturn += IO.ReplacedPlaceholder;
                        }
                    }
                }
            }
            return strReturn;
        }

        /// <summary>
        /// Writes the current selection in the "scheme;name;value;" form that the scheme handler
        /// replays after the next load.
        /// </summary>
        string GetTextBoxValues()
        {
            string strReturn = cbSchemawahl.SelectedItem.ToString() + ";";
            IEnumerator cs = csCol.GetEnumerator();

            while (cs.MoveNext())
            {
                Control c = (Control)cs.Current;
                TextBox tb = c as TextBox;
                if (tb != null)
                {
                    if (tb.Text.Length > 0)
                    {
                        if (tb.Tag is string && tb.Tag.ToString() == "Fix")
                        {
                            // A "Fix" tagged box is saved with the value NUMMER, and the replay
                            // skips that value.
                            strReturn += tb.Name + ";NUMMER;";
                        }
                        else
                        {
                            strReturn += tb.Name + ";" + tb.Text + ";";
                        }
                    }
                    else
                        strReturn += IO.ReplacedPlaceholder;
                }
                else
                {
                    ComboBox cb = c as ComboBox;
                    if (cb != null)
                    {
                        if (cb.SelectedIndex > -1)
                        {
                            strReturn += cb.Name + ";" + cb.SelectedItem.ToString() + ";";
                        }
                        else
                        {
                            strReturn += IO.ReplacedPlaceholder;
                        }

                    }
                }
            }
            return strReturn;
        }

        /// <summary>
        /// The designer gives this button DialogResult.Ignore, so closing here returns Ignore to
        /// the caller.
        /// </summary>
        private void btnIgnorieren_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {
            // Saving is refused while any field still yields the placeholder. The dialog's OK result
            // is set only after the check: Mono closes a modal dialog as soon as a button sets it,
            // before the button's Click handler runs.
            if (txtDisplayname.Text.Length == 0 || txtDisplayname.Text.Contains(IO.ReplacedPlaceholder))
            {
                MessageBox.Show(this, "Bitte alle Felder ausfüllen.", Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // At this point the name has no placeholder, so every visible field has a value.
            NeuerDateiname = txtDisplayname.Text;

            if (cbSchemawahl.SelectedIndex > -1)
            {
                Properties.Settings.Default.LetztesSchema = cbSchemawahl.SelectedItem.ToString();
            }
            // The selection is saved together with the scheme, and it is replayed only when that
            // same scheme is selected again.
            Properties.Settings.Default.LetzteAuswahl = GetTextBoxValues();
            Properties.Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel, which the caller receives.
        /// </summary>
        private void btnAbbruch_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Stores the window size on every close attempt, even one cancelled through sec, so the
        /// next opening can restore it in Load.
        /// </summary>
        private void FrmNummerngenerator_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sec)
            {
                e.Cancel = true;
                sec = false;
            }
            Properties.Settings.Default.NummerngeneratorHeight = (int)this.Height;
            Properties.Settings.Default.NummerngeneratorWidth = (int)this.Width;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Links one combo box to its neighbours in the same block; null at either end marks the
        /// chain head or the last box. As a struct kept boxed in Tag, it must be stored back after
        /// any change.
        /// </summary>
        public struct verketten
        {
            public ComboBox Vorher;
            public ComboBox Nächste;
        }
    }
}

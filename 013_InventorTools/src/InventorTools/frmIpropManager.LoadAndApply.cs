using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmIpropManager
    {
        private void frmIpropManager_Load(object sender, EventArgs e)
        {
            // 004's table of the properties shown on the first, second, third and fifth tab (slots it
            // leaves null match no name; the fourth tab shows every custom property) and of their
            // display names.
            inventorIProperties iProperties = new inventorIProperties();
            propertyTable = iProperties.inhaltTabs;
            displayNames = iProperties.übersetzungslisteDisplayname;
            internalNames = iProperties.übersetzungslisteDialoganzeige;
            // The progress bar shows only while a change runs over the listed documents.
            prgbApply.Visible = false;
            // Lists the open documents with the active one chosen, then shows its properties.
            chkLinkAbteilung_CheckedChanged(this, EventArgs.Empty);
            FormLoadBeenden = false;
            tabSteuerung.Enabled = comboMaterialSuchen.SelectedIndex >= 0;
            if (tabSteuerung.Enabled)
                LoadProperties();
        }

        /// <summary>
        /// Shows the iProperties of the chosen document on the tabs, read-only, and offers each
        /// shown property in cbAbteilung under its display name from 004's table, else its name.
        /// </summary>
        private void LoadProperties()
        {
            ClearTabs();
            propertyEntries.Clear();
            Inventor.Document doc = iApp.Documents.ItemByName[FindDocumentName(comboMaterialSuchen.SelectedItem.ToString())];
            int[] rows = new int[5];
            // Sets 1 to 3 are the standard properties, set 4 the custom ones.
            for (int set = 1; set <= 4; set++)
            {
                foreach (Inventor.Property property in doc.PropertySets[set])
                {
                    NameFilter filter = new NameFilter();
                    filter.settings = new PropertyValue { Name = property.Name, Value = property.Value };
                    int tab = set == 4 ? 3 : Array.FindIndex(propertyTable, names => Array.Exists(names, filter.Matches));
                    if (tab < 0)
                        continue;
                    propertyEntries.Add(new PropertyEntry { Name = property.Name, Values = new List<PropertyValue> { filter.settings } });
                    Panel panel = GetTabPanel(tab);
                    int top = 3 + rows[tab] * myRowHeight;
                    string valueText = property.Value is bool ? StringResourceCache.GetString((bool)property.Value ? 40898 : 40903) : Convert.ToString(property.Value);
                    AddPropertyLabel(panel, property.Name, rows[tab]);
                    AddPropertyControl(property.Name, valueText, property.Value, rows[tab] * 2, new Point(150, top), panel);
                    // Custom properties carry the marker: they are the ones that can be added and deleted.
                    if (tab == 3)
                        AddRowMarker(top, panel);
                    cbAbteilung.Items.Add(displayNames.ContainsKey(property.Name) ? displayNames[property.Name] : property.Name);
                    rows[tab]++;
                }
            }
        }

        /// <summary>
        /// Writes the new value (second input row) into the chosen property of the shown document,
        /// or with alleDokumente of every listed document, where the property's current value meets
        /// the chosen condition against the first input row. Write-protected documents are left as
        /// they are.
        /// </summary>
        private void ApplyChanges(bool alleDokumente)
        {
            if (cbAbteilung.SelectedItem == null || cboKeineTask.SelectedItem == null)
                return;
            string name = cbAbteilung.SelectedItem.ToString();
            string internalName;
            if (internalNames.TryGetValue(name, out internalName))
                name = internalName;
            string bedingung = cboKeineTask.SelectedItem.ToString();
            object typ = propertyEntries.Find(entry => entry.Name == name).Values[0].Value;
            object vergleich = Eingabewert(typ, cbMaterialWahl, tbMainThema, dateTime_ProjAnfang);
            object neu = Eingabewert(typ, cbDocThema, tbArtikelbezeichnung, dateTime_ProjEnde);
            if (neu == null || (vergleich == null && bedingung != StringResourceCache.GetString(39404)))
            {
                MessageBox.Show(this, "Der Wert ist keine Zahl.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            string[] dateien;
            if (alleDokumente)
            {
                dateien = new string[comboMaterialSuchen.Items.Count];
                comboMaterialSuchen.Items.CopyTo(dateien, 0);
            }
            else
                dateien = new string[] { comboMaterialSuchen.SelectedItem.ToString() };
            int[] ergebnisse = new int[dateien.Length];
            prgbApply.Minimum = 0;
            prgbApply.Maximum = dateien.Length;
            prgbApply.Value = 0;
            prgbApply.Visible = alleDokumente;
            for (int i = 0; i < dateien.Length; i++)
            {
                Inventor.Document doc = iApp.Documents.ItemByName[FindDocumentName(dateien[i])];
                try
                {
                    if (!DateiHatSchreibschutz(doc.FullFileName) && DateiIstBeschreibbar(doc))
                    {
                        foreach (Inventor.PropertySet set in doc.PropertySets)
                        {
                            foreach (Inventor.Property property in set)
                            {
                                if (property.Name == name && ergebnisse[i] == 0 && BedingungErfuellt(property.Value, vergleich, bedingung))
                                {
                                    property.Value = neu;
                                    ergebnisse[i] = 1;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    ergebnisse[i] = -1;
                }
                prgbApply.PerformStep();
            }
            prgbApply.Visible = false;
            if (alleDokumente)
                new Fehlerauswertung(dateien, ergebnisse).ShowDialog(this);
            else
                LoadProperties();
        }

        /// <summary>
        /// The value of one input row in the type of the property; null when a number is asked for
        /// and the text is none.
        /// </summary>
        private object Eingabewert(object typ, ComboBox auswahl, TextBox text, DateTimePicker datum)
        {
            double zahl;
            if (typ is bool)
                return auswahl.Text == StringResourceCache.GetString(40819);
            if (typ is int)
                return Array.IndexOf(new string[] { StringResourceCache.GetString(40591), StringResourceCache.GetString(40604), StringResourceCache.GetString(40617) }, auswahl.Text) + 1;
            if (typ is DateTime)
                return datum.Value.Date;
            if (typ is double)
                return double.TryParse(text.Text, out zahl) ? (object)zahl : null;
            return text.Text;
        }

        /// <summary>
        /// Whether a property's value meets the condition chosen in cboKeineTask; its last entry
        /// has no condition.
        /// </summary>
        private bool BedingungErfuellt(object wert, object vergleich, string bedingung)
        {
            if (wert is DateTime)
                wert = ((DateTime)wert).Date;
            string text = Convert.ToString(wert);
            if (bedingung == StringResourceCache.GetString(39404))
                return true;
            if (bedingung == StringResourceCache.GetString(40810))
                return Equals(wert, vergleich);
            if (bedingung == StringResourceCache.GetString(40629))
                return !Equals(wert, vergleich);
            if (bedingung == StringResourceCache.GetString(39375))
                return text.StartsWith(Convert.ToString(vergleich));
            if (bedingung == StringResourceCache.GetString(39382))
                return text.EndsWith(Convert.ToString(vergleich));
            if (bedingung == StringResourceCache.GetString(39394))
                return text.Contains(Convert.ToString(vergleich));
            int vergleichsergebnis = System.Collections.Comparer.Default.Compare(wert, vergleich);
            return bedingung == StringResourceCache.GetString(40636) ? vergleichsergebnis > 0 : vergleichsergebnis < 0;
        }

        private void cmdCloseButton_Click(object sender, EventArgs e)
        {
            // Shows the properties again after an add, a delete or a change.
            LoadProperties();
            cmdCloseButton.Enabled = false;
        }

        /// <summary>
        /// Offered where the active document gives no materials: lists those of a part file, which
        /// stays open invisibly until FormClosed closes it.
        /// </summary>
        private void cmdCopyLog_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Bauteil (*.ipt)|*.ipt";
            if (dialog.ShowDialog(this) != DialogResult.OK)
                return;
            if (cbDocThema.Tag != null)
                ((Inventor.Document)cbDocThema.Tag).Close(true);
            Inventor.PartDocument part = (Inventor.PartDocument)iApp.Documents.Open(dialog.FileName, false);
            cbDocThema.Tag = part;
            cbDocThema.Items.Clear();
            foreach (Inventor.Material material in part.Materials)
                cbDocThema.Items.Add(material.Name);
        }
    }
}

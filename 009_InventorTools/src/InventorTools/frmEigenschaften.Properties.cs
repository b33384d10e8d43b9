/*
 * A Windows Forms dialog that reads and writes the iProperties of the active Inventor document,
 * with its row layout driven by a configuration table. LoadPropertyRow fills each of rows 1 to 20
 * from that table and the document, and Hidegroup then hides rows left disabled.
 * SaveDocumentProperties writes the fixed fields, every row through SavePropertyRow, and the
 * configured detail properties inside one transaction, then closes the dialog. The material and
 * appearance handlers apply changes to part documents at once, outside that transaction, and skip
 * work while AssetsPending is set during a list refill.
 */
using Inventor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ITLib;
using InventorTools.Properties;

namespace InventorTools
{
    public partial class frmEigenschaften : Form
    {
        /// <summary>
        /// Übernimmt die Eigenschaften in das Dokument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SaveDocumentProperties(object sender, EventArgs e)
        {
            // The transaction is ended on every path: after the try/catch below, or on the early
            // return when the display name cannot be changed. Exceptions inside the try are shown
            // to the user and do not skip End.
            Transaction mTransaction = InventorApp.TransactionManager.StartTransaction(InventorApp.ActiveDocument, StringResourceLookup.Get(19161));
            Document mDoc = ActiveDocument;
            try
            {
                // The template value is the prefix of every configuration key built below
                // (template + column name + suffix). The table is read once and reused for all
                // detail lookups.
                string mvorlage = PropertiesHelper.getPCpart(InventorApp, StringResourceLookup.Get(19238));
                DataTable mdatatable = cITKonfig.LeseTabelle(StringResourceLookup.Get(19238), mvorlage, "");

                if (EnabledCheck.Checked)
                {
                    try
                    {
                        // If the display name differs from the file name, it is set to an empty
                        // string. Any failure ends the transaction and returns without saving
                        // anything, storing the setting or closing the form.
                        if (mDoc.DisplayName != System.IO.Path.GetFileName(mDoc.FullFileName))
                        {
                            mDoc.DisplayName = "";
                        }
                    }
                    catch
                    {
                        mTransaction.End();
                        return;
                    }
                }
                // Property sets are addressed by index (1 and 3 here, 4 for custom properties
                // below). SetProperty writes only when the stored value is a string that differs
                // from the box text.
                SetProperty(mDoc.PropertySets[1][StringResourceLookup.Get(19208)], PartNameBox.Text);
                SetProperty(mDoc.PropertySets[3][StringResourceLookup.Get(19230)], NumberBox.Text);
                SetProperty(mDoc.PropertySets[3][StringResourceLookup.Get(19202)], DescriptionTextBox.Text);

                int iteil;
                // Rows 1 to 10 live on the general tab and rows 11 to 20 on the details tab.
                // SavePropertyRow picks the tab from the row number.
                for (iteil = 1; iteil <= 20; iteil++)
                {
                    SavePropertyRow(iteil);
                }

                #region Details
                // For each detail field the pattern is the same. The indexer on set 4 fails when
                // the property does not exist yet, so the catch adds it with the box text as its
                // value. Empty boxes are not written at all.
                if (ExtraTextBox6.Text.Length > 0)
                {
                    try
                    {
                        SetProperty(mDoc.PropertySets[4][StringResourceLookup.Get(19306)], ExtraTextBox6.Text);
                    }
                    catch
                    {
                        mDoc.PropertySets[4].Add(ExtraTextBox6.Text, StringResourceLookup.Get(19306), null);
                    }
                }
                if (ExtraTextBox7.Text.Length > 0)
                {
                    try
                    {
                        SetProperty(mDoc.PropertySets[4][StringResourceLookup.Get(19298)], ExtraTextBox7.Text);
                    }
                    catch
                    {
                        mDoc.PropertySets[4].Add(ExtraTextBox7.Text, StringResourceLookup.Get(19298), null);
                    }
                }

                // The dimension block runs only when DimensionsBox has text, so SecondValueBox and
                // SubtitleTextBox are never saved while it is empty. Part documents and all other
                // document types differ only in the configuration column name.
                if (DimensionsBox.Text.Length > 0)
                {
                    if (mDoc.DocumentType == DocumentTypeEnum.kPartDocumentObject)
                    {
                        string mSpaltenname = StringResourceLookup.Get(19322);
                        bool mLeerspaltevorhanden = true;
                        try
                        {
                            // If the lookup or the boolean conversion throws, the flag keeps its
                            // default of true and the single-property path is taken.
                            mLeerspaltevorhanden = Convert.ToBoolean(cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19317)));
                        }
                        catch
                        { }
                        if (mLeerspaltevorhanden)
                        {
                            // A blank configured name falls back to a built-in default name from
                            // the string resources.
                            string mExcelSpalteName = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19289));
                            if (mExcelSpalteName.Length == 0)
                                mExcelSpalteName = StringResourceLookup.Get(19287);
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mExcelSpalteName], DimensionsBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(DimensionsBox.Text, mExcelSpalteName, null);
                            }
                        }
                        else
                        {
                            // In the split path three property names are read, each with its own
                            // default: DimensionsBox goes to the first, SecondValueBox to the
                            // second and SubtitleTextBox to the third.
                            string mSpaltenname1 = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19374));
                            if (mSpaltenname1.Length == 0)
                            {
                                mSpaltenname1 = StringResourceLookup.Get(19360);
                            }

                            string mSpaltenname2 = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19365));
                            if (mSpaltenname2.Length == 0)
                            {
                                mSpaltenname2 = StringResourceLookup.Get(19391);
                            }

                            string mSpaltenname3 = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19388));
                            if (mSpaltenname3.Length == 0)
                            {
                                mSpaltenname3 = StringResourceLookup.Get(19382);
                            }

                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mSpaltenname1], DimensionsBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(DimensionsBox.Text, mSpaltenname1, null);
                            }
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mSpaltenname2], SecondValueBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(SecondValueBox.Text, mSpaltenname2, null);
                            }
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mSpaltenname3], SubtitleTextBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(SubtitleTextBox.Text, mSpaltenname3, null);
                            }
                        }
                    }
                    else
                    {
                        // Same logic as the part branch above, but keyed by a different column
                        // name.
                        string mSpaltenname = StringResourceLookup.Get(19339);
                        bool mLeerspaltevorhanden = true;
                        try
                        {
                            mLeerspaltevorhanden = Convert.ToBoolean(cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19317)));
                        }
                        catch
                        { }
                        if (mLeerspaltevorhanden)
                        {
                            string mExcelSpalteName = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19289));
                            if (mExcelSpalteName.Length == 0)
                                mExcelSpalteName = StringResourceLookup.Get(19287);
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mExcelSpalteName], DimensionsBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(DimensionsBox.Text, mExcelSpalteName, null);
                            }
                        }
                        else
                        {
                            string mSpaltenname1 = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19374));
                            if (mSpaltenname1.Length == 0)
                            {
                                mSpaltenname1 = StringResourceLookup.Get(19360);
                            }

                            string mSpaltenname2 = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19365));
                            if (mSpaltenname2.Length == 0)
                            {
                                mSpaltenname2 = StringResourceLookup.Get(19391);
                            }

                            string mSpaltenname3 = cITKonfig.ZeileEnthält(mdatatable, mvorlage + mSpaltenname + StringResourceLookup.Get(19388));
                            if (mSpaltenname3.Length == 0)
                            {
                                mSpaltenname3 = StringResourceLookup.Get(19382);
                            }
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mSpaltenname1], DimensionsBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(DimensionsBox.Text, mSpaltenname1, null);
                            }
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mSpaltenname2], SecondValueBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(SecondValueBox.Text, mSpaltenname2, null);
                            }
                            try
                            {
                                SetProperty(mDoc.PropertySets[4][mSpaltenname3], SubtitleTextBox.Text);
                            }
                            catch
                            {
                                mDoc.PropertySets[4].Add(SubtitleTextBox.Text, mSpaltenname3, null);
                            }
                        }
                    }
                }
                #endregion Details

                // The caption is written last, after all rows and details.
                SetProperty(mDoc.PropertySets[1][StringResourceLookup.Get(19332)], CaptionBox.Text);

                // This checks the application's active document, not mDoc. Only a drawing is
                // updated, with Update2(true), once all property writes are done.
                DrawingDocument mDrawing = InventorApp.ActiveDocument as DrawingDocument;
                if (mDrawing != null)
                {
                    mDrawing.Update2(true);
                }
            }
            catch (Exception exc)
            {
                // Any error in the save steps is reported in a message box. The transaction still
                // ends, the radio choice is stored and the form closes.
                MessageBox.Show(StringResourceLookup.Get(19347) + exc.Message, StringResourceLookup.Get(17462), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }

            mTransaction.End();

            // The drawing-versus-model choice is written to the user settings only on the normal
            // path, not on the early return above.
            Properties.Settings.Default.EigenschaftenInIDWvonZeichn = DrawingRadioButton.Checked;
            this.Close();
        }

        /// <summary>
        /// Schrbibt die Eigenschaften in das aktuelle Dokument
        /// </summary>
        /// <param name="property">property</param>
        /// <param name="val">value</param>
        public static void SetProperty(Inventor.Property property, object val)
        {
            // Writes only when the current value and the new value have the same type (string,
            // bool, int, double, decimal or DateTime) and differ. Equal values are left alone.
            // Mismatched types are not written at all: for example, a date property given a string
            // stays unchanged.
            if (property.Value is string && val is string)
            {
                if ((string)property.Value != (string)val)
                {
                    property.Value = val;
                }
            }
            else if ((property.Value is bool) && (val is bool))
            {
                if ((bool)property.Value != (bool)val)
                {
                    property.Value = val;
                }
            }
            else if (property.Value is int && val is int)
            {
                if ((int)property.Value != (int)val)
                {
                    property.Value = val;
                }
            }
            else if (property.Value is double && val is double)
            {
                if ((double)property.Value != (double)val)
                {
                    property.Value = val;
                }
            }
            else if (property.Value is decimal && val is decimal)
            {
                if ((decimal)property.Value != (decimal)val)
                {
                    property.Value = val;
                }
            }
            else if (property.Value is DateTime && val is DateTime)
            {
                if ((DateTime)property.Value != (DateTime)val)
                {
                    property.Value = val;
                }
            }

        }

        /// <summary>
        /// Bricht die Eingabe ab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CloseForm(object sender, EventArgs e)
        {
            // Closes without touching the document; edits made in the boxes are discarded.
            // Material and appearance changes were already applied when chosen.
            this.Close();
        }

        #region ComboBox Materialrahmen

        /// <summary>
        /// Überträgt die Einstellungen zum Materialrahmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyMaterial(object sender, EventArgs e)
        {
            // AssetsPending is set while the combo boxes are being refilled. It stops the list
            // changes from being applied to the part.
            if (AssetsPending)
            {
                return;
            }
            // Only part documents get the material applied. For other types the selection is
            // ignored.
            if (ActiveDocument.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                PartDocument mPart = (PartDocument)ActiveDocument;
                AssetManager.SetMaterial(MaterialComboBox.Text, mPart, InventorApp.ActiveMaterialLibrary);
                // The tooltip repeats the material name, so a name longer than the box can still
                // be read in full.
                HelpToolTip.SetToolTip(MaterialComboBox, MaterialComboBox.Text);
                // The density comes in kg/cm³ and is shown in g/cm³, rounded to two decimals: for
                // example 0.0078512 becomes 7.85.
                double qtl = Math.Round(mPart.ComponentDefinition.MassProperties.Density * 1000, 2);
                DescriptionBox.Text = (qtl + StringResourceLookup.Get(17430));
            }
        }

        /// <summary>
        /// Überträgt die Einstellungen zum Appearance
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ApplyAppearance(object sender, EventArgs e)
        {
            // Skipped while the lists are being refilled, for the same reason as in ApplyMaterial.
            if (AssetsPending)
            {
                return;
            }
            if (ActiveDocument.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                PartDocument mPart = (PartDocument)ActiveDocument;
                // The resource entry acts as a "back to material appearance" choice. Picking any
                // other appearance overrides the part appearance and inserts that entry at index
                // 0.
                if (!AppearanceComboBox.Text.Equals(StringResourceLookup.Get(17514)))
                {
                    AssetManager.SetAppearance(AppearanceComboBox.Text, mPart, InventorApp.ActiveAppearanceLibrary, null);
                    AppearanceComboBox.Items.Insert(0, StringResourceLookup.Get(17514));
                }
                else
                {
                    // Choosing the entry hands the appearance back to the material. It removes
                    // index 0, which assumes the entry sits where the other branch inserted it,
                    // and then selects the material's own appearance name.
                    mPart.AppearanceSourceType = AppearanceSourceTypeEnum.kMaterialAppearance;
                    AppearanceComboBox.Items.RemoveAt(0);
                    AppearanceComboBox.SelectedItem = mPart.ActiveAppearance.DisplayName;
                }
            }

        }

        #endregion ComboBox Materialrahmen

        /// <summary>
        /// Übernimmt den hinterlegten Wert der Schaltfläche in das Nummernfeld
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CopyButtonTextToDescription(object sender, EventArgs e)
        {
            // The button's Tag must hold a string, or the cast throws. A null Tag leaves the
            // number box empty.
            NumberBox.Text = (string)ActionButton.Tag;
        }

        /// <summary>
        /// Fillt die Properties in die Eingabemasken
        /// </summary>
        /// <param name="iteil"></param>
        private void LoadPropertyRow(int iteil)
        {
            System.Windows.Forms.TabPage mTab;
            // Rows map to tabs by number: 1 to 10 on the general tab, 11 to 20 on the details tab.
            // Anything above 20 throws.
            if (iteil < 11)
                mTab = GeneralTabPage;
            else if (iteil < 21)
                mTab = DetailsTab;
            else
                throw new Exception(StringResourceLookup.Get(17520));

            // Controls are found by a name prefix plus the row number. For example, row 12 uses
            // the text box named prefix + "12" on the details tab.
            System.Windows.Forms.TextBox ftext = (System.Windows.Forms.TextBox)mTab.Controls[StringResourceLookup.Get(17489) + iteil.ToString()];

            // The configured property name for this row is read by the key DocumentKey + row
            // prefix + row number + suffix. The same key pattern is used for every row setting
            // below.
            string property = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17578) + iteil.ToString() + StringResourceLookup.Get(17548));

            // A row without a configured property is disabled and left otherwise untouched.
            // Hidegroup later hides such rows, and SavePropertyRow skips them.
            if (property == "")
            {
                ftext.Enabled = (false);
                return;
            }

            string titel = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17578) + iteil.ToString() + StringResourceLookup.Get(17543));
            System.Windows.Forms.Label flabel = (System.Windows.Forms.Label)mTab.Controls[StringResourceLookup.Get(17540) + iteil.ToString()];

            // The label shows the configured title, or the property name when no title is set,
            // followed by a fixed suffix.
            if (titel != "")
                flabel.Text = (titel + StringResourceLookup.Get(17635));
            else
                flabel.Text = (property + StringResourceLookup.Get(17635));

            bool mAuswahl;
            // The list flag uses its own key prefix. A missing or unparsable value leaves it
            // false, so the row becomes a plain text box.
            bool.TryParse(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17633) + iteil.ToString() + StringResourceLookup.Get(17627)), out mAuswahl);

            ComboBox fcombo = (ComboBox)mTab.Controls[StringResourceLookup.Get(17629) + iteil.ToString()];
            fcombo.Items.Clear();

            bool mSchreibgeschuetzt;
            if (mAuswahl)
            {
                // List values are split on any character of the separator resource, and empty
                // pieces are dropped. The combo box then takes the text box's position and size
                // and replaces it on screen.
                string[] mWerte = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17578) + iteil.ToString() + StringResourceLookup.Get(17711)).Split(StringResourceLookup.Get(17723).ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                fcombo.Items.AddRange(mWerte);
                // In list mode the document value becomes the combo text even if it is not one of
                // the listed values. The read-only flag is not applied to the combo box.
                fcombo.Text = ReadPropertyValue(ActiveDocument, property, out mSchreibgeschuetzt);
                fcombo.Location = ftext.Location;
                fcombo.Size = ftext.Size;
                ftext.Visible = false;
                fcombo.Visible = true;
            }
            else
            {
                ftext.Visible = true;
                fcombo.Visible = false;
                // A configured fixed value replaces the document value and makes the box
                // read-only. SavePropertyRow therefore never writes a fixed-value row.
                string mFestwert = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17578) + iteil.ToString() + StringResourceLookup.Get(17720));
                if (mFestwert != "")
                {
                    ftext.Text = mFestwert;
                    ftext.ReadOnly = true;
                }
                else
                {
                    // Otherwise the document value is shown, and the box is read-only when the
                    // document cannot be modified. A tooltip explains why.
                    ftext.Text = ReadPropertyValue(ActiveDocument, property, out mSchreibgeschuetzt);
                    ftext.ReadOnly = mSchreibgeschuetzt;
                    if (mSchreibgeschuetzt)
                    {
                        HelpToolTip.SetToolTip(ftext, StringResourceLookup.Get(17715));
                    }
                }
            }

            // Only part and assembly documents have parameters checked. Drawings and other types
            // skip the indicator.
            Parameters mParameters = null;
            if (ActiveDocument.DocumentType == DocumentTypeEnum.kPartDocumentObject)
            {
                mParameters = ((PartDocument)ActiveDocument).ComponentDefinition.Parameters;
            }
            else if (ActiveDocument.DocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
            {
                mParameters = ((AssemblyDocument)ActiveDocument).ComponentDefinition.Parameters;
            }

            if (mParameters != null)
            {
                try
                {
                    // If a model parameter has the same name as the property, the row's picture
                    // box is shown as an indicator. A missing parameter makes the indexer throw,
                    // and the empty catch leaves the picture hidden.
                    Parameter mParameter = mParameters[property];
                    ((PictureBox)mTab.Controls[StringResourceLookup.Get(17739) + iteil.ToString()]).Visible = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Schreibt eine Zeile zurück: den Text des Feldes (oder die Auswahl) in die Eigenschaft der Zeile, eine neue
        /// benutzerdefinierte Eigenschaft, wenn das Dokument sie nicht hat. Zeilen ohne Eigenschaft, mit festem Wert
        /// oder schreibgeschützt bleiben, wie sie sind.
        /// </summary>
        /// <param name="iteil"></param>
        private void SavePropertyRow(int iteil)
        {
            // Mirrors LoadPropertyRow's tab choice, without the range check. It is only called for
            // rows 1 to 20.
            System.Windows.Forms.TabPage mTab = iteil < 11 ? GeneralTabPage : DetailsTab;
            System.Windows.Forms.TextBox ftext = (System.Windows.Forms.TextBox)mTab.Controls[StringResourceLookup.Get(17489) + iteil.ToString()];
            string property = cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17578) + iteil.ToString() + StringResourceLookup.Get(17548));
            bool mAuswahl;
            bool.TryParse(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + StringResourceLookup.Get(17633) + iteil.ToString() + StringResourceLookup.Get(17627)), out mAuswahl);
            // Rows without a property are skipped. So are text rows that are read-only, whether
            // from a fixed value or a non-modifiable document. List rows are always written.
            if (property == "" || (!mAuswahl && ftext.ReadOnly))
                return;
            // In list mode the value comes from the combo box's text, which may be typed rather
            // than picked from the list.
            string mWert = mAuswahl ? mTab.Controls[StringResourceLookup.Get(17629) + iteil.ToString()].Text : ftext.Text;
            // The property is looked up in all property sets. When none is found, a new custom
            // property (set 4) is created with the row's value under the configured name.
            Property mProperty = PropertiesHelper.FindeProperty(ActiveDocument, property);
            if (mProperty != null)
                SetProperty(mProperty, mWert);
            else
                ActiveDocument.PropertySets[4].Add(mWert, property, null);
        }

        /// <summary>
        /// Der Wert einer Eigenschaft (nach Name oder Anzeigename, in allen Sätzen) als Text, "" wenn es sie nicht
        /// gibt; schreibgeschützt ist sie, wenn das Dokument es ist.
        /// </summary>
        private string ReadPropertyValue(Document mDoc, string property, out bool mSchreibgeschuetzt)
        {
            // The read-only flag reflects the whole document, not the single property.
            mSchreibgeschuetzt = !mDoc.IsModifiable;
            Property mProperty = PropertiesHelper.FindeProperty(mDoc, property);
            // A missing property and a null value both give an empty string, since
            // Convert.ToString returns empty for null.
            return mProperty == null ? "" : Convert.ToString(mProperty.Value);
        }

        /// <summary>
        /// Blendet die Zeilen eines Reiters aus, für die keine Eigenschaft eingestellt ist.
        /// </summary>
        private void Hidegroup(System.Windows.Forms.TabPage mTab)
        {
            // Any tab other than the general tab is treated as the details tab, covering rows 11
            // to 20.
            int ersteZeile = mTab == GeneralTabPage ? 1 : 11;
            for (int iteil = ersteZeile; iteil < ersteZeile + 10; iteil++)
            {
                System.Windows.Forms.Control ftext = mTab.Controls[StringResourceLookup.Get(17489) + iteil.ToString()];
                // Only rows disabled by LoadPropertyRow are hidden, so this must run after those
                // rows are loaded. The row's combo box and picture box are not changed here.
                if (!ftext.Enabled)
                {
                    ftext.Visible = false;
                    mTab.Controls[StringResourceLookup.Get(17540) + iteil.ToString()].Visible = false;
                }
            }
        }

        /// <summary>
        /// Wechsel zwischen Zeichnung und Modell: die Listen werden neu gefüllt, die getroffene Wahl bleibt.
        /// </summary>
        private void OnDocumentChoiceClicked(object sender, EventArgs e)
        {
            // The flag is set before the lists are cleared, so ApplyMaterial and ApplyAppearance
            // return early instead of applying the cleared or refilled selection. It is not reset
            // in this method.
            AssetsPending = true;
            MaterialComboBox.Items.Clear();
            AppearanceComboBox.Items.Clear();
            // RefreshDocumentInfo is called with a null sender to reload the form for the newly
            // chosen document.
            RefreshDocumentInfo(null, e);
        }
    }
}

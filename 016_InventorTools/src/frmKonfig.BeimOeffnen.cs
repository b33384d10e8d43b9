/*
 * When the tab is entered with unsaved changes pending, the form opens the configured drawing in
 * Inventor, fills one combo box with its title block names and five with its border names, then
 * restores saved control values from settingsTable. Browse buttons put chosen paths into text
 * boxes. The import button also loads the chosen drawing's definitions into the same combo boxes,
 * swapping a stored setting for the duration of the open. SHA1 joins a title block's sketch lines,
 * text boxes and images into one string and hashes it, with FormatPoints and ComputeSha1Hash as
 * helpers.
 */
using System;
using System.Windows.Forms;
using Inventor;

namespace InventorTools
{
    /// <summary>
    /// Konfigurations form
    /// </summary>
    public partial class frmKonfig
    {
        private void BeimOeffnen_Enter(object sender, EventArgs e)
        {
            // Nothing happens unless isDirty is set, and this handler never clears it.
            if ((isDirty == true))
            {
                ReiterBeimOeffnenAktiv = true;

                // The path comes from settingsTable under KONFIGNAME plus a resource suffix. A
                // null or empty value skips the combo refresh, but the control values below are
                // still loaded.
                var konfigPfad = cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(509));
                if (!(string.IsNullOrEmpty(konfigPfad)))
                {
                    if (System.IO.File.Exists(konfigPfad))
                    {
                        // isLoaded stays false while the combo boxes are refilled. It is set back
                        // to true afterward, whether the open succeeded or the catch ran.
                        isLoaded = false;
                        try
                        {
                            // The second argument false opens the drawing without a visible
                            // window.
                            Document konfigdoc_a = inventorApp.Documents.Open(konfigPfad, false);
                            // A file that is not a drawing makes this cast throw, so the catch
                            // runs before any combo box is cleared.
                            DrawingDocument drawingDoc = (DrawingDocument)konfigdoc_a;
                            comboBox487.Items.Clear();

                            foreach (TitleBlockDefinition _tbd75 in drawingDoc.TitleBlockDefinitions)
                            {
                                comboBox487.Items.Add(_tbd75.Name);
                            }

                            comboBox510.Items.Clear();
                            comboBox509.Items.Clear();
                            comboBox508.Items.Clear();
                            comboBox507.Items.Clear();
                            comboBox506.Items.Clear();
                            // Every border name goes into all five combo boxes, so they end up
                            // with the same list in the same order.
                            foreach (BorderDefinition _rbd76 in drawingDoc.BorderDefinitions)
                            {
                                comboBox510.Items.Add(_rbd76.Name);
                                comboBox509.Items.Add(_rbd76.Name);
                                comboBox508.Items.Add(_rbd76.Name);
                                comboBox507.Items.Add(_rbd76.Name);
                                comboBox506.Items.Add(_rbd76.Name);
                            }
                            // Close(true) closes the drawing without saving it.
                            konfigdoc_a.Close(true);
                        }
                        catch
                        {
                            // A failure while filling leaves the combo boxes partly filled; the
                            // message includes the path.
                            MessageBox.Show(this, StringResourceLoader.GetString(469) + konfigPfad + StringResourceLoader.GetString(427), StringResourceLoader.GetString(354), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        isLoaded = true;
                    }
                    else
                    {
                        MessageBox.Show(this, StringResourceLoader.GetString(469) + konfigPfad + StringResourceLoader.GetString(322), StringResourceLoader.GetString(354), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }

                try
                {
                    // If the sender is not a TabPage, the cast throws and the catch below reports
                    // it, and no control values are loaded.
                    TabPage tp = (TabPage)sender;
                    // Group boxes on flowPanel758 are restored before the sending tab, so values the
                    // tab loads itself come last.
                    foreach (Control ctr in flowPanel758.Controls)
                    {
                        if (ctr is GroupBox)
                            this.LoadControlValues(ctr, ctr.Name, settingsTable, KONFIGNAME);
                    }
                    this.LoadControlValues(tp, tp.Name, settingsTable, KONFIGNAME);
                }
                catch (Exception ex)
                {
                    var emeld = StringResourceLoader.GetString(304) + ex.Message;
                    MessageBox.Show(this, emeld, StringResourceLoader.GetString(354), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        private void OnPlaceholderClick(object sender, EventArgs e)
        {
        }

        private void UpdateApplyButton(object sender, EventArgs e)
        {
            // For example, with only checkBox511 checked, checkBox496 is enabled; with both 491
            // and 511 unchecked, it is disabled.
            checkBox496.Enabled = (checkBox491.Checked == true || checkBox511.Checked == true);
        }

        private void BrowseTitleBlockFile(object sender, EventArgs e)
        {
            OpenFileDialog dlgOD = new OpenFileDialog();
            dlgOD.Title = StringResourceLoader.GetString(734);
            dlgOD.ShowReadOnly = false;
            dlgOD.Filter = StringResourceLoader.GetString(690);
            // Title block and import files start in the project's workspace folder, while sheet,
            // frame and border files start in its templates folder.
            dlgOD.InitialDirectory = inventorApp.DesignProjectManager.ActiveDesignProject.WorkspacePath;
            if ((dlgOD.ShowDialog() == DialogResult.OK))
            {
                this.textBox689.Text = dlgOD.FileName;
            }
        }

        private void BrowseSheetFile(object sender, EventArgs e)
        {
            OpenFileDialog dlgOD = new OpenFileDialog();
            dlgOD.Title = StringResourceLoader.GetString(702);
            dlgOD.ShowReadOnly = false;
            dlgOD.Filter = StringResourceLoader.GetString(663);
            dlgOD.InitialDirectory = inventorApp.DesignProjectManager.ActiveDesignProject.TemplatesPath;
            if ((dlgOD.ShowDialog() == DialogResult.OK))
            {
                this.textBox695.Text = dlgOD.FileName;
            }
        }

        private void BrowseFrameFile(object sender, EventArgs e)
        {
            OpenFileDialog dlgOD = new OpenFileDialog();
            dlgOD.Title = StringResourceLoader.GetString(598);
            dlgOD.ShowReadOnly = false;
            dlgOD.Filter = StringResourceLoader.GetString(624);
            dlgOD.InitialDirectory = inventorApp.DesignProjectManager.ActiveDesignProject.TemplatesPath;
            if ((dlgOD.ShowDialog() == DialogResult.OK))
            {
                this.textBox699.Text = dlgOD.FileName;
            }
        }

        private void BrowseBorderFile(object sender, EventArgs e)
        {
            OpenFileDialog dlgOD = new OpenFileDialog();
            dlgOD.Title = StringResourceLoader.GetString(559);
            dlgOD.ShowReadOnly = false;
            dlgOD.Filter = StringResourceLoader.GetString(512);
            dlgOD.InitialDirectory = inventorApp.DesignProjectManager.ActiveDesignProject.TemplatesPath;
            if ((dlgOD.ShowDialog() == DialogResult.OK))
            {
                this.textBox698.Text = dlgOD.FileName;
            }
        }

        private void BrowseImportFile(object sender, EventArgs e)
        {
            OpenFileDialog dlgOD = new OpenFileDialog();
            dlgOD.Title = StringResourceLoader.GetString(1011);
            dlgOD.ShowReadOnly = false;
            dlgOD.Filter = StringResourceLoader.GetString(966);
            dlgOD.InitialDirectory = inventorApp.DesignProjectManager.ActiveDesignProject.WorkspacePath;
            if ((dlgOD.ShowDialog() == DialogResult.OK))
            {
                this.textBox490.Text = dlgOD.FileName;
                // The import runs only after OK, so cancelling leaves textBox490 and the combo
                // boxes unchanged.
                this.ImportSettingsFile(dlgOD.FileName);
            }
        }

        private void ImportSettingsFile(string fileName)
        {
            string keySuffix = StringResourceLoader.GetString(938);
            // The current setting is saved and replaced for the duration of the open, then written
            // back at the end, also when the file can't be opened as a drawing.
            string savedValue = cITKonfig.LeseZeile(StringResourceLoader.GetString(948), KONFIGNAME + keySuffix + StringResourceLoader.GetString(910));
            cITKonfig.SchreibeZeile(StringResourceLoader.GetString(948), KONFIGNAME + keySuffix + StringResourceLoader.GetString(910), StringResourceLoader.GetString(869));
            try
            {
                // Unlike the tab's Enter handler, this open does not close the document afterward.
                DrawingDocument drawingDoc = (DrawingDocument)inventorApp.Documents.Open(fileName, false);
                comboBox487.Items.Clear();
                foreach (TitleBlockDefinition tbd in drawingDoc.TitleBlockDefinitions)
                {
                    comboBox487.Items.Add(tbd.Name);
                }
                // The open document is kept in the Tag, so other code can reach it after this
                // method returns.
                comboBox487.Tag = drawingDoc;

                comboBox510.Items.Clear();
                comboBox509.Items.Clear();
                comboBox508.Items.Clear();
                comboBox507.Items.Clear();
                comboBox506.Items.Clear();
                foreach (BorderDefinition rbd in drawingDoc.BorderDefinitions)
                {
                    comboBox510.Items.Add(rbd.Name);
                    comboBox509.Items.Add(rbd.Name);
                    comboBox508.Items.Add(rbd.Name);
                    comboBox507.Items.Add(rbd.Name);
                    comboBox506.Items.Add(rbd.Name);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, StringResourceLoader.GetString(304) + ex.Message, StringResourceLoader.GetString(354), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                cITKonfig.SchreibeZeile(StringResourceLoader.GetString(948), KONFIGNAME + keySuffix + StringResourceLoader.GetString(910), savedValue);
            }
        }

        private void ClearTemplatePath(object sender, EventArgs e)
        {
            this.textBox497.Text = "";
        }

        /// <summary>
        /// Builds one string from the title block sketch, taking lines first, then text boxes, then
        /// images, each in collection order, and returns its SHA-1 hex digest. The same geometry in
        /// a different order gives a different hash. Numbers are written with ToString, so the
        /// string follows the current culture's number format.
        /// </summary>
        public static string SHA1(TitleBlockDefinition titleBlockDef)
        {
            string txt, x, y, z;
            double gm;
            LineTypeEnum typ;
            bool verst;

            DrawingSketch Sketch = titleBlockDef.Sketch;
            string RSString = "";

            foreach (SketchLine SkL in Sketch.SketchLines)
            {
                // An entity whose properties throw is skipped silently and adds nothing to the
                // string.
                try
                {
                    // Lines of length 0.00001 or less are left out, so zero-length lines don't
                    // change the hash.
                    if (SkL.Length > 0.00001d)
                    {
                        txt = FormatPoints(SkL.RangeBox) + StringResourceLoader.GetString(879);
                        gm = SkL.LineWeight;
                        y = gm.ToString() + StringResourceLoader.GetString(879);
                        typ = SkL.LineType;
                        x = typ.ToString() + StringResourceLoader.GetString(879);
                        verst = SkL.Construction;
                        z = verst.ToString();
                        // Each line adds its range box, weight, line type and construction flag
                        // joined by resource 879, closed by resource 876.
                        RSString = RSString + txt + y + x + z + StringResourceLoader.GetString(876);
                    }

                }
                catch
                {
                }
            }
            foreach (Inventor.TextBox TB in Sketch.TextBoxes)
            {
                try
                {
                    // Each text box adds its range box and formatted text, each followed by
                    // resource 876.
                    txt = FormatPoints(TB.RangeBox) + StringResourceLoader.GetString(876);
                    x = TB.FormattedText + StringResourceLoader.GetString(876);
                    RSString = RSString + txt + x;
                }
                catch
                {
                }
            }

            foreach (SketchImage SI in Sketch.SketchImages)
            {
                try
                {
                    Point2d p2d = SI.Position;
                    // Each image adds its position X and Y and its file name.
                    txt = p2d.X.ToString() + StringResourceLoader.GetString(879) + p2d.Y.ToString() + StringResourceLoader.GetString(876);
                    y = SI.FileName + StringResourceLoader.GetString(876);
                    RSString = RSString + txt + y;
                }
                catch
                {
                }
            }
            return ComputeSha1Hash(RSString);
        }

        /// <summary>
        /// Writes min X, min Y, max X and max Y joined by resource 881, with no separator after the
        /// last value.
        /// </summary>
        private static string FormatPoints(Box2d B)
        {
            string txt = "";
            Point2d N = B.MinPoint;
            txt = txt + N.X.ToString() + StringResourceLoader.GetString(881) + N.Y.ToString() + StringResourceLoader.GetString(881);
            N = B.MaxPoint;
            txt = txt + N.X.ToString() + StringResourceLoader.GetString(881) + N.Y.ToString();
            return txt;
        }

        private static string ComputeSha1Hash(string S)
        {
            var sha = new System.Security.Cryptography.SHA1CryptoServiceProvider();
            string result = null;

            // The string is hashed as UTF-8 bytes; SHA-1 always gives 20 bytes.
            Byte[] btHash = sha.ComputeHash(System.Text.Encoding.UTF8.GetBytes(S));
            for (int i = 0; i < btHash.Length; i++)
            {
                // Convert.ToString with base 16 gives lowercase hex without leading zeros. For
                // example, byte 10 becomes "a" and byte 171 becomes "ab".
                string hex = Convert.ToString(btHash[i], 16);
                if (hex.Length == 1)
                {
                    // One-digit results such as "a" get resource 886 put in front of them.
                    hex = StringResourceLoader.GetString(886) + hex;
                }
                // result starts as null, and concatenating null adds nothing, so the first byte's
                // hex starts the string.
                result = result + hex;
            }
            return result;
        }
    }
}

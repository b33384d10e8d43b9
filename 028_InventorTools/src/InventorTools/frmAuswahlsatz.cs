/*
 * Shows a small dialog over Inventor that selects components, and optionally assembly constraints,
 * in the active assembly. The selection follows a filter type chosen in a combo box and an
 * optional name filter. The constructor ties the dialog to Inventor's main window and disables the
 * launching button, which FormClosed re-enables. btnOML_Click walks the top-level occurrences,
 * descends through subAssembly when recursion is checked, and hands each occurrence to SelectPart,
 * which dispatches to SelectByName or a property test and ends in AddToSelection. One counter
 * passed by ref collects the hits for lblCounter, and the recursion checkbox is loaded in Shown
 * and saved in FormClosing.
 */
using System;
using System.Windows.Forms;
using Inventor;


namespace InventorTools
{
    /// Erstellt aus den ausgewählten Teilen einen Auswahlsatz
    public partial class frmAuswahlsatz : System.Windows.Forms.Form
    {
#pragma warning disable IDE1006 // Namensstile
        /// <summary>
        /// Inventor session whose ActiveDocument every handler reads and selects in; set only by
        /// the three-argument constructor.
        /// </summary>
        private Inventor.Application _oApp;
#pragma warning restore IDE1006 // Namensstile
#pragma warning disable IDE1006 // Namensstile
        /// <summary>
        /// Command button that launched the dialog; it stays disabled while the dialog is open so a
        /// second instance cannot be started.
        /// </summary>
        private ButtonDefinition _parentCommand;
#pragma warning restore IDE1006 // Namensstile

        /// <summary>
        /// Leaves _oApp and _parentCommand unset, so the selection handlers and FormClosed need the
        /// three-argument constructor to work.
        /// </summary>
        public frmAuswahlsatz()
        {
            InitializeComponent();
        }

        /// Konstruktor der Klasse und aufruf der initialisierprozedur dieser Klasse
        public frmAuswahlsatz(Inventor.Application oApp, string sCaption, ButtonDefinition oButton)
        {
            // Stored before InitializeComponent so the application reference exists before any
            // later step of the constructor uses it.
            this._oApp = oApp;
#pragma warning disable IDE1006 // Namensstile
            this.InitializeComponent();
#pragma warning restore IDE1006 // Namensstile
            this.Text = sCaption;
            this._parentCommand = oButton;
            // Re-enabled in frmAuswahlsatz_FormClosed, so every path that closes the form restores
            // the button.
            this._parentCommand.Enabled = false;
            // Reading this.Handle creates the window handle; GWL_HWNDPARENT then makes Inventor's
            // main frame the owner, so the dialog stays above Inventor without being modal.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, _oApp.MainFrameHWND);
            // Places the dialog at the active view's corner; when there is no active view the
            // property access throws and the application window's position is used instead.
            try
            {
                this.Left = oApp.ActiveView.Left;
            }
            catch
            {
                this.Left = oApp.Left;
            }
            try
            {
                this.Top = oApp.ActiveView.Top;
            }
            catch
            {
                this.Top = oApp.Top;
            }
        }

        private void frmAuswahlsatz_Shown(object sender, System.EventArgs e)
        {
            // An empty result hides the version label; otherwise the label text is built around
            // the returned value.
            string infoBarShow = global::InventorTools.Logik.InfoText.Lesen(global::InventorTools.Properties.Resources.sm1, global::InventorTools.Properties.Resources.sm2);

            if (infoBarShow == "")
            {
                this.Label2.Visible = false;
            }
            else
            {
                this.Label2.Text = EmbeddedStringTable.Lookup(20136) + infoBarShow + global::InventorTools.Properties.Resources.sm3;
            }

            // Fourteen filter types are added in a fixed order, and SelectPart compares the
            // selected text against these strings, so the entries and the comparisons must stay in
            // step.
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(18128));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(23645));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(18071));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(18062));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(20624));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(20616));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(23792));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(20606));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(23604));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(18116));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(23612));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(23775));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(23598));
            this.cmbFilterType.Items.Add(EmbeddedStringTable.Lookup(20647));
            // Preselects the first entry so a filter type is set before the first click on OK.
            this.cmbFilterType.Text = EmbeddedStringTable.Lookup(18128);

            // Restores the recursion choice that frmAuswahlsatz_FormClosing saved last time.
            this.chkRekursiv.Checked = InventorTools.Properties.Settings.Default.AuswahlssatzRekursiv;
        }

        /// Selektiert alle Teile passend zum gewählten Filter
        private void btnOML_Click(object sender, System.EventArgs e)
        {
            // Passed by ref through SelectPart, subAssembly and AddToSelection, so it ends up as
            // the total over all nesting levels plus any matched constraints.
            int Selected = 0;
            AssemblyDocument oAsmDoc = _oApp.ActiveDocument as AssemblyDocument;
            // When the active document is not an assembly, the method returns without changing
            // lblCounter.
            if (oAsmDoc == null) { return; }
            AssemblyComponentDefinition oCompDef = oAsmDoc.ComponentDefinition;

            foreach (ComponentOccurrence currentOccurrence in oCompDef.Occurrences)
            {
                SelectPart(currentOccurrence, ref Selected);

                // Only assembly-type occurrences are descended into, and only when recursion is
                // checked; parts are handled by SelectPart alone.
                if (chkRekursiv.Checked && currentOccurrence.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                {
                    subAssembly(currentOccurrence, ref Selected);
                }

            }
            // Runs after the occurrence pass rather than instead of it, so matching constraints
            // are added on top of any occurrences already selected and counted.
            if (cmbFilterType.Text.StartsWith(EmbeddedStringTable.Lookup(20573)))
            {
                // Upper-casing both sides makes the prefix match case-insensitive; an empty filter
                // matches every constraint name.
                string suchfiltertext = txtFilter.Text.ToUpper();

                foreach ( AssemblyConstraint ifig in  
                    ((AssemblyDocument)_oApp.ActiveDocument).ComponentDefinition.Constraints)
                {

                    if (ifig.Name.ToUpper().StartsWith(suchfiltertext))
                    {
                        _oApp.ActiveDocument.SelectSet.Select(ifig);
                        BrowserPane browser = null;
                        // Looks for the model browser pane by either of its two possible resource
                        // names and takes the first match.
                        foreach (BrowserPane elm in _oApp.ActiveDocument.BrowserPanes)
                        {
                            if (elm.Name != InventorTools.Properties.Resources.ModelBrowser && 
                                elm.Name != global::InventorTools.Properties.Resources.Modelansicht)
                            {
                                continue;
                            }
                            browser = elm;
                            break;
                        }
                        // Expands the browser nodes of both constrained occurrences; any failure,
                        // including no matching pane having been found, is ignored so the
                        // constraint still counts.
                        try
                        {
                            browser.GetBrowserNodeFromObject(ifig.OccurrenceOne).Expanded = true;
                            browser.GetBrowserNodeFromObject(ifig.OccurrenceTwo).Expanded = true;
                        }
                        catch
                        {
                        }
                        Selected++;
                    }
                }

            }
            lblCounter.Text = Selected + InventorTools.Properties.Resources.PartsSelected;
        }

        // löscht alle selektionen
        private void btnReset_Click(object sender, System.EventArgs e)
        {
            _oApp.ActiveDocument.SelectSet.Clear();

            // Empties the count instead of showing zero, and re-enables the name box whatever
            // filter type is selected.
            lblCounter.Text = "";
            txtFilter.Enabled = true;

            // Browser collapsing is optional; without the checkbox only the selection is cleared.
            if (chkBrowserEinklappen.Checked == false)
            {
                return;
            }

            BrowserPane browser = null;
            foreach (BrowserPane elm in _oApp.ActiveDocument.BrowserPanes)
            {
                if (elm.Name != global::InventorTools.Properties.Resources.ModelBrowser && elm.Name != InventorTools.Properties.Resources.Modelansicht)
                {
                    continue;
                }
                browser = elm;
                break;
            }
            var mainNodes =  browser.TopNode.BrowserNodes;

            // Collapses only the first level under the top node; deeper nodes keep their state but
            // are hidden under their collapsed parent.
            foreach (BrowserNode browserNode in mainNodes)
            {
                try
                {
                    if (browserNode.Expanded)
                    {
                        browserNode.Expanded = false;
                    }
                }
                catch
                {
                }
            }
        }


        /// Aktiviert oder deaktiviert das Namensfeld zum suchen
        private void cmbFilterType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // The name box is enabled only for filter types whose text contains the ExtendedParts
            // resource string.
            if (cmbFilterType.Text.Contains(global::InventorTools.Properties.Resources.ExtendedParts))
            {
                txtFilter.Enabled = true;
            }
            else
            {
                txtFilter.Enabled = false;
            }
        }

        /// markiert recursivaliter alle Teile in einer eingehängten iam
        private void subAssembly(ComponentOccurrence Occurr, ref int Selected)
        {
            // Excluded subassemblies are skipped whole, so none of their children are tested or
            // counted.
            if (!Occurr.Excluded)
            {
                foreach (ComponentOccurrence currentOccurrence in Occurr.SubOccurrences)
                {
                    SelectPart(currentOccurrence, ref Selected);


                    // The checkbox test is repeated here, so each nesting level obeys the same
                    // setting as the top-level loop.
                    if (chkRekursiv.Checked && currentOccurrence.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
                    {
                        subAssembly(currentOccurrence, ref Selected);
                    }

                }
            }
        }

        /// Selektiert die angegebenen Teile im Modelbrowser
        private void SelectPart(ComponentOccurrence Occurr, ref int Selected)
        {
            // Suppressed occurrences are never selected under any filter type.
            if (Occurr.Suppressed)
            {
                return;
            }

            // Both control values are read again for each occurrence, so they must not change
            // while a run is in progress.
            string stypeselected = txtFilter.Text;
            string SelektionsKategorienTyp = cmbFilterType.Text;

            // The branches come in pairs that select on a property and on its negation; a filter
            // text that matches no branch selects nothing.
            if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(21293))
            {
                SelectByName(Occurr, stypeselected, ref Selected);
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26815))
            {
                if (Occurr.Visible)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26806))
            {
                if (!Occurr.Visible)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26776))
            {
                if (Occurr.Grounded)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26768))
            {
                if (!Occurr.Grounded)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26758))
            {
                if (Occurr.Adaptive)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26745))
            {
                if (!Occurr.Adaptive)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26734))
            {
                if (Occurr.Enabled)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26683))
            {
                if (!Occurr.Enabled)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26667))
            {
                if (Occurr.Flexible)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26659))
            {
                if (!Occurr.Flexible)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(26641))
            {
                if (Occurr.Excluded)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
            else if (SelektionsKategorienTyp == EmbeddedStringTable.Lookup(27637))
            {
                if (!Occurr.Excluded)
                {
                    AddToSelection(Occurr, ref Selected);
                }
            }
        }

        private void SelectByName(ComponentOccurrence Occurr, string stypeselected, ref int Selected)
        {
            // Three cases: the wildcard only at the start gives a suffix match, the wildcard at
            // both ends gives a substring match, and anything else gives a prefix match. Only the
            // prefix case uses the full occurrence name rather than its base name.
            string wildcard = EmbeddedStringTable.Lookup(27590);

            if (stypeselected.StartsWith(wildcard) && !stypeselected.EndsWith(wildcard))
            {
                string searchOcurenceName = GetOccurrenceBaseName(Occurr);
                // Substring(1) drops the first character; for a filter made of the wildcard
                // followed by Bolt, any base name ending in BOLT after upper-casing matches.
                if (searchOcurenceName.ToUpper().EndsWith(stypeselected.Substring(1).ToUpper()))
                {
                    AddToSelection(Occurr, ref Selected);
                }
                return;
            }

            if (stypeselected.StartsWith(wildcard) && stypeselected.EndsWith(wildcard))
            {
                string searchOcurenceName = GetOccurrenceBaseName(Occurr);
                // Strips the first and last character; for a one-character filter that is both
                // start and end, Length - 2 is -1, Max gives 0, and the empty string is contained
                // in every name, so every occurrence matches.
                int length = Math.Max(0, stypeselected.Length - 2);
                if (searchOcurenceName.ToUpper().Contains(stypeselected.Substring(1, length).ToUpper()))
                {
                    AddToSelection(Occurr, ref Selected);
                }
                return;
            }

            // An empty filter text matches every occurrence, because every string starts with an
            // empty string.
            if (Occurr.Name.ToUpper().StartsWith(stypeselected.ToUpper()))
            {
                AddToSelection(Occurr, ref Selected);
            }
        }

        /// <summary>
        /// When the check passes, the text before the first colon is kept, so an occurrence named
        /// Bolt:3 is compared as Bolt.
        /// </summary>
        private string GetOccurrenceBaseName(ComponentOccurrence Occurr)
        {
            string searchOcurenceName = Occurr.Name;
            if (Occurr.Name.Contains(EmbeddedStringTable.Lookup(27584)))
            {
                searchOcurenceName = Occurr.Name.Substring(0, Occurr.Name.IndexOf(':'));
            }
            return searchOcurenceName;
        }

        /// <summary>
        /// Each call adds one entry to the active document's select set and raises the shared
        /// counter by one.
        /// </summary>
        private void AddToSelection(ComponentOccurrence Occurr, ref int Selected)
        {
            _oApp.ActiveDocument.SelectSet.Select(Occurr);
            Selected++;
            EnsureVisibleInBrowser(Occurr);
        }

        private void EnsureVisibleInBrowser(ComponentOccurrence Occurr)
        {
            // Excluded occurrences are selected and counted, but their browser node is not
            // scrolled into view.
            if (Occurr.Excluded)
            {
                return;
            }

            BrowserPane browser = null;
            foreach (BrowserPane elm in _oApp.ActiveDocument.BrowserPanes)
            {
                if (elm.Name != global::InventorTools.Properties.Resources.ModelBrowser && elm.Name != global::InventorTools.Properties.Resources.Modelansicht)
                {
                    continue;
                }
                browser = elm;
                break;
            }
            // Errors from the browser lookup are ignored so that revealing the node never undoes a
            // selection already made.
            try
            {
                browser.GetBrowserNodeFromObject(Occurr).EnsureVisible();
            }
            catch
            {
            }
        }

        private void linkHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Opens the default mail client through the shell's mailto handling.
            System.Diagnostics.Process.Start("mailto:entwickler@mail.example");
        }

        private void txtFilter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in the name box starts the selection the same way as clicking OK.
            if (e.KeyCode == Keys.Return)
            {
                this.btnOk.PerformClick();
            }
        }

        private void frmAuswahlsatz_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ITHilfe.Anzeigen(this.Name);
            // Cancelling stops the form from entering its standard context-help mode after the
            // custom help has been shown.
            e.Cancel = true;
        }

        private void frmAuswahlsatz_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // Handles F1 with the same help page as the title-bar help button, keyed by the form's
            // Name.
            ITHilfe.Anzeigen(this.Name);
        }

        private void frmAuswahlsatz_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this._parentCommand.Enabled = true;
        }

        private void frmAuswahlsatz_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Written here and read in frmAuswahlsatz_Shown, so the recursion choice carries over
            // to the next session.
            InventorTools.Properties.Settings.Default.AuswahlssatzRekursiv = chkRekursiv.Checked;
            global::InventorTools.Properties.Settings.Default.Save();
        }

#pragma warning disable IDE1006 // Namensstile
        /// <summary>
        /// Win32 call that the constructor uses only with GWL_HWNDPARENT to set the dialog's owner
        /// window.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
#pragma warning restore IDE1006 // Namensstile
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
#pragma warning disable IDE1006 // Namensstile
        public static readonly int GWL_HWNDPARENT = -8;
#pragma warning restore IDE1006 // Namensstile
    }

}

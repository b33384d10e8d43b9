/*
 * Applies state changes to the components of the active Inventor assembly: one setting goes to the
 * selected components and the opposite setting to all the others. Visibility, exclusion, enabled
 * state, opacity override or constraint suppression can be changed this way. A button click calls
 * showForm, which sorts the occurrences into selected and remaining collections with
 * SammleKomponenten, opens an Inventor transaction and starts the background worker.
 * BackgroundBrowserWorker then walks both collections and reports one progress step per item, and
 * RunWorkerCompleted ends the transaction kept in thisTransaction. The constructor disables the
 * ButtonDefinition passed in and FormClosed enables it again; further handlers release grounded
 * components, launch an external viewer, fold the lower panel and snap the transparency slider.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Inventor;

namespace InventorTools
{
    public partial class frmZustandSchalten : Form
    {
        // Members
        private Inventor.Application thisApplication;
        /// <summary>
        /// Started in showForm and ended in backgroundWorker_Browser_RunWorkerCompleted; showForm
        /// returns early while the worker is busy, so this field is not replaced before End is
        /// called on it.
        /// </summary>
        private Inventor.Transaction thisTransaction;

        // all actions that can be applied to the components
        private enum ComponentAction
        {
            /// <summary>
            /// Each value selects a pair of opposite changes in BackgroundBrowserWorker, one for
            /// the remaining components and the inverse for the selected ones; ShowComponents, for
            /// example, makes the remaining components visible and hides the selected ones.
            /// </summary>
            ShowComponents,
            HideComponents,
            ShowGraphics,
            HideGraphics,
            EnableSelection,
            DisableSelection,
            /// <summary>
            /// SetTransparency gives the remaining components the slider opacity and clears the
            /// selected ones to -1; ResetTransparency does the reverse.
            /// </summary>
            SetTransparency,
            ResetTransparency,
            /// <summary>
            /// ActivateConstraints suppresses every constraint of the remaining components and
            /// unsuppresses those of the selected ones; DeactivateConstraints does the reverse.
            /// </summary>
            ActivateConstraints,
            DeactivateConstraints
        }

        #region WindowsStuff

        /// <summary>
        /// With this index SetWindowLong replaces the window's owner, which the constructor sets to
        /// Inventor's main frame so the dialog stays tied to it.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;

        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// The command button that opened the dialog: the constructor disables it and
        /// frmZustandSchalten_FormClosed enables it again.
        /// </summary>
        ButtonDefinition buttonDefinition;

        /// <summary>
        /// Both values are overwritten in frmZustandSchalten_Load: minimalAußenmaß receives the
        /// form height with both panels shown, and maximalAußenmaß the height that leaves only the
        /// upper panel visible.
        /// </summary>
        private int minimalAußenmaß = 342, maximalAußenmaß = 99;
        /// <summary>
        /// Only builds the controls and leaves thisApplication and buttonDefinition unset, even
        /// though Load, showForm and FormClosed read both.
        /// </summary>
        public frmZustandSchalten()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The application reference is stored first because the rest of the constructor and every
        /// handler read it; the steps that follow add tooltips, restore the slider, disable the
        /// command button, set the owner window and place the dialog.
        /// </summary>
        public frmZustandSchalten(Inventor.Application oApp, String sCaption, ButtonDefinition oButton)
        {
            thisApplication = oApp;
            InitializeComponent();

            this.toolTip.SetToolTip(this.buttonKomponentenEin, "Markierte Komponenten ausblenden, übrige einblenden");
            this.toolTip.SetToolTip(this.buttonKomponentenAus, "Nur markierte Komponenten einblenden");
            this.toolTip.SetToolTip(this.buttonGrafikEin, "Übrige Komponenten ausschließen");
            this.toolTip.SetToolTip(this.buttonGrafikAus, "Markierte Komponenten ausschließen");
            this.toolTip.SetToolTip(this.buttonAuswahlEin, "Markierte Komponenten deaktivieren");
            this.toolTip.SetToolTip(this.buttonAuswahlAus, "Nur markierte Komponenten aktivieren");
            this.toolTip.SetToolTip(this.buttonTransparenzEin, "Übrige Komponenten transparent darstellen");
            this.toolTip.SetToolTip(this.buttonTransparenzAus, "Markierte Komponenten transparent darstellen");
            this.toolTip.SetToolTip(this.buttonAbhängigkeitenEin, "Abhängigkeiten der übrigen Komponenten unterdrücken");
            this.toolTip.SetToolTip(this.buttonAbhängigkeitenAus, "Abhängigkeiten der markierten Komponenten unterdrücken");
            // TrackBar accepts only 20 to 80 here; a saved value outside that range makes the
            // Value setter throw ArgumentOutOfRangeException.
            this.trackBarTransparenz.Value = Properties.Settings.Default.ZustandSchaltenTransparenz;
            // dialog setup
            this.Text = sCaption;
            buttonDefinition = oButton;
            // Stays disabled for as long as this dialog exists.
            buttonDefinition.Enabled = false;

            // set Inventor's main window as parent
            SetWindowLong((IntPtr)this.Handle, GWL_HWNDPARENT, (int)thisApplication.MainFrameHWND);

            // position the dialog box at the upper left corner of Inventor's view
            try
            {
                // Any exception while reading the active view falls back to the application
                // window's position; Left and Top are tried separately, so one of them can come
                // from the view and the other from the application.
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

        private void buttonKomponentenEin_Click(object sender, EventArgs e)
        {
            // Hides the selected components and makes the remaining ones visible.
            showForm(ComponentAction.ShowComponents);
        }

        private void buttonKomponentenAus_Click(object sender, EventArgs e)
        {
            // Shows only the selected components and hides the remaining ones.
            showForm(ComponentAction.HideComponents);
        }

        private void buttonGrafikEin_Click(object sender, EventArgs e)
        {
            // Excludes the remaining components and includes the selected ones.
            showForm(ComponentAction.ShowGraphics);
        }

        private void buttonGrafikAus_Click(object sender, EventArgs e)
        {
            // Excludes the selected components and includes the remaining ones.
            showForm(ComponentAction.HideGraphics);
        }

        private void buttonAuswahlEin_Click(object sender, EventArgs e)
        {
            // Disables the selected components and enables the remaining ones.
            showForm(ComponentAction.EnableSelection);
        }

        private void buttonAuswahlAus_Click(object sender, EventArgs e)
        {
            // Enables only the selected components and disables the remaining ones.
            showForm(ComponentAction.DisableSelection);
        }

        private void buttonTransparenzEin_Click(object sender, EventArgs e)
        {
            // The remaining components get the slider opacity, and the selected ones get -1.
            showForm(ComponentAction.SetTransparency);
        }

        private void buttonTransparenzAus_Click(object sender, EventArgs e)
        {
            // The selected components get the slider opacity, and the remaining ones get -1.
            showForm(ComponentAction.ResetTransparency);
        }

        private void buttonAbhängigkeitenEin_Click(object sender, EventArgs e)
        {
            // Suppresses the constraints of the remaining components and unsuppresses those of the
            // selected ones.
            showForm(ComponentAction.ActivateConstraints);
        }

        private void buttonAbhängigkeitenAus_Click(object sender, EventArgs e)
        {
            // Suppresses the constraints of the selected components and unsuppresses those of the
            // remaining ones.
            showForm(ComponentAction.DeactivateConstraints);
        }

        private void linkLabel_Varianten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The path is relative, so it is resolved against the process's current working
            // directory and opened through the shell's file association.
            System.Diagnostics.Process.Start("help\\BOMStructure.htm");
        }

        private void frmZustandSchalten_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            Helper.ShowHelp(this.Name);
            // Cancelling stops WinForms from switching to context-help mode with the question-mark
            // cursor after the help has been shown.
            e.Cancel = true;
        }

        private void frmSolidErzeugen_HelpRequested(object sender, HelpEventArgs e)
        {
            // Pressing F1 opens the same help topic, keyed by the form name, as the title-bar help
            // button.
            Helper.ShowHelp(this.Name);
        }

        private void frmZustandSchalten_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Enables the command button again after the constructor disabled it.
            buttonDefinition.Enabled = true;
        }
        #endregion
        private void labelArcs_Click(object sender, EventArgs e)
        {

        }

        private void frmZustandSchalten_Load(object sender, EventArgs e)
        {
            // A non-empty configured hint is shown in label9; an empty value hides the label
            // instead.
            string hinweis = KonfigHelper.Lesen("ZustandSchalten", "Hinweis");
            if (hinweis != "")
            {
                label9.Text = "Hinweis: " + hinweis + ".";
            }
            else
            {
                label9.Visible = false;
            }
            // The cast requires an assembly as the active document; with any other document type
            // it throws InvalidCastException before the combo box is filled.
            LevelOfDetailRepresentations lod = ((AssemblyDocument)thisApplication.ActiveDocument).ComponentDefinition.RepresentationsManager.LevelOfDetailRepresentations;
            // comboBox
            if (KonfigHelper.Lesen("ZustandSchalten", "Detailgenauigkeit") == "0")
            {
                // A configured value of "0" leaves the combo box empty and disabled; any other
                // value fills it with the level-of-detail names.
                this.comboLod.Enabled = false;
            }
            else
            {
                // Inventor collections are 1-based, so the index runs from 1 to Count; the guard
                // on Count leaves the combo box empty when there are no representations, and
                // checked makes an overflow throw.
                int index = 1;
                if (1 <= lod.Count)
                {
                    do
                    {
                        this.comboLod.Items.Add((object)lod[index].Name);
                        checked { ++index; }
                    }
                    while (index <= lod.Count);
                }
            }
            // Read before any panel is collapsed, so this is the full height with both panels.
            this.minimalAußenmaß = this.Height;
            // Splitter distance plus the part of the form that is not the split container; for
            // example, a Height of 425 with the container's 375 gives 134 + 50 = 184.
            this.maximalAußenmaß = this.splitContainer1.SplitterDistance + (this.Height - this.splitContainer1.Height);

            // Restores the expanded or collapsed state that button_SelectAll_Click saved in the
            // settings.
            if (Properties.Settings.Default.ZustandSchaltenIstAufgeklappt)
            {
                this.splitContainer1.Panel2Collapsed = false;
                this.Height = this.minimalAußenmaß;
            }
            else
            {
                this.splitContainer1.Panel2Collapsed = true;
                this.Height = this.maximalAußenmaß;
            }
        }

        private void showForm(ComponentAction action)
        {
            // Ignores the click while a run is still in progress, so thisTransaction and the
            // progress bar belong to one run only.
            if (this.backgroundWorker_Browser.IsBusy)
                return;

            string transactionName;
            // Picks the name under which Inventor records the transaction, and so the entry shown
            // in its undo list.
            switch (action)
            {
                case ComponentAction.ShowGraphics:
                    transactionName = "Übrige ausschließen";
                    break;
                case ComponentAction.HideGraphics:
                    transactionName = "Markierte ausschließen";
                    break;
                case ComponentAction.ShowComponents:
                    transactionName = "Markierte ausblenden";
                    break;
                case ComponentAction.HideComponents:
                    transactionName = "Markierte isolieren";
                    break;
                case ComponentAction.EnableSelection:
                    transactionName = "Markierte deaktivieren";
                    break;
                case ComponentAction.DisableSelection:
                    transactionName = "Übrige deaktivieren";
                    break;
                case ComponentAction.SetTransparency:
                case ComponentAction.ResetTransparency:
                    transactionName = "Transparenz";
                    break;
                case ComponentAction.ActivateConstraints:
                    transactionName = "Abhängigkeiten übrige";
                    break;
                case ComponentAction.DeactivateConstraints:
                    transactionName = "Abhängigkeiten markierte";
                    break;
                // Unreachable for the ten defined actions; any other value leaves without starting
                // a transaction.
                default:
                    return;
            }

            ObjectCollection markierte, übrige;
            SammleKomponenten(out markierte, out übrige);

            // Opened after the components are collected and before the worker starts, so every
            // change the worker makes falls under this one named transaction.
            thisTransaction = thisApplication.TransactionManager.StartTransaction(thisApplication.ActiveDocument, transactionName);

            object[] arguments = new object[4];
            arguments[0] = action;
            arguments[1] = markierte;
            arguments[2] = übrige;
            // Converts the slider value to an opacity: a value of 80 gives about 0.2 and a value
            // of 20 gives about 0.8.
            arguments[3] = (double)(1d - trackBarTransparenz.Value / 100d);
            buttonAbbrechen.Enabled = true;
            // One step for each collected item; items that the worker skips do not report, so the
            // bar may stop short until RunWorkerCompleted sets it to the maximum.
            progressBar1.Maximum = markierte.Count + übrige.Count;
            progressBar1.Minimum = 0;
            progressBar1.Step = 1;
            progressBar1.Value = 0;
            // Passes state 1 to ModifyProgressBarColor before the run; RunWorkerCompleted passes 2
            // on its cancelled branch.
            ModifyProgressBarColor.SetState(progressBar1, 1);
            this.backgroundWorker_Browser.RunWorkerAsync(arguments);
        }

        private void backgroundWorker_Browser_DoWork(object sender, DoWorkEventArgs e)
        {
            object[] objArray = (object[])e.Argument;
            // Runs on a worker thread and unpacks the arguments in the order showForm packed them;
            // Result is true when the run stopped on a cancel request and false after both
            // collections were processed.
            e.Result = this.BackgroundBrowserWorker((ComponentAction)objArray[0], (ObjectCollection)objArray[1], (ObjectCollection)objArray[2], (double)objArray[3]);
        }

        private void backgroundWorker_Browser_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Runs on the UI thread and advances the bar by Step, which showForm set to 1, once
            // per reported item.
            progressBar1.PerformStep();

            label_AktuellerStatus.Text = this.progressBar1.Value.ToString() + "/" + this.progressBar1.Maximum.ToString();
        }

        private void backgroundWorker_Browser_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool flag = e.Cancelled;
            if (!flag)
                this.progressBar1.Value = this.progressBar1.Maximum;
            else
                ModifyProgressBarColor.SetState(this.progressBar1, 2);
            buttonAbbrechen.Enabled = false;
            // Ends the transaction both after a full run and after a stop, so any changes made
            // before a cancel remain applied under the transaction's name.
            thisTransaction.End();
        }

        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            // Only sets CancellationPending; the worker checks it before each item, so the item in
            // progress is finished first.
            this.backgroundWorker_Browser.CancelAsync();
        }

        #region Helper functions required for Background function
        /// <summary>
        /// Fills markierte with the selected occurrences and übrige with all the others, using
        /// proxies in the context of the active occurrence when one is being edited.
        /// </summary>
        private void SammleKomponenten(out ObjectCollection markierte, out ObjectCollection übrige)
        {
            object proxyObjekt = null;
            // Type.Missing fills the optional COM argument.
            markierte = thisApplication.TransientObjects.CreateObjectCollection(Type.Missing);
            übrige = thisApplication.TransientObjects.CreateObjectCollection(Type.Missing);
            // ActiveOccurrence is not null while a subassembly is being edited in place; in that
            // case proxies are created so that occurrences match selection entries.
            ComponentOccurrence aktiveKomponente = ((AssemblyDocument)thisApplication.ActiveDocument).ComponentDefinition.ActiveOccurrence;
            SelectSet selectSet = thisApplication.ActiveDocument.SelectSet;

            // keep only components in the selection
            for (int i = selectSet.Count; i >= 1; i--)
            {
                // Walks backwards through the 1-based selection because each Remove shifts the
                // later indices; only occurrences and occurrence proxies remain selected.
                object objekt = selectSet[i];
                if (!IstTyp(objekt, ObjectTypeEnum.kComponentOccurrenceObject) && !IstTyp(objekt, ObjectTypeEnum.kComponentOccurrenceProxyObject))
                    selectSet.Remove(objekt);
            }

            // Reads only the top-level occurrences of the document being edited, not nested ones.
            foreach (ComponentOccurrence komponente in ((AssemblyDocument)thisApplication.ActiveEditDocument).ComponentDefinition.Occurrences)
            {
                // Any exception for an occurrence drops it silently from both collections.
                try
                {
                    // Virtual components are skipped and end up in neither collection.
                    if (komponente.Definition.Type == ObjectTypeEnum.kVirtualComponentDefinitionObject)
                        continue;

                    ComponentOccurrenceProxy proxy = null;
                    if (aktiveKomponente != null)
                    {
                        // Turns the occurrence into a proxy in the context of the active
                        // occurrence, so it can be compared with selection entries from that
                        // context.
                        aktiveKomponente.CreateGeometryProxy(komponente, out proxyObjekt);
                        proxy = (ComponentOccurrenceProxy)proxyObjekt;
                    }

                    bool gefunden = false;
                    foreach (ComponentOccurrence markiert in selectSet)
                    {
                        // A match on either the occurrence itself or its proxy marks it; the
                        // selection object or the proxy is added at most once, and the search then
                        // stops.
                        if (object.Equals(komponente, markiert))
                        {
                            markierte.Add(markiert);
                            gefunden = true;
                            break;
                        }
                        if (proxy != null && object.Equals(proxy, markiert))
                        {
                            markierte.Add(proxy);
                            gefunden = true;
                            break;
                        }
                    }

                    // Unmatched occurrences go to übrige, as a proxy when one was created.
                    if (!gefunden)
                    {
                        if (proxy != null)
                            übrige.Add(proxy);
                        else
                            übrige.Add(komponente);
                    }
                }
                catch
                {
                }
            }
        }

        private static bool IstTyp(object objekt, ObjectTypeEnum typ)
        {
            return typ == ObjektTyp(objekt);
        }

        private static ObjectTypeEnum ObjektTyp(object objekt)
        {
            // Reads the COM Type property by late binding, so this works for any Inventor object
            // without a cast to its interface.
            return (ObjectTypeEnum)objekt.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, objekt, null);
        }

        private bool BackgroundBrowserWorker(ComponentAction operation, ObjectCollection markierte, ObjectCollection übrige, double opazität = -1.0)
        {
            // the components that are not selected
            foreach (object objekt in übrige)
            {
                // Checked before each item, so a cancel request ends the run between two items.
                if (this.backgroundWorker_Browser.CancellationPending)
                    return true;

                // Items that are not a ComponentOccurrence are skipped, but they still report
                // progress.
                if (objekt is ComponentOccurrence)
                {
                    ComponentOccurrence komponente = (ComponentOccurrence)objekt;
                    // Suppressed components leave through continue without calling ReportProgress,
                    // so they do not advance the bar.
                    if (komponente.Suppressed)
                        continue;

                    switch (operation)
                    {
                        case ComponentAction.ShowGraphics:
                            komponente.Excluded = true;
                            break;
                        case ComponentAction.HideGraphics:
                            komponente.Excluded = false;
                            break;
                        case ComponentAction.ShowComponents:
                            komponente.Visible = true;
                            break;
                        case ComponentAction.HideComponents:
                            komponente.Visible = false;
                            break;
                        case ComponentAction.EnableSelection:
                            komponente.Enabled = true;
                            break;
                        case ComponentAction.DisableSelection:
                            komponente.Enabled = false;
                            break;
                        case ComponentAction.SetTransparency:
                            komponente.OverrideOpacity = opazität;
                            break;
                        case ComponentAction.ResetTransparency:
                            komponente.OverrideOpacity = -1d;
                            break;
                        case ComponentAction.ActivateConstraints:
                            // For every constraint of the component, this action sets Suppressed
                            // to true.
                            foreach (AssemblyConstraint constraint in komponente.Constraints)
                                constraint.Suppressed = true;
                            break;
                        case ComponentAction.DeactivateConstraints:
                            foreach (AssemblyConstraint constraint in komponente.Constraints)
                                constraint.Suppressed = false;
                            break;
                    }
                }
                // The percentage argument is not used; the ProgressChanged handler counts one step
                // for each call.
                this.backgroundWorker_Browser.ReportProgress(0);
            }

            // the selected components
            foreach (object objekt in markierte)
            {
                if (this.backgroundWorker_Browser.CancellationPending)
                    return true;

                if (objekt is ComponentOccurrence)
                {
                    ComponentOccurrence komponente = (ComponentOccurrence)objekt;
                    if (komponente.Suppressed)
                        continue;

                    // Applies the inverse of the first loop's branch, so for each action the
                    // remaining and the selected components end up in opposite states.
                    switch (operation)
                    {
                        case ComponentAction.ShowGraphics:
                            komponente.Excluded = false;
                            break;
                        case ComponentAction.HideGraphics:
                            komponente.Excluded = true;
                            break;
                        case ComponentAction.ShowComponents:
                            komponente.Visible = false;
                            break;
                        case ComponentAction.HideComponents:
                            komponente.Visible = true;
                            break;
                        case ComponentAction.EnableSelection:
                            komponente.Enabled = false;
                            break;
                        case ComponentAction.DisableSelection:
                            komponente.Enabled = true;
                            break;
                        case ComponentAction.SetTransparency:
                            // Under SetTransparency the selected components get -1, the same value
                            // ResetTransparency gives the remaining ones.
                            komponente.OverrideOpacity = -1d;
                            break;
                        case ComponentAction.ResetTransparency:
                            komponente.OverrideOpacity = opazität;
                            break;
                        case ComponentAction.ActivateConstraints:
                            foreach (AssemblyConstraint constraint in komponente.Constraints)
                                constraint.Suppressed = false;
                            break;
                        case ComponentAction.DeactivateConstraints:
                            foreach (AssemblyConstraint constraint in komponente.Constraints)
                                constraint.Suppressed = true;
                            break;
                    }
                }
                this.backgroundWorker_Browser.ReportProgress(0);
            }
            // False means both collections were processed without a cancel.
            return false;
        }
        #endregion

        #region MouseClicks
        /// <summary>
        /// Runs synchronously on the UI thread inside one transaction: it clears or creates the
        /// attribute set GeloesteFixierungen on the assembly definition, then ungrounds each
        /// unsuppressed grounded component that has constraints and records its name there.
        /// </summary>
        private void buttonAlleUnterdrücken_Click(object sender, EventArgs e)
        {
            AssemblyComponentDefinition definition = ((AssemblyDocument)thisApplication.ActiveDocument).ComponentDefinition;
            Transaction transaction = thisApplication.TransactionManager.StartTransaction(thisApplication.ActiveDocument, "Fixierungen lösen");
            AttributeSets attributeSets = definition.AttributeSets;
            Inventor.AttributeSet attributeSet = null;
            if (attributeSets.NameIsUsed["GeloesteFixierungen"])
            {
                attributeSet = attributeSets["GeloesteFixierungen"];
                // Deletes backwards because the attribute indices are 1-based and shift after each
                // Delete; afterwards the set holds only this run's entries.
                for (int i = attributeSet.Count; i >= 1; i--)
                    attributeSet[i].Delete();
            }
            else
            {
                attributeSet = attributeSets.Add("GeloesteFixierungen", false);
            }

            // Numbers the attribute names: the first released component is stored as Fixierung1,
            // the next as Fixierung2, and so on.
            int nummer = 1;
            progressBar1.Maximum = definition.Occurrences.Count;
            progressBar1.Minimum = 0;
            progressBar1.Step = progressBar1.Maximum / 10;
            progressBar1.Value = 0;
            foreach (ComponentOccurrence komponente in definition.Occurrences)
            {
                try
                {
                    // Suppressed components, and those whose access throws, are neither released
                    // nor counted on the bar.
                    if (komponente.Suppressed)
                        continue;

                    // remember grounded components with constraints and release them
                    if (komponente.Constraints.Count > 0 && komponente.Grounded)
                    {
                        // Only components that are grounded and have at least one constraint are
                        // recorded and released; grounded components without constraints stay
                        // grounded.
                        attributeSet.Add("Fixierung" + nummer.ToString(), ValueTypeEnum.kStringType, komponente.Name);
                        nummer++;
                        komponente.Grounded = false;
                    }
                    progressBar1.Value = progressBar1.Value + 1;
                    label_AktuellerStatus.Text = progressBar1.Value.ToString() + "/" + progressBar1.Maximum.ToString();
                }
                catch
                {
                }
            }
            // Ends the transaction, then fills the bar, because skipped components did not advance
            // it.
            transaction.End();
            progressBar1.Value = progressBar1.Maximum;
        }

        private void buttonZeigeUnterdrückte_Click(object sender, EventArgs e)
        {
            // A configured value of "0" starts LodViewer.exe without arguments; any other value
            // starts LodViewerMitDarstellung.exe with the combo text as one quoted argument.
            string modus = KonfigHelper.Lesen("ZustandSchalten", "Viewer");
            // Concatenated directly with the exe name, so the path has to end with a directory
            // separator.
            string pfad = StandardAddInServer.binfilesPath;
            Process prozess;
            if (modus == "0")
                prozess = Process.Start(pfad + "LodViewer.exe");
            else
                prozess = Process.Start(pfad + "LodViewerMitDarstellung.exe", "\"" + comboLod.Text.Replace("\"", "\\\"") + "\"");
            // Dispose only releases the handle to the started process; the viewer keeps running.
            prozess.Dispose();
        }
        #endregion

        private void button_SelectAll_Click(object sender, EventArgs e)
        {
            // Switches between the full height and the upper panel only, and saves the new state
            // at once so that frmZustandSchalten_Load restores it when the dialog next opens.
            if (this.splitContainer1.Panel2Collapsed)
            {
                this.splitContainer1.Panel2Collapsed = false;
                this.Height = this.minimalAußenmaß;
                button_Select.Image = Properties.Resources.doubleArrowLeft;
                Properties.Settings.Default.ZustandSchaltenIstAufgeklappt = true;
            }
            else
            {
                this.splitContainer1.Panel2Collapsed = true;
                this.Height = this.maximalAußenmaß;
                button_Select.Image = Properties.Resources.doubleArrow;
                Properties.Settings.Default.ZustandSchaltenIstAufgeklappt = false;
            }
            Properties.Settings.Default.Save();
        }

        private void trackBarTransparenzSlider_Scroll(object sender, EventArgs e)
        {
            int trackBarWert = trackBarTransparenz.Value;
            // Adding 5 and truncating rounds to the nearest ten: 47 gives 5 and 63 gives 6.
            int stufe = (int)((trackBarWert + 5d) / 10d);

            // Values within 2 of a multiple of ten pick the image with that key, from 20.png to
            // 80.png; for example, 58 gives 60.png and 52 gives 50.png.
            if (trackBarWert % 10 <= 2 || trackBarWert % 10 >= 8)
            {
                int gerundet = stufe * 10;
                string bildName = gerundet.ToString() + ".png";
                this.pictureBox.Image = this.imageList.Images[bildName];
            }
            else
            {
                // Values with a last digit from 3 to 7 are moved to the nearest ten instead; for
                // example, 47 becomes 50.
                trackBarTransparenz.Value = stufe * 10;
            }
        }
    }
}

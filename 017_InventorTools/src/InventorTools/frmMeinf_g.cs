/*
 * Lets the user pick an edge in the active Inventor assembly, highlights the occurrence that edge
 * belongs to and, in assembly mode, inserts an occurrence and highlights the constraint chain
 * returned with it. The constructor ties the form to the Inventor main window and places it, and
 * LoadFolders fills the folder combo from the model browser and the saved settings.
 * HandleInsertClick drives the flow: it undoes any earlier pick and inserted occurrence, runs an
 * interactive selection, stores SelectedOccurrence and CurrentOccurrence, and may call
 * HandleConstraintInsert at once. HandleComponentRadioChanged and HandleConstraintInsert redraw
 * the highlight overlay from these shared fields, so they depend on a selection having been made
 * first. Overlay and insert changes are grouped into Inventor transactions only while the
 * SkipTransactions or ShouldRecord flags are true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Inventor;
using ITLib;
using ITMultiInsert.Properties;

namespace InventorTools
{
    public partial class frmMeinfüg : System.Windows.Forms.Form
    {
        /// <summary>
        /// When true, overlay clearing and selection processing are each wrapped in their own
        /// Inventor transaction; when false they run without one.
        /// </summary>
        private bool SkipTransactions;
        // Globale Variablen die in verschiedenen Funktionen beatbeitet werden
        private ButtonDefinition CommandButton;
        private Inventor.Application inventorApp;
        private AssemblyComponentDefinition assemblyDefinition;
        private ComponentOccurrence TargetOccurrence;
        private ComponentOccurrence CurrentOccurrence;
        private ComponentOccurrence SelectedOccurrence;
        private AssemblyGraphicsOverlay OccurrenceSet;
        private EdgeProxy selectedEdge;
        private AssemblyGraphicsOverlay EdgeSet;
        /// <summary>
        /// Set to a new GUID each time an edge selection is accepted and highlighted, so each
        /// accepted pick gets its own id.
        /// </summary>
        private string RunId;
        /// <summary>
        /// Emptied whenever a previous pick is reset in HandleInsertClick.
        /// </summary>
        private List<EdgeProxy> selectedEdges;
        private AssemblyGraphicsOverlay ComponentSet;
        private ObjectsEnumerator ObjectEnumerator;
        private List<ConstraintCache> ConstraintCaches;
        /// <summary>
        /// Occurrence created by HandleConstraintInsert in assembly mode; HandleInsertClick deletes
        /// it before the next selection so that repeated picks do not leave extra occurrences
        /// behind.
        /// </summary>
        private ComponentOccurrence InsertedOccurrence;
        private Bohrungsfavoriten.cSelect selector;
        private bool SelectionActive;
        private InsertConstraint insertConstraint;
        private IContainer Components;
        private System.Windows.Forms.LinkLabel HelpLink;
        private System.Windows.Forms.CheckBox ShowOptionsCheck;
        private System.Windows.Forms.RadioButton FirstRadio;
        private System.Windows.Forms.Label FirstLabel;
        private System.Windows.Forms.RadioButton SecondRadio;
        private System.Windows.Forms.Label SecondLabel;
        private System.Windows.Forms.Label ThirdLabel;
        private System.Windows.Forms.Label FourthLabel;
        private System.Windows.Forms.NumericUpDown OffsetNumeric;
        private System.Windows.Forms.RadioButton ThirdRadio;
        private System.Windows.Forms.Label FifthLabel;
        private System.Windows.Forms.Label SixthLabel;
        private System.Windows.Forms.NumericUpDown SpacingNumeric;
        private System.Windows.Forms.Button FirstButton;
        private System.Windows.Forms.Button SecondButton;
        private System.Windows.Forms.RadioButton ActiveCheck;
        private System.Windows.Forms.Button ThirdButton;
        private System.Windows.Forms.Label SeventhLabel;
        private System.Windows.Forms.Button FourthButton;
        private System.Windows.Forms.CheckBox EighthCheck;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.CheckBox OffsetCheck;
        private System.Windows.Forms.GroupBox OptionsGroup;
        private System.Windows.Forms.CheckBox FolderCheck;
        private System.Windows.Forms.TextBox NameTextBox;
        private System.Windows.Forms.CheckBox NinthCheck;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label InfoLabel;
        private System.Windows.Forms.Label TitleLabel;
        private System.Windows.Forms.RadioButton assemblyRadio;
        private System.Windows.Forms.RadioButton ComponentRadio;
        private System.Windows.Forms.CheckBox ReportCheck;
        private System.Windows.Forms.GroupBox optionsGroup;
        private System.Windows.Forms.TabControl OptionsTabs;
        private System.Windows.Forms.TabPage FirstTab;
        private System.Windows.Forms.TabPage SecondTab;
        private System.Windows.Forms.PictureBox FirstPicture;
        private System.Windows.Forms.TabPage ThirdTab;
        private System.Windows.Forms.PictureBox SecondPicture;
        private System.Windows.Forms.NumericUpDown CountNumeric;
        private System.Windows.Forms.Label EighthLabel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label TenthLabel;
        private System.Windows.Forms.Button FifthButton;
        private System.Windows.Forms.Button SixthButton;
        private System.Windows.Forms.Button SeventhButton;
        private System.Windows.Forms.ComboBox folderComboBox;
        private System.Windows.Forms.CheckBox TenthCheck;
        private System.Windows.Forms.PictureBox ThirdPicture;
        private System.Windows.Forms.Label ElevenLabel;
        private System.Windows.Forms.PictureBox FourthPicture;
        private System.Windows.Forms.PictureBox FifthPicture;
        private System.Windows.Forms.RadioButton FourthRadio;
        private System.Windows.Forms.CheckBox EleventhCheck;
        private System.Windows.Forms.Label TwelveLabel;
        private System.Windows.Forms.Label ThirteenLabel;
        private System.Windows.Forms.NumericUpDown LimitNumeric;
        private System.Windows.Forms.Label FourteenLabel;
        private System.Windows.Forms.CheckBox FifteenCheck;
        private System.Windows.Forms.Button runButton;
        private System.Windows.Forms.PictureBox SixthPicture;

        /// <summary>
        /// Used with GWL_HWNDPARENT to make the Inventor main frame the owner window of this form.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Brings the Inventor main window to the front so the user can pick directly in the model.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern int SetForegroundWindow(IntPtr hwnd);

        /// <summary>
        /// Starts as true, so the insert in HandleConstraintInsert is recorded as one transaction
        /// unless this flag is cleared.
        /// </summary>
        private bool ShouldRecord = true;
        private List<ComponentOccurrence> OccurrenceList = new List<ComponentOccurrence>();
        /// <summary>
        /// Each entry pairs a label with the time it was added; the gap between two entries gives
        /// the elapsed time between two points in the code.
        /// </summary>
        public List<StopUhr> perfomanceTest = new List<StopUhr>();
        public void perfomanceTestAdd(string text)
        {
            // Records the current wall-clock time under the given text and appends it, so entries
            // keep their call order.
            StopUhr entry = new StopUhr();
            entry.Text = text;
            entry.Stopzeit = DateTime.Now;
            perfomanceTest.Add(entry);
        }
        /// <summary>
        /// Builds only the controls; inventorApp and CommandButton stay null, so the handlers that
        /// talk to Inventor need the other constructor.
        /// </summary>
        public frmMeinfüg()
        {

            // Initialisieren der designtools

            InitializeComponent();
        }
        public frmMeinfüg(Inventor.Application oApp, string sCaption, ButtonDefinition oButton)
        {
            // Initialisieren der designtools

            inventorApp = oApp;
            // Controls must exist before Text and Width are used below, since Width feeds the Left
            // calculation.
            InitializeComponent();
            this.Text = sCaption;
            CommandButton = oButton;
            // Disables the command button that was passed in.
            CommandButton.Enabled = false;
            // alle Forms sollen im aktuellen Monitor erscheinen
            SetWindowLong(this.Handle, GWL_HWNDPARENT, oApp.MainFrameHWND);
            // set the top property of the form's location  so that the form will be placed within the inventor window area or just below
            try
            {
                // Places the top edge 6 pixels below the top of the Inventor main window; if
                // reading the window rectangle throws, the catch uses the frame height instead.
                Top = oApp.MainFrameWindowRectangle.Top + 6;
            }
            // if it fails, just set the top position
            catch
            {
                Top = oApp.MainFrameHeight + 6;
            }
            // set the left property of the form's location so that the task bar will fit between together under the inventor window

            try
            {
                // Integer arithmetic: with Right = 1920 and Width = 400 this gives 1920 - 2000/8 =
                // 1670, so five eighths of the form sit left of the frame's right edge.
                Left = oApp.MainFrameWindowRectangle.Right - Width * 5 / 8;
                // Clamps to 12 so the form never starts left of that margin, e.g. a narrow frame
                // giving -50 becomes 12.
                if (Left < 12)
                {
                    Left = 12;
                }
            }
            catch
            {
                Left = oApp.MainFrameWidth + 12;
            }
        }
        //------------------------------------------------------------------------
        //Laden von Gespeicherten Normteilordnern

        private void LoadFolders()
        {
            // Cleared first so repeated loads do not duplicate entries.
            folderComboBox.Items.Clear();
            BrowserPane modelPane = null;
            // Looks for the model browser pane by comparing its internal name with two looked-up
            // names and takes the first match.
            foreach (BrowserPane pane in inventorApp.ActiveDocument.BrowserPanes)
            {
                if (pane.InternalName == StringResolver.Lookup(32649) || pane.InternalName == StringResolver.Lookup(32740))
                {
                    modelPane = pane;
                    break;
                }
            }
            // Without a matching pane the combo stays empty and the saved settings, including the
            // check box state, are not applied.
            if (modelPane == null)
            {
                return;
            }
            // Ordner aus dem Browser in die Combo eintragen
            foreach (BrowserFolder folder in modelPane.TopNode.BrowserFolders)
            {
                // Top-level browser folders come first; the saved paths below are only appended
                // when not already listed.
                folderComboBox.Items.Add(folder.Name);
            }
            AddFolderIfMissing(ITMultiInsert.Properties.Settings.Default.Normteilordner0);
            AddFolderIfMissing(ITMultiInsert.Properties.Settings.Default.Normteilordner1);
            AddFolderIfMissing(ITMultiInsert.Properties.Settings.Default.Normteilordner2);
            AddFolderIfMissing(ITMultiInsert.Properties.Settings.Default.Normteilordner3);
            AddFolderIfMissing(ITMultiInsert.Properties.Settings.Default.Normteilordner4);
            AddFolderIfMissing(ITMultiInsert.Properties.Settings.Default.Normteilordner5);
            // The check box mirrors the saved setting on every load.
            FolderCheck.Checked = ITMultiInsert.Properties.Settings.Default.NormteilordnerVerwenden;
            if (folderComboBox.Items.Count > 0)
            {
                // The saved current folder is shown only when the list has entries and the setting
                // is not empty; it is set as text, so it is shown even if it matches no list item.
                if (!string.IsNullOrEmpty(ITMultiInsert.Properties.Settings.Default.Normteilordner))
                {
                    folderComboBox.Text = ITMultiInsert.Properties.Settings.Default.Normteilordner;
                }
            }
        }
        //----------------------------------------------------------
        // gegebenen Ordner in die Combo eintragen

        private void AddFolderIfMissing(string oPfad)
        {
            // FindStringExact ignores case and returns -1 when no entry matches, so a name that
            // differs only in case is treated as already present.
            if ((folderComboBox.FindStringExact(oPfad) > -1))
            {
                return;
            }
            // Null or empty paths, such as unused setting slots, are skipped.
            if (!string.IsNullOrEmpty(oPfad))
            {
                folderComboBox.Items.Add(oPfad);
            }
        }

        private void HandleManualClick(object eventSender, EventArgs eventArgs)
        {
            // Simulates a click on ActiveCheck so the handlers wired to it run just as for a real
            // click.
            ActiveCheck.PerformClick();
        }

        private void HandleInsertClick(object eventSender, EventArgs eventArgs)
        {
            ObjectsEnumerator selection = null;
            Inventor.Transaction oTransaction = null;
            // Does nothing unless ActiveCheck is checked.
            if (!ActiveCheck.Checked)
            {
                return;
            }
            // Resets the limit and the current edge before a new pick, so a cancelled or failed
            // pick leaves selectedEdge null.
            LimitNumeric.Value = decimal.Zero;
            selectedEdge = null;
            // Edge graphics still on screen mean an earlier pick exists, which has to be undone
            // first.
            if (EdgeSet.ClientGraphics.Count > 0)
            {
                // vorherige Auswahl zurücksetzen
                ActiveCheck.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
                assemblyRadio.Visible = false;
                ComponentRadio.Visible = false;
                selectedEdges.Clear();
                oTransaction = null;
                if (SkipTransactions)
                {
                    try
                    {
                        oTransaction = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, ErrorReporter.Resolve(StringResolver.Lookup(32746), 25));
                    }
                    catch
                    {
                    }
                }
                // Both overlays are cleared inside the optional transaction so their removal can
                // be grouped as one step in Inventor.
                OccurrenceSet.ClearGraphics();
                EdgeSet.ClearGraphics();
                if (SkipTransactions && oTransaction != null)
                {
                    try
                    {
                        oTransaction.End();
                    }
                    catch
                    {
                    }
                }
                // The occurrence inserted for the previous pick is deleted; failures are ignored,
                // for example when it no longer exists.
                if (InsertedOccurrence != null)
                {
                    try
                    {
                        InsertedOccurrence.Delete();
                    }
                    catch
                    {
                    }
                }
            }
            InsertedOccurrence = null;

            // A new selector is created for each pick.
            selector = new Bohrungsfavoriten.cSelect();
            // Constraint display is turned off while the user selects and turned back on
            // afterwards, so constraint glyphs are hidden during the pick.
            inventorApp.CommandManager.ControlDefinitions["AssemblyConstraintVisibilityCmd"].Execute2(false);
            SetForegroundWindow((IntPtr)inventorApp.MainFrameHWND);
            selection = selector.DoSelection(Bohrungsfavoriten.cSelect.SelectionContextEnum.SourceEdge, inventorApp, true, ErrorReporter.Resolve(StringResolver.Lookup(32729), 26), TargetOccurrence);
            inventorApp.CommandManager.ControlDefinitions["AssemblyConstraintVisibilityCmd"].Execute2(true);
            // An empty selection, such as the user cancelling, closes the whole form instead of
            // waiting for another pick.
            if (selection.Count == 0)
            {
                this.Close();
                return;
            }

            Inventor.Transaction selectionTransaction = null;
            if (SkipTransactions)
            {
                try
                {
                    selectionTransaction = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, ErrorReporter.Resolve(StringResolver.Lookup(32275), 27));
                }
                catch
                {
                }
            }

            // Only the first selected object is used, and only when it is an edge; anything else
            // leaves selectedEdge null and the options stay hidden.
            if (selection[1] is EdgeProxy)
            {
                selectedEdge = (EdgeProxy)selection[1];
                // The selected edge is processed further only when DrawEdgeArcs returns true.
                if (EdgeSet.DrawEdgeArcs(selectedEdge))
                {
                    SurfaceBodyProxy oBodyProxy = (SurfaceBodyProxy)selectedEdge.Parent;
                    // An occurrence proxy means the body was reached through an assembly
                    // occurrence path; a non-null ContainingOccurrence means it sits inside a
                    // subassembly, the only case where ComponentRadio is offered.
                    if ((oBodyProxy.Parent is ComponentOccurrenceProxy))
                    {
                        ComponentOccurrenceProxy occurrenceProxy = (ComponentOccurrenceProxy)oBodyProxy.Parent;
                        SelectedOccurrence = (ComponentOccurrence)occurrenceProxy;
                        if (occurrenceProxy.ContainingOccurrence != null)
                        {
                            ComponentRadio.Visible = true;
                        }
                        else
                        {
                            ComponentRadio.Enabled = false;
                            ComponentRadio.Visible = false;
                        }

                        // With ComponentRadio checked the highlight and later work target the
                        // parent occurrence instead of the one that owns the edge.
                        if (ComponentRadio.Checked)
                        {
                            CurrentOccurrence = SelectedOccurrence.ParentOccurrence;
                        }
                        else
                        {
                            CurrentOccurrence = SelectedOccurrence;
                        }
                    }
                    else
                    {
                        SelectedOccurrence = (ComponentOccurrence)oBodyProxy.Parent;
                        CurrentOccurrence = SelectedOccurrence;
                    }

                    // The assembly option is enabled when the occurrence's first constraint is an
                    // InsertConstraint, and if it is already checked the insert runs at once
                    // without a further click.
                    if (SelectedOccurrence.Constraints.Count > 0)
                    {
                        if (SelectedOccurrence.Constraints[1] is InsertConstraint)
                        {
                            assemblyRadio.Enabled = true;
                            assemblyRadio.Visible = true;
                            if (assemblyRadio.Checked)
                            {
                                HandleConstraintInsert(null, null);
                            }
                        }
                    }
                    else
                    {
                        // Without any constraints the assembly option is disabled and hidden.
                        assemblyRadio.Enabled = false;
                        assemblyRadio.Visible = false;
                    }

                    // Highlighting is done only when the Inventor major version is above 14.
                    if (inventorApp.SoftwareVersion.Major > 14)
                    {
                        OccurrenceSet.ShowOccurrence(CurrentOccurrence);
                    }
                    ActiveCheck.Image = ITMultiInsert.Properties.Resources.BitmapResource15;
                    ReportCheck.Visible = true;
                    // A new id is generated only for an edge that passed DrawEdgeArcs.
                    RunId = Guid.NewGuid().ToString();
                }
            }

            if (SkipTransactions && selectionTransaction != null)
            {
                try
                {
                    selectionTransaction.End();
                }
                catch
                {
                }
            }
            // ActiveCheck is disabled after each pick attempt, whether or not an edge was
            // accepted.
            ActiveCheck.Enabled = false;
            // Without an accepted edge the method stops here and the option controls below stay as
            // they were.
            if (selectedEdge == null)
            {
                return;
            }
            // Optionen einblenden
            ActiveCheck.Visible = true;
            FirstRadio.Visible = true;
            OffsetCheck.Visible = false;
            FourthRadio.Visible = true;
            SecondRadio.Visible = true;
            OffsetNumeric.Visible = true;
            FourthButton.Visible = true;
            ThirdRadio.Visible = true;
            ShowOptionsCheck.Visible = true;
            SecondButton.Visible = true;
            FirstButton.Visible = true;
            SpacingNumeric.Visible = true;
            SixthButton.Visible = true;
            FifthButton.Visible = true;
            CountNumeric.Visible = true;
            ThirdButton.Visible = true;
            // Clears the name field for the new pick.
            NameTextBox.Text = "";
        }

        /// <summary>
        /// Relies on SelectedOccurrence being set by an earlier pick in HandleInsertClick.
        /// </summary>
        private void HandleComponentRadioChanged(object eventSender, EventArgs eventArgs)
        {
            // Checking ComponentRadio disables the assembly option; unchecking it does not enable
            // it again here.
            if (ComponentRadio.Checked)
            {
                assemblyRadio.Enabled = false;
            }
            if (ComponentRadio.Checked)
            {
                CurrentOccurrence = SelectedOccurrence.ParentOccurrence;
            }
            else
            {
                CurrentOccurrence = SelectedOccurrence;
            }
            // The highlight is removed and redrawn so only the newly chosen target occurrence is
            // marked.
            OccurrenceSet.ClearGraphics();
            if (inventorApp.SoftwareVersion.Major > 14)
            {
                OccurrenceSet.ShowOccurrence(CurrentOccurrence);
            }
        }

        private void HandleConstraintInsert(object eventSender, EventArgs eventArgs)
        {
            try
            {
                // OccurrenceList is emptied on each call.
                OccurrenceList.Clear();
                if (assemblyRadio.Checked)
                {
                    Inventor.Transaction insertTransaction = null;
                    // ShouldRecord decides whether the insert is grouped into a transaction; the
                    // finally block ends that transaction even if InsertOccurrence throws.
                    if (ShouldRecord)
                    {
                        try
                        {
                            insertTransaction = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, ErrorReporter.Resolve(StringResolver.Lookup(32257), 30));
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        // Besides the new occurrence, InsertOccurrence fills ConstraintCaches
                        // through the out parameter, and the highlighting below reads that list.
                        InsertedOccurrence = InsertOccurrence(assemblyDefinition, selectedEdge, out ConstraintCaches);
                    }
                    finally
                    {
                        if (ShouldRecord && insertTransaction != null)
                        {
                            try
                            {
                                insertTransaction.End();
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                Inventor.Transaction oTransaction = null;
                if (SkipTransactions)
                {
                    try
                    {
                        oTransaction = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, ErrorReporter.Resolve(StringResolver.Lookup(32376), 25));
                    }
                    catch
                    {
                    }
                }
                OccurrenceSet.ClearGraphics();
                if (assemblyRadio.Checked)
                {
                    // Each cache's Occurrence1 is shown, plus Occurrence2 of the last cache; three
                    // caches linking A to B, B to C and C to D give four highlighted occurrences:
                    // A, B, C and D.
                    if (CurrentOccurrence != null && inventorApp.SoftwareVersion.Major > 14)
                    {
                        foreach (ConstraintCache cache in ConstraintCaches)
                        {
                            OccurrenceSet.ShowOccurrence(cache.Occurrence1);
                        }
                        OccurrenceSet.ShowOccurrence(ConstraintCaches[ConstraintCaches.Count - 1].Occurrence2);
                    }
                }
                else if (inventorApp.SoftwareVersion.Major > 14)
                {
                    OccurrenceSet.ShowOccurrence(CurrentOccurrence);
                }

                if (SkipTransactions && oTransaction != null)
                {
                    try
                    {
                        oTransaction.End();
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }
    }
}

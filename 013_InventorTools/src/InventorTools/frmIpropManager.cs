/*
 * Shows a borderless dialog owned by the Inventor main window. It lists the open documents, builds
 * one control per property value on five tab pages, and lets the user pick a single property and
 * edit its value through a shared set of editors. The constructor disables the ribbon button, and
 * FormClosed enables it again, so only one dialog is open at a time. Choosing a document in
 * comboMaterialSuchen, or switching rbAnpTabelle, calls LoadProperties. Choosing a property in
 * cbAbteilung looks it up in propertyEntries and swaps which editors are visible, and the two
 * action buttons pass the edit to ApplyChanges. The window position is saved to user settings on
 * closing and restored in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InventorTools
{
    public partial class frmIpropManager : Form
    {
        /// <summary>
        /// Win32 index for SetWindowLong that replaces the owner of a top-level window rather than
        /// a style or procedure.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;

        /// <summary>
        /// Ribbon button that opened the dialog; it stays disabled while the form is alive and is
        /// enabled again in FormClosed.
        /// </summary>
        private Inventor.ButtonDefinition oButto;
        private Inventor.Application iApp;
        /// <summary>
        /// Label height in pixels; label rows start 6 pixels down and step by myRowHeight, so row 2
        /// lands at y = 6 + 2 * 28 = 62.
        /// </summary>
        private const int myElementHeight = 13;
        private const int myRowHeight = 28;
        /// <summary>
        /// Drag state for the custom title bar: set on mouse down, cleared on mouse up, and read on
        /// every mouse move.
        /// </summary>
        private bool dragging;
        private Point dragCursorPoint;
        private bool bolbeforedatereset;
        /// <summary>
        /// Set by chkLinkAbteilung_CheckedChanged just before it refills comboMaterialSuchen, so
        /// that the selection change it triggers skips LoadProperties once; the combo handler
        /// clears it afterwards.
        /// </summary>
        private bool FormLoadBeenden;
        /// <summary>
        /// Value of the picker when its context menu opened; mnuClear_Click copies it into
        /// _lastSelectedDateEdit, and mnuNow_Click writes that back.
        /// </summary>
        private DateTime _EditDateNow;
        private DateTime _lastSelectedDateEdit;
        /// <summary>
        /// Picker that most recently opened mnuDateTimePickerContextMenu; both date pickers and
        /// every picker built by AddPropertyControl share that menu.
        /// </summary>
        private DateTimePicker datumEditControl;
        /// <summary>
        /// Holds the context menu and tooltip so that Dispose releases them with the form.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Holds five tab pages; ClearTabs loops over indexes 0 to 4, and
        /// cbAbteilung_SelectedIndexChanged reads the panel on page 4.
        /// </summary>
        private TabControl tabSteuerung;
        private TabPage allg;
        private TabPage fpr;
        private TabPage mat;
        private TabPage thema;
        private Button cmdApply;
        private ComboBox comboMaterialSuchen;
        private Button cmdLeeren;
        private RadioButton rbStandardTabelle;
        private RadioButton rbAnpTabelle;
        private ProgressBar prgbApply;
        private CheckBox chkLinkAbteilung;
        private ComboBox cbAbteilung;
        private TextBox tbArtikelbezeichnung;
        private TextBox tbMainThema;
        private Label label1;
        private Button cmdAnpEdit;
        private ComboBox cboKeineTask;
        private Label label3;
        private Label label2;
        private Label label4;
        private ToolTip _ttipfprm;
        private Button cmdThemaLeeren;
        private ComboBox cbMaterialWahl;
        private DateTimePicker dateTime_ProjAnfang;
        private ComboBox cbDocThema;
        private DateTimePicker dateTime_ProjEnde;
        private Label labelMaterialGewaehlt;
        private ContextMenuStrip mnuDateTimePickerContextMenu;
        private ToolStripMenuItem mnuNow;
        private ToolStripMenuItem mnuClear;
        private Label lblLetzterMaterialFund;
        private Label label7;
        private Panel SteuerungUeberschrift;
        private Button cmdCloseButton;
        private PictureBox MaterialIcon;
        private TabPage tp_Log;
        private Button cmdCopyLog;
        private PictureBox picIkone;
        private Button btnLoad;
        private Button btnFake;
        private Panel pnlTabellenart;
        private Label lbAddin;
        private Button btnLoggingOnOff;
        private Button cmdMinimizen;
        private Label lblTitleText;
        private LinkLabel linkLabel1;
        private Panel panel1;
        private Label lblProjektbeginn;
        private Label lblProjektende;
        private Label lblMaterial;
        private Panel panelTabControl;
        private Button cmdNeutraleDateisperren;

        /// <summary>
        /// 32-bit entry point taking an int value, used only to set the owner window handle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        /// <summary>
        /// Jagged array with five rows whose inner arrays start out null.
        /// </summary>
        private string[][] propertyTable = new string[5][];
        /// <summary>
        /// Property entries searched by name in cbAbteilung_SelectedIndexChanged, which uses the
        /// first value of the first entry whose name matches.
        /// </summary>
        private List<PropertyEntry> propertyEntries = new List<PropertyEntry>();
        /// <summary>
        /// Maps property names to label text; a name without an entry is shown as it is.
        /// </summary>
        private Dictionary<string, string> displayNames = new Dictionary<string, string>();
        /// <summary>
        /// Maps text shown in cbAbteilung back to a property name before propertyEntries is
        /// searched.
        /// </summary>
        private Dictionary<string, string> internalNames = new Dictionary<string, string>();

        /// <summary>
        /// Builds only the controls; iApp and oButto stay null, and none of the event hookups from
        /// the other constructor are made.
        /// </summary>
        public frmIpropManager()
        {
            InitializeComponent();
        }

        public frmIpropManager(Inventor.Application oApp, Inventor.ButtonDefinition oButton, string ID)
        {
            // Starts as (0,0) and is later replaced by the saved position.
            Point psfrm = default(Point);
            int mainFrame = oApp.MainFrameHWND;
            // When ID is the handle of the Inventor main frame (the add-in's handler passes it),
            // the dialog goes on only if the licence check returns true. Otherwise the constructor
            // returns before InitializeComponent, so the form has no controls and the ribbon
            // button stays enabled.
            if (mainFrame.ToString() == ID)
            {
                // Any exception in the block below, such as a config file that cannot be read,
                // leaves this false, so the constructor returns early.
                bool logging = false;
                try
                {
                    AuthorizationChecker tmpDll = new AuthorizationChecker(StringResourceCache.GetString(37788));
                    // The config path is the folder of the loaded assembly plus a resource suffix;
                    // CodeBase is a URI, so Uri.LocalPath turns it into a file system path first.
                    string configFile = Path.GetDirectoryName(new Uri(typeof(frmIpropManager).Assembly.CodeBase).LocalPath) + StringResourceCache.GetString(37806);
                    string tmpDir = StringResourceCache.GetString(37821);
                    string tmpString = File.ReadAllText(configFile);
                    // A non-empty config file replaces the default directory; an empty file keeps
                    // the resource value.
                    if (tmpString.Length > 0)
                        tmpDir = tmpString;
                    logging = tmpDll.ist_autorisiert(StringResourceCache.GetString(37826), tmpDir, "");
                }
                catch
                {
                }
                if (!logging) return;
            }
            // Dieser Aufruf ist für den Designer erforderlich.
            InitializeComponent();

            iApp = oApp;
            oButto = oButton;
            // Disabled here and enabled again only in FormClosed, so the button cannot open a
            // second dialog while this one exists.
            oButto.Enabled = false;
            // Reading Handle creates the window; making Inventor's frame its owner keeps the
            // dialog above that frame and hides it when the frame is minimised.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, oApp.MainFrameHWND);
            AutoScaleMode = AutoScaleMode.Dpi;

            // The form has no system border, so the top panel and its title label act as the drag
            // area.
            pnlTabellenart.MouseDown += new MouseEventHandler(TitleBar_MouseDown);
            pnlTabellenart.MouseMove += new MouseEventHandler(TitleBar_MouseMove);
            pnlTabellenart.MouseUp += new MouseEventHandler(TitleBar_MouseUp);
            lblTitleText.MouseDown += new MouseEventHandler(TitleBar_MouseDown);
            lblTitleText.MouseMove += new MouseEventHandler(TitleBar_MouseMove);
            lblTitleText.MouseUp += new MouseEventHandler(TitleBar_MouseUp);
            cmdMinimizen.MouseEnter += new EventHandler(cmdMinimizen_MouseEnter);
            cmdMinimizen.MouseLeave += new EventHandler(cmdMinimizen_MouseLeave);
            cmdMinimizen.Click += new EventHandler(cmdMinimizen_Click);
            // The button named btnLoggingOnOff minimises the form, while cmdMinimizen closes it,
            // as the handlers below show.
            btnLoggingOnOff.MouseEnter += new EventHandler(btnLoggingOnOff_MouseEnter);
            btnLoggingOnOff.MouseLeave += new EventHandler(btnLoggingOnOff_MouseLeave);
            btnLoggingOnOff.Click += new EventHandler(btnLoggingOnOff_Click);
            linkLabel1.Click += new EventHandler(linkLabel1_Click);

            // The 4-pixel padding leaves a strip of the form's back colour around the docked
            // panels, which serves as the visible frame of the borderless window.
            this.Padding = new Padding(4);
            this.BackColor = Color.FromArgb(242, 197, 106);

            // Negative coordinates are clamped to 0, so a saved (-30, 120) opens at (0, 120);
            // large positive values are kept.
            psfrm = InventorTools.Properties.Settings.Default.LetztePos;
            if (psfrm.X < 0)
                psfrm.X = 0;
            if (psfrm.Y < 0)
                psfrm.Y = 0;
            this.Location = psfrm;
        }

        /// <summary>
        /// Stores the press point in the grabbed control's client coordinates.
        /// </summary>
        private void TitleBar_MouseDown(object sender, MouseEventArgs e)
        {
            dragging = true;
            dragCursorPoint = e.Location;
        }

        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragging)
            {
                // Because the grabbed control moves with the form, the form shifts by the cursor's
                // offset from the press point: pressed at (50,10) and moved to (58,7) shifts it by
                // (+8,-3). Update repaints at once.
                this.Location = new Point(this.Location.X - dragCursorPoint.X + e.X, this.Location.Y - dragCursorPoint.Y + e.Y);
                this.Update();
            }
        }

        private void TitleBar_MouseUp(object sender, MouseEventArgs e)
        {
            dragging = false;
        }

        private void btnLoggingOnOff_MouseEnter(object sender, EventArgs e)
        {
            btnLoggingOnOff.BackColor = Color.Gray;
            btnLoggingOnOff.ForeColor = Color.White;
        }

        private void btnLoggingOnOff_MouseLeave(object sender, EventArgs e)
        {
            btnLoggingOnOff.BackColor = SystemColors.Control;
            btnLoggingOnOff.ForeColor = SystemColors.ControlText;
        }

        private void btnLoggingOnOff_Click(object sender, EventArgs e)
        {
            // Minimises rather than closes, so the dialog state is kept.
            this.WindowState = FormWindowState.Minimized;
        }

        private void cmdMinimizen_MouseEnter(object sender, EventArgs e)
        {
            cmdMinimizen.ForeColor = Color.Red;
            cmdMinimizen.BackColor = Color.White;
        }

        private void cmdMinimizen_MouseLeave(object sender, EventArgs e)
        {
            cmdMinimizen.ForeColor = SystemColors.ControlText;
            cmdMinimizen.BackColor = SystemColors.Control;
        }

        private void cmdMinimizen_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which saves the position, and then FormClosed, which
            // enables the ribbon button again.
            this.Close();
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Hands the resource string to the shell, which opens it with its registered handler.
            Process.Start(StringResourceCache.GetString(37840));
        }

        /// <summary>
        /// The two material labels are shown and hidden together with the progress bar.
        /// </summary>
        private void prgbApply_VisibleChanged(object sender, EventArgs e)
        {
            labelMaterialGewaehlt.Visible = prgbApply.Visible;
            lblLetzterMaterialFund.Visible = prgbApply.Visible;
        }

        /// <summary>
        /// The sender must be a Panel, or the cast throws; only direct child text boxes are
        /// cleared, not those in nested containers.
        /// </summary>
        private void ClearTextBoxes(object sender, EventArgs e)
        {
            foreach (Control control in ((Panel)sender).Controls)
            {
                if (control is TextBox)
                    ((TextBox)control).Clear();
            }
        }

        /// <summary>
        /// Creates the scrolling panel for a tab page the first time it is needed and reuses it
        /// later; a page that already has controls must have a Panel as its first control, or the
        /// cast throws.
        /// </summary>
        private Panel GetTabPanel(int index)
        {
            Panel panel;
            if (tabSteuerung.TabPages[index].Controls.Count == 0)
            {
                panel = new Panel();
                panel.AutoScroll = true;
                panel.Location = new Point(7, 7);
                panel.Name = StringResourceCache.GetString(40859) + index.ToString();
                panel.Size = new Size(447, 332);
                tabSteuerung.TabPages[index].Controls.Add(panel);
            }
            else
            {
                panel = (Panel)tabSteuerung.TabPages[index].Controls[0];
            }
            return panel;
        }

        /// <summary>
        /// Adds the caption for one property row, unless a label with the same key already exists,
        /// so repeated calls for one property add a single label.
        /// </summary>
        private void AddPropertyLabel(Panel panel, string propertyName, int row)
        {
            string displayName = null;
            try
            {
                if (!displayNames.TryGetValue(propertyName, out displayName))
                    displayName = propertyName;
                // The key is a resource prefix plus the property name with spaces turned into
                // underscores; the string indexer of ControlCollection returns null when no child
                // has that name.
                Control existing = panel.Controls[StringResourceCache.GetString(40864) + propertyName.Replace(' ', '_')];
                if (existing == null)
                {
                    Label label = new Label();
                    label.AutoSize = true;
                    label.Location = new Point(0, 6 + row * myRowHeight);
                    label.Name = StringResourceCache.GetString(40864) + propertyName.Replace(' ', '_');
                    label.Size = new Size(35, myElementHeight);
                    label.Text = displayName + StringResourceCache.GetString(40873);
                    panel.Controls.Add(label);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + StringResourceCache.GetString(40875) + ex.StackTrace, StringResourceCache.GetString(40878));
            }
        }

        /// <summary>
        /// Picks the editor from the runtime type of value: bool gets a two-item list, decimal,
        /// double and string get a text box, int gets a three-item list only for one property name,
        /// and DateTime gets either a check box plus picker or a combo box. Any other type adds
        /// nothing. Every editor is named after the property with spaces as underscores, so later
        /// lookups by name find it.
        /// </summary>
        private void AddPropertyControl(string propertyName, string valueText, object value, int tabIndex, Point location, Panel panel)
        {
            DateTimePicker picker = null;
            // Nothing in this method changes this, so text boxes are read-only and the date check
            // box and picker start disabled.
            bool readOnly = true;
            try
            {
                // Leaves 45 pixels at the right for the row marker at panel.Width - 39: a 447-wide
                // panel with x = 150 gives 447 - 150 - 45 = 252.
                int width = panel.Width - location.X - 45;
                if (value is bool)
                {
                    ComboBox comboBox = new ComboBox();
                    comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                    comboBox.FormattingEnabled = true;
                    comboBox.Items.AddRange(new object[] { StringResourceCache.GetString(40898), StringResourceCache.GetString(40903) });
                    comboBox.Location = location;
                    comboBox.Size = new Size(width, 21);
                    comboBox.TabIndex = tabIndex + 1;
                    _ttipfprm.SetToolTip(comboBox, propertyName);
                    comboBox.Text = valueText;
                    comboBox.Name = propertyName.Replace(' ', '_');
                    panel.Controls.Add(comboBox);
                }
                else if (value is decimal || value is double || value is string)
                {
                    TextBox textBox = new TextBox();
                    textBox.Location = location;
                    textBox.Size = new Size(width, 20);
                    textBox.TabIndex = tabIndex + 1;
                    _ttipfprm.SetToolTip(textBox, propertyName);
                    textBox.Text = valueText;
                    textBox.Name = propertyName.Replace(' ', '_');
                    textBox.ReadOnly = readOnly;
                    panel.Controls.Add(textBox);
                }
                else if (value is int)
                {
                    if (propertyName == StringResourceCache.GetString(40906))
                    {
                        ComboBox comboBox = new ComboBox();
                        comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                        comboBox.FormattingEnabled = true;
                        comboBox.Items.AddRange(new object[] { StringResourceCache.GetString(40926), StringResourceCache.GetString(40943), StringResourceCache.GetString(40952) });
                        comboBox.Location = location;
                        comboBox.Size = new Size(width, 21);
                        comboBox.TabIndex = tabIndex + 1;
                        _ttipfprm.SetToolTip(comboBox, propertyName);
                        // Stored values run from 1 to 3 and map to indexes 0 to 2; any other value
                        // makes SelectedIndex throw, and the catch below shows the message.
                        comboBox.SelectedIndex = (int)value - 1;
                        comboBox.Name = propertyName.Replace(' ', '_');
                        panel.Controls.Add(comboBox);
                    }
                }
                else if (value is DateTime)
                {
                    DateTime date = (DateTime)value;
                    // Dates equal to this value are treated as having no date;
                    // DateCheckBox_CheckedChanged writes the same value into the picker's Tag when
                    // its box is cleared.
                    DateTime emptyDate = new DateTime(1601, 1, 1);
                    if (rbAnpTabelle.Checked)
                    {
                        CheckBox checkBox = new CheckBox();
                        checkBox.AutoSize = true;
                        checkBox.Text = "";
                        // The check box sits 25 pixels to the left of the picker and 3 pixels
                        // lower, to line up with the picker's text.
                        checkBox.Location = new Point(location.X - 25, location.Y + 3);
                        checkBox.Enabled = !readOnly;
                        checkBox.Name = StringResourceCache.GetString(40728) + propertyName.Replace(' ', '_');
                        checkBox.CheckedChanged += new EventHandler(DateCheckBox_CheckedChanged);
                        panel.Controls.Add(checkBox);
                        picker = new DateTimePicker();
                        picker.Format = DateTimePickerFormat.Custom;
                        picker.CustomFormat = StringResourceCache.GetString(40708);
                        picker.Location = location;
                        picker.Enabled = !readOnly;
                        picker.Size = new Size(width, 20);
                        picker.TabIndex = tabIndex + 1;
                        picker.ContextMenuStrip = mnuDateTimePickerContextMenu;
                        _ttipfprm.SetToolTip(picker, propertyName);
                        picker.Name = propertyName.Replace(' ', '_');
                        panel.Controls.Add(picker);
                        // Setting Checked to true raises DateCheckBox_CheckedChanged, which finds
                        // the picker by name, so the picker must already be in panel.Controls.
                        // That handler runs before Value is set on the next line.
                        if (date == emptyDate)
                        {
                            checkBox.Checked = false;
                            picker.Enabled = false;
                        }
                        else
                        {
                            checkBox.Checked = true;
                            picker.Value = (DateTime)value;
                        }
                    }
                    else
                    {
                        // With the other table type the date is shown as text in an editable,
                        // sorted combo box with a single item.
                        string dateText = "";
                        if (date != emptyDate)
                            dateText = date.ToString(StringResourceCache.GetString(40732));
                        else
                            dateText = StringResourceCache.GetString(40734);
                        ComboBox comboBox = new ComboBox();
                        comboBox.FormattingEnabled = true;
                        comboBox.Location = location;
                        comboBox.Size = new Size(width, 21);
                        comboBox.TabIndex = tabIndex + 1;
                        comboBox.Sorted = true;
                        comboBox.Name = propertyName.Replace(' ', '_');
                        comboBox.Items.Add(dateText);
                        panel.Controls.Add(comboBox);
                        // FindStringExact returns -1 when no item equals the formatted date, and
                        // index -1 leaves the combo with nothing selected.
                        int index = comboBox.FindStringExact(date.ToString(StringResourceCache.GetString(40732)));
                        comboBox.SelectedIndex = index;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResourceCache.GetString(40741));
            }
        }

        /// <summary>
        /// Places the row icon at x = panel.Width - 39, which is 408 for a 447-wide panel, at the
        /// given y. GetChildAtPoint skips the call when any child already covers that point, so
        /// each row gets at most one marker.
        /// </summary>
        private void AddRowMarker(int top, Panel panel)
        {
            Point location = new Point(0, 0);
            location.X = panel.Width - 39;
            location.Y = top;
            if (panel.GetChildAtPoint(location) == null)
            {
                PictureBox marker = new PictureBox();
                marker.Image = InventorTools.Properties.Resources.Icon01;
                marker.SizeMode = PictureBoxSizeMode.AutoSize;
                marker.Location = location;
                panel.Controls.Add(marker);
            }
        }

        /// <summary>
        /// Keeps a date picker in step with its check box: ticked enables the picker and copies its
        /// value into Tag, cleared disables it and stores the no-date value in Tag.
        /// </summary>
        private void DateCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = (CheckBox)sender;
            Panel panel = (Panel)checkBox.Parent;
            // The picker's name is the check box's name without the prefix AddPropertyControl gave it.
            string pickerName = checkBox.Name.Substring(StringResourceCache.GetString(40728).Length);
            DateTimePicker picker = (DateTimePicker)panel.Controls[pickerName];
            picker.Enabled = checkBox.Checked;
            if (checkBox.Checked)
                picker.Tag = picker.Value;
            else
                picker.Tag = new DateTime(1601, 1, 1);
        }

        /// <summary>
        /// Removes and disposes every control on the five pages, including those the designer
        /// placed there, working from the last index down so the remaining indexes stay valid.
        /// Disposing a control also disposes its own children. It then empties both combos and
        /// disables the editors, so the next load starts with no property chosen.
        /// </summary>
        private void ClearTabs()
        {
            for (int i = 0; i < 5; i++)
            {
                TabPage page = tabSteuerung.TabPages[i];
                while (page.Controls.Count > 0)
                {
                    Control container = page.Controls[page.Controls.Count - 1];
                    while (container.Controls.Count > 0)
                    {
                        Control child = container.Controls[container.Controls.Count - 1];
                        container.Controls.RemoveAt(container.Controls.Count - 1);
                        child.Dispose();
                    }
                    page.Controls.RemoveAt(page.Controls.Count - 1);
                    container.Dispose();
                }
            }
            cbAbteilung.Items.Clear();
            cboKeineTask.Items.Clear();
            cboKeineTask.Enabled = false;
            tbMainThema.Enabled = false;
            tbArtikelbezeichnung.Enabled = false;
        }

        /// <summary>
        /// True only when the file carries the ReadOnly attribute; other attributes are ignored.
        /// </summary>
        public static bool DateiHatSchreibschutz(string fullFilename)
        {
            if ((new FileInfo(fullFilename).Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                return true;
            return false;
        }

        /// <summary>
        /// Returns false for a content-centre part, for a document Inventor reports as not
        /// modifiable, or when the fifth property set has one of two resource names. Inventor
        /// collections start at 1, so Count &gt; 4 makes sure PropertySets[5] exists before it is
        /// read; a document with four sets skips the name test.
        /// </summary>
        public static bool DateiIstBeschreibbar(Inventor.Document oDoc)
        {
            Inventor.PartDocument partDoc = oDoc as Inventor.PartDocument;
            if (partDoc != null)
            {
                if (((Inventor.PartDocument)oDoc).ComponentDefinition.IsContentMember)
                    return false;
            }
            if (!oDoc.IsModifiable)
                return false;
            if (oDoc.PropertySets.Count > 4)
            {
                if (string.Equals(oDoc.PropertySets[5].Name, StringResourceCache.GetString(40761)))
                    return false;
                if (string.Equals(oDoc.PropertySets[5].Name, StringResourceCache.GetString(40775)))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Reloads properties on a user's choice but not on the one selection that follows a
        /// refill; the flag is cleared on every call either way.
        /// </summary>
        private void comboMaterialSuchen_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!FormLoadBeenden)
            {
                LoadProperties();
                tabSteuerung.Enabled = true;
            }
            FormLoadBeenden = false;
        }

        /// <summary>
        /// Raised when this radio button is both ticked and cleared, so each switch between the two
        /// table types reloads once and disables the close button.
        /// </summary>
        private void rbAnpTabelle_CheckedChanged(object sender, EventArgs e)
        {
            tabSteuerung.Enabled = false;
            tabSteuerung.Enabled = true;
            LoadProperties();
            cmdCloseButton.Enabled = false;
        }

        /// <summary>
        /// Fills the document list with bare file names when ticked and with full paths otherwise,
        /// then selects the active document. Each text is measured through the auto-sized label7,
        /// and the drop-down grows to the widest one: a label 310 pixels wide gives 335, which
        /// replaces 100.
        /// </summary>
        private void chkLinkAbteilung_CheckedChanged(object sender, EventArgs e)
        {
            FormLoadBeenden = true;
            comboMaterialSuchen.Items.Clear();
            if (chkLinkAbteilung.Checked)
            {
                comboMaterialSuchen.DropDownWidth = 100;
                foreach (Inventor.Document doc in iApp.Documents)
                {
                    if (!string.IsNullOrEmpty(doc.FullFileName))
                    {
                        string fileName = Path.GetFileName(doc.FullFileName);
                        comboMaterialSuchen.Items.Add(Path.GetFileName(fileName));
                        label7.Text = fileName;
                        int width = label7.Width + 25;
                        if (width > comboMaterialSuchen.DropDownWidth)
                            comboMaterialSuchen.DropDownWidth = width;
                    }
                }
                // The selection here raises comboMaterialSuchen_SelectedIndexChanged, which the
                // flag set above stops from reloading. When two open files share a name,
                // FindStringExact picks the first match.
                string activeFile = iApp.ActiveDocument.FullFileName;
                if (!string.IsNullOrEmpty(activeFile))
                {
                    int index = comboMaterialSuchen.FindStringExact(Path.GetFileName(activeFile));
                    comboMaterialSuchen.SelectedIndex = index;
                }
            }
            else
            {
                comboMaterialSuchen.DropDownWidth = 100;
                foreach (Inventor.Document doc in iApp.Documents)
                {
                    if (!string.IsNullOrEmpty(doc.FullFileName))
                    {
                        comboMaterialSuchen.Items.Add(doc.FullFileName);
                        label7.Text = doc.FullFileName;
                        int width = label7.Width + 25;
                        if (width > comboMaterialSuchen.DropDownWidth)
                            comboMaterialSuchen.DropDownWidth = width;
                    }
                }
                if (!string.IsNullOrEmpty(iApp.ActiveDocument.FullFileName))
                {
                    int index = comboMaterialSuchen.FindStringExact(iApp.ActiveDocument.FullFileName);
                    comboMaterialSuchen.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Returns the document name of the first open document whose full path ends with the given
        /// text, or null when none does; the match is by suffix and case-sensitive.
        /// </summary>
        private string FindDocumentName(string fileName)
        {
            foreach (Inventor.Document doc in iApp.Documents)
            {
                if (!string.IsNullOrEmpty(doc.FullFileName) && doc.FullFileName.EndsWith(fileName))
                    return doc.FullDocumentName;
            }
            return null;
        }

        private void thema_Enter(object sender, EventArgs e)
        {
        }

        private void thema_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Switches to tab 3 and lets DoEvents paint that switch before the modal dialog blocks the
        /// UI thread; the close button is enabled once the dialog returns.
        /// </summary>
        private void btnFake_Click(object sender, EventArgs e)
        {
            tabSteuerung.SelectedIndex = 3;
            Application.DoEvents();
            new frmIpropHinzu(iApp, comboMaterialSuchen, panel1).ShowDialog();
            cmdCloseButton.Enabled = true;
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            tabSteuerung.SelectedIndex = 3;
            Application.DoEvents();
            new frmIpropLöschen(iApp, comboMaterialSuchen, panel1).ShowDialog();
            cmdCloseButton.Enabled = true;
        }

        /// <summary>
        /// Turns the chosen display text into a property name, takes the first value of the
        /// matching entry, and makes visible the editor for that value's type in the two editor
        /// slots. Each branch adds its own actions to cboKeineTask, and one last action is always
        /// appended. An int property gets its editors only for one name, while other ints get just
        /// the common action.
        /// </summary>
        private void cbAbteilung_SelectedIndexChanged(object sender, EventArgs e)
        {
            string internalName = null;
            tbMainThema.Enabled = true;
            tbArtikelbezeichnung.Enabled = true;
            cboKeineTask.Items.Clear();
            string propertyName = cbAbteilung.SelectedItem.ToString();
            if (internalNames.TryGetValue(propertyName, out internalName))
                propertyName = internalName;
            PropertyValue selected = null;
            foreach (PropertyEntry entry in propertyEntries)
            {
                if (entry.Name == propertyName)
                {
                    selected = entry.Values[0];
                    break;
                }
            }
            _ttipfprm.SetToolTip(cbAbteilung, propertyName);

            if (selected.Value is bool)
            {
                cboKeineTask.Items.Add(StringResourceCache.GetString(40810));
                // Lists and pickers are moved onto the spot of the matching text box, so each slot
                // shows one editor at a time in the same place.
                cbMaterialWahl.Location = tbMainThema.Location;
                cbMaterialWahl.Items.Clear();
                cbMaterialWahl.Items.AddRange(new object[] { StringResourceCache.GetString(40819), StringResourceCache.GetString(40820) });
                cbMaterialWahl.SelectedIndex = 0;
                cbMaterialWahl.Visible = true;
                cbMaterialWahl.Enabled = true;
                tbMainThema.Visible = false;
                dateTime_ProjAnfang.Visible = false;
                cbDocThema.Location = tbArtikelbezeichnung.Location;
                cbDocThema.Items.Clear();
                cbDocThema.Items.AddRange(new object[] { StringResourceCache.GetString(40819), StringResourceCache.GetString(40820) });
                cbDocThema.SelectedIndex = 0;
                cbDocThema.Visible = true;
                cmdCopyLog.Visible = false;
                tbArtikelbezeichnung.Visible = false;
                dateTime_ProjEnde.Visible = false;
            }
            if (selected.Value is int)
            {
                if (propertyName == StringResourceCache.GetString(40827))
                {
                    cboKeineTask.Items.Add(StringResourceCache.GetString(40810));
                    cboKeineTask.Items.Add(StringResourceCache.GetString(40629));
                    tbMainThema.Visible = false;
                    cbMaterialWahl.Location = tbMainThema.Location;
                    cbMaterialWahl.Items.Clear();
                    cbMaterialWahl.Items.AddRange(new object[] { StringResourceCache.GetString(40591), StringResourceCache.GetString(40604), StringResourceCache.GetString(40617) });
                    cbMaterialWahl.SelectedIndex = 0;
                    cbMaterialWahl.Visible = true;
                    cbMaterialWahl.Enabled = true;
                    dateTime_ProjAnfang.Visible = false;
                    tbArtikelbezeichnung.Visible = false;
                    cbDocThema.Location = tbArtikelbezeichnung.Location;
                    cbDocThema.Items.Clear();
                    cbDocThema.Items.AddRange(new object[] { StringResourceCache.GetString(40591), StringResourceCache.GetString(40604), StringResourceCache.GetString(40617) });
                    cbDocThema.SelectedIndex = 0;
                    cbDocThema.Visible = true;
                    cmdCopyLog.Visible = false;
                    dateTime_ProjEnde.Visible = false;
                }
            }
            if (selected.Value is double)
            {
                cboKeineTask.Items.Add(StringResourceCache.GetString(40810));
                cboKeineTask.Items.Add(StringResourceCache.GetString(40629));
                cboKeineTask.Items.Add(StringResourceCache.GetString(40636));
                cboKeineTask.Items.Add(StringResourceCache.GetString(40647));
                tbMainThema.Visible = true;
                tbMainThema.Enabled = true;
                cbMaterialWahl.Visible = false;
                dateTime_ProjAnfang.Visible = false;
                tbArtikelbezeichnung.Visible = true;
                cbDocThema.Visible = false;
                cmdCopyLog.Visible = false;
                dateTime_ProjEnde.Visible = false;
            }
            if (selected.Value is DateTime)
            {
                cboKeineTask.Items.Add(StringResourceCache.GetString(40810));
                cboKeineTask.Items.Add(StringResourceCache.GetString(40629));
                cboKeineTask.Items.Add(StringResourceCache.GetString(40636));
                cboKeineTask.Items.Add(StringResourceCache.GetString(40647));
                tbMainThema.Visible = false;
                cbMaterialWahl.Visible = false;
                dateTime_ProjAnfang.Location = tbMainThema.Location;
                dateTime_ProjAnfang.Visible = true;
                dateTime_ProjAnfang.Enabled = true;
                tbArtikelbezeichnung.Visible = false;
                cbDocThema.Visible = false;
                cmdCopyLog.Visible = false;
                dateTime_ProjEnde.Location = tbArtikelbezeichnung.Location;
                dateTime_ProjEnde.Visible = true;
            }
            if (selected.Value is string)
            {
                if (propertyName == StringResourceCache.GetString(40655))
                {
                    cboKeineTask.Items.Add(StringResourceCache.GetString(40810));
                    tbMainThema.Visible = false;
                    cbMaterialWahl.Location = tbMainThema.Location;
                    cbMaterialWahl.Items.Clear();
                    // Takes the second child of the panel on tab 4: a combo box's items are copied
                    // into the list, and a text box's text becomes the only item.
                    Panel materialPanel = (Panel)tabSteuerung.TabPages[4].Controls[0];
                    if (materialPanel.Controls[1] is ComboBox)
                    {
                        ComboBox source = (ComboBox)materialPanel.Controls[1];
                        object[] items = new object[source.Items.Count];
                        source.Items.CopyTo(items, 0);
                        cbMaterialWahl.Items.AddRange(items);
                    }
                    else if (materialPanel.Controls[1] is TextBox)
                    {
                        TextBox source = (TextBox)materialPanel.Controls[1];
                        cbMaterialWahl.Items.Add(source.Text);
                    }
                    cbMaterialWahl.SelectedIndex = 0;
                    cbMaterialWahl.Visible = true;
                    cbMaterialWahl.Enabled = true;
                    tbArtikelbezeichnung.Visible = false;
                    cbDocThema.Location = tbArtikelbezeichnung.Location;
                    cbDocThema.Items.Clear();
                    // When the active project type equals 54019, a message is shown and cmdCopyLog
                    // appears instead of a material list.
                    if ((int)iApp.DesignProjectManager.ActiveDesignProject.ProjectType == 54019)
                    {
                        MessageBox.Show(StringResourceCache.GetString(40662) + StringResourceCache.GetString(40481) + StringResourceCache.GetString(40538) + StringResourceCache.GetString(39319), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        cmdCopyLog.Visible = true;
                    }
                    else if (iApp.SoftwareVersion.Major > 13)
                    {
                        // Needs the active document to be a part, or the cast throws; the names of
                        // its materials fill cbDocThema.
                        foreach (Inventor.Material material in ((Inventor.PartDocument)iApp.ActiveDocument).Materials)
                        {
                            cbDocThema.Items.Add(material.Name);
                        }
                    }
                    else
                    {
                        MessageBox.Show("" + StringResourceCache.GetString(40481) + StringResourceCache.GetString(40538) + StringResourceCache.GetString(39319), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        cmdCopyLog.Visible = true;
                    }
                    cbDocThema.Visible = true;
                    dateTime_ProjEnde.Visible = false;
                }
                else
                {
                    cboKeineTask.Items.Add(StringResourceCache.GetString(39375));
                    cboKeineTask.Items.Add(StringResourceCache.GetString(39382));
                    cboKeineTask.Items.Add(StringResourceCache.GetString(39394));
                    cboKeineTask.Items.Add(StringResourceCache.GetString(40810));
                    tbMainThema.Visible = true;
                    tbMainThema.Enabled = true;
                    cbMaterialWahl.Visible = false;
                    dateTime_ProjAnfang.Visible = false;
                    tbArtikelbezeichnung.Visible = true;
                    cbDocThema.Visible = false;
                    cmdCopyLog.Visible = false;
                    dateTime_ProjEnde.Visible = false;
                }
            }
            // Selecting index 0 raises cboKeineTask_SelectedIndexChanged, which enables the action
            // buttons.
            cboKeineTask.Items.Add(StringResourceCache.GetString(39404));
            cboKeineTask.SelectedIndex = 0;
            cboKeineTask.Enabled = true;
            cboKeineTask.Focus();
        }

        /// <summary>
        /// One resource action disables the value editors, and any other action enables them; every
        /// choice enables both action buttons and shows the action as a tooltip.
        /// </summary>
        private void cboKeineTask_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((string)cboKeineTask.SelectedItem == StringResourceCache.GetString(39419))
            {
                tbMainThema.Enabled = false;
                cbMaterialWahl.Enabled = false;
                dateTime_ProjAnfang.Enabled = false;
                cmdThemaLeeren.Enabled = true;
            }
            else
            {
                tbMainThema.Enabled = true;
                cbMaterialWahl.Enabled = true;
                dateTime_ProjAnfang.Enabled = true;
                cmdThemaLeeren.Enabled = true;
            }
            cmdAnpEdit.Enabled = true;
            _ttipfprm.SetToolTip(cboKeineTask, cboKeineTask.SelectedItem.ToString());
        }

        /// <summary>
        /// Copies the list choice into the text box it covers, so the value is read from
        /// tbMainThema whichever editor is showing.
        /// </summary>
        private void cbMaterialWahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbMainThema.Text = cbMaterialWahl.SelectedItem.ToString();
        }

        private void cbDocThema_SelectedIndexChanged(object sender, EventArgs e)
        {
            tbArtikelbezeichnung.Text = cbDocThema.SelectedItem.ToString();
        }

        /// <summary>
        /// The two action buttons differ only in the flag passed to ApplyChanges, and only the
        /// second one enables the close button.
        /// </summary>
        private void cmdThemaLeeren_Click(object sender, EventArgs e)
        {
            ApplyChanges(false);
        }

        private void cmdAnpEdit_Click(object sender, EventArgs e)
        {
            ApplyChanges(true);
            cmdCloseButton.Enabled = true;
        }

        /// <summary>
        /// Also the form's CancelButton, so pressing Esc runs this handler.
        /// </summary>
        private void cmdLeeren_Click(object sender, EventArgs e)
        {
            bolbeforedatereset = true;
            this.Close();
        }

        /// <summary>
        /// cbDocThema.Tag may hold an Inventor document; it is closed with saving skipped, and any
        /// error is ignored so that the ribbon button is still enabled.
        /// </summary>
        private void frmIpropManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (cbDocThema.Tag != null)
            {
                try
                {
                    ((Inventor.Document)cbDocThema.Tag).Close(true);
                }
                catch
                {
                }
            }
            oButto.Enabled = true;
        }

        /// <summary>
        /// Stores the value the picker had when its menu opened, so mnuNow_Click can later put it
        /// back.
        /// </summary>
        private void mnuClear_Click(object sender, EventArgs e)
        {
            _lastSelectedDateEdit = _EditDateNow;
        }

        /// <summary>
        /// Before mnuClear has been used, _lastSelectedDateEdit is default(DateTime), which lies
        /// below DateTimePicker.MinDate, so the assignment throws. Clipboard text that parses as a
        /// date is then used, and otherwise the picker is left unchanged.
        /// </summary>
        private void mnuNow_Click(object sender, EventArgs e)
        {
            DateTime parsed = default(DateTime);
            try
            {
                datumEditControl.Value = _lastSelectedDateEdit;
            }
            catch
            {
                try
                {
                    if (DateTime.TryParse(Clipboard.GetText(), out parsed))
                        datumEditControl.Value = parsed;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// SourceControl is the picker that was right-clicked, and it becomes the target of both
        /// menu items.
        /// </summary>
        private void mnuDateTimePickerContextMenu_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip menu = (ContextMenuStrip)sender;
            datumEditControl = (DateTimePicker)menu.SourceControl;
            _EditDateNow = datumEditControl.Value;
        }

        /// <summary>
        /// Setting Cancel stops the standard help-cursor mode after the form's own help is shown.
        /// </summary>
        private void frmIpropManager_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            ITHilfe.Anzeigen(this.Name);
            e.Cancel = true;
        }

        private void frmIpropManager_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ITHilfe.Anzeigen(this.Name);
        }

        /// <summary>
        /// Saves the location so the constructor can restore it the next time the dialog opens.
        /// </summary>
        private void frmIpropManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            InventorTools.Properties.Settings.Default.LetztePos = this.Location;
            InventorTools.Properties.Settings.Default.Save();
        }

        private void cmdNeutraleDateisperren_Click(object sender, EventArgs e)
        {
            ITHilfe.Anzeigen(this.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) { components.Dispose(); }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The form has no border, so the top-docked pnlTabellenart serves as
        /// the title bar. The editors for the chosen property overlap in two slots, and
        /// cbAbteilung_SelectedIndexChanged decides which of them is visible. Both date pickers
        /// share one context menu.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmIpropManager));
            tabSteuerung = new TabControl();
            allg = new TabPage();
            fpr = new TabPage();
            mat = new TabPage();
            thema = new TabPage();
            picIkone = new PictureBox();
            tp_Log = new TabPage();
            cmdApply = new Button();
            chkLinkAbteilung = new CheckBox();
            rbStandardTabelle = new RadioButton();
            rbAnpTabelle = new RadioButton();
            comboMaterialSuchen = new ComboBox();
            cmdLeeren = new Button();
            prgbApply = new ProgressBar();
            dateTime_ProjEnde = new DateTimePicker();
            mnuDateTimePickerContextMenu = new ContextMenuStrip(components);
            mnuNow = new ToolStripMenuItem();
            mnuClear = new ToolStripMenuItem();
            dateTime_ProjAnfang = new DateTimePicker();
            cbDocThema = new ComboBox();
            cbMaterialWahl = new ComboBox();
            label3 = new Label();
            label2 = new Label();
            label4 = new Label();
            cboKeineTask = new ComboBox();
            cmdThemaLeeren = new Button();
            cmdAnpEdit = new Button();
            label1 = new Label();
            tbArtikelbezeichnung = new TextBox();
            tbMainThema = new TextBox();
            cbAbteilung = new ComboBox();
            _ttipfprm = new ToolTip(components);
            labelMaterialGewaehlt = new Label();
            lblLetzterMaterialFund = new Label();
            label7 = new Label();
            SteuerungUeberschrift = new Panel();
            cmdNeutraleDateisperren = new Button();
            btnLoad = new Button();
            btnFake = new Button();
            cmdCopyLog = new Button();
            pnlTabellenart = new Panel();
            lbAddin = new Label();
            btnLoggingOnOff = new Button();
            cmdMinimizen = new Button();
            lblTitleText = new Label();
            linkLabel1 = new LinkLabel();
            panel1 = new Panel();
            MaterialIcon = new PictureBox();
            panelTabControl = new Panel();
            cmdCloseButton = new Button();
            lblMaterial = new Label();
            lblProjektende = new Label();
            lblProjektbeginn = new Label();
            tabSteuerung.SuspendLayout();
            thema.SuspendLayout();
            ((ISupportInitialize)picIkone).BeginInit();
            mnuDateTimePickerContextMenu.SuspendLayout();
            SteuerungUeberschrift.SuspendLayout();
            pnlTabellenart.SuspendLayout();
            panel1.SuspendLayout();
            ((ISupportInitialize)MaterialIcon).BeginInit();
            panelTabControl.SuspendLayout();
            SuspendLayout();
            // 
            // tabSteuerung
            // 
            tabSteuerung.Controls.Add(allg);
            tabSteuerung.Controls.Add(fpr);
            tabSteuerung.Controls.Add(mat);
            tabSteuerung.Controls.Add(thema);
            tabSteuerung.Controls.Add(tp_Log);
            tabSteuerung.Location = new Point(12, 149);
            tabSteuerung.Name = StringResourceCache.GetString(34229);
            tabSteuerung.SelectedIndex = 0;
            tabSteuerung.Size = new Size(471, 370);
            tabSteuerung.TabIndex = 4;
            // 
            // allg
            // 
            allg.Location = new Point(4, 22);
            allg.Margin = new Padding(0, 3, 0, 3);
            allg.Name = StringResourceCache.GetString(34241);
            allg.Padding = new Padding(3);
            allg.Size = new Size(463, 344);
            allg.TabIndex = 0;
            allg.Text = StringResourceCache.GetString(34248);
            allg.UseVisualStyleBackColor = true;
            // 
            // fpr
            // 
            fpr.Location = new Point(4, 22);
            fpr.Name = StringResourceCache.GetString(34261);
            fpr.Padding = new Padding(3);
            fpr.Size = new Size(463, 344);
            fpr.TabIndex = 1;
            fpr.Text = StringResourceCache.GetString(34478);
            fpr.UseVisualStyleBackColor = true;
            // 
            // mat
            // 
            mat.Location = new Point(4, 22);
            mat.Name = StringResourceCache.GetString(34486);
            mat.Size = new Size(463, 344);
            mat.TabIndex = 2;
            mat.Text = StringResourceCache.GetString(34497);
            mat.UseVisualStyleBackColor = true;
            // 
            // thema
            // 
            thema.Controls.Add(picIkone);
            thema.Location = new Point(4, 22);
            thema.Name = StringResourceCache.GetString(34502);
            thema.Size = new Size(463, 344);
            thema.TabIndex = 3;
            thema.Text = StringResourceCache.GetString(34513);
            thema.UseVisualStyleBackColor = true;
            thema.Enter += new EventHandler(thema_Enter);
            thema.Leave += new EventHandler(thema_Leave);
            // 
            // picIkone
            // 
            picIkone.Image = InventorTools.Properties.Resources.Icon01;
            picIkone.Location = new Point(40, 31);
            picIkone.Name = StringResourceCache.GetString(33202);
            picIkone.Size = new Size(13, 20);
            picIkone.SizeMode = PictureBoxSizeMode.AutoSize;
            picIkone.TabIndex = 0;
            picIkone.TabStop = false;
            // 
            // tp_Log
            // 
            tp_Log.Location = new Point(4, 22);
            tp_Log.Name = StringResourceCache.GetString(33214);
            tp_Log.Size = new Size(463, 344);
            tp_Log.TabIndex = 4;
            tp_Log.Text = StringResourceCache.GetString(33225);
            tp_Log.UseVisualStyleBackColor = true;
            // 
            // cmdApply
            // 
            cmdApply.Location = new Point(114, 7);
            cmdApply.Name = StringResourceCache.GetString(33236);
            cmdApply.Size = new Size(33, 23);
            cmdApply.TabIndex = 6;
            cmdApply.Text = StringResourceCache.GetString(33992);
            cmdApply.UseVisualStyleBackColor = true;
            cmdApply.Visible = false;
            // 
            // chkLinkAbteilung
            // 
            chkLinkAbteilung.AutoSize = true;
            chkLinkAbteilung.Location = new Point(302, 0);
            chkLinkAbteilung.Name = StringResourceCache.GetString(34564);
            chkLinkAbteilung.Size = new Size(106, 17);
            chkLinkAbteilung.TabIndex = 3;
            chkLinkAbteilung.Text = StringResourceCache.GetString(34585);
            chkLinkAbteilung.UseVisualStyleBackColor = true;
            chkLinkAbteilung.CheckedChanged += new EventHandler(chkLinkAbteilung_CheckedChanged);
            // 
            // rbStandardTabelle
            // 
            rbStandardTabelle.AutoSize = true;
            rbStandardTabelle.Location = new Point(133, 0);
            rbStandardTabelle.Name = StringResourceCache.GetString(34601);
            rbStandardTabelle.Size = new Size(160, 17);
            rbStandardTabelle.TabIndex = 2;
            rbStandardTabelle.Text = StringResourceCache.GetString(34612);
            rbStandardTabelle.UseVisualStyleBackColor = true;
            // 
            // rbAnpTabelle
            // 
            rbAnpTabelle.AutoSize = true;
            rbAnpTabelle.Checked = true;
            rbAnpTabelle.Location = new Point(1, 0);
            rbAnpTabelle.Name = StringResourceCache.GetString(34642);
            rbAnpTabelle.Size = new Size(123, 17);
            rbAnpTabelle.TabIndex = 1;
            rbAnpTabelle.TabStop = true;
            rbAnpTabelle.Text = StringResourceCache.GetString(34666);
            rbAnpTabelle.UseVisualStyleBackColor = true;
            rbAnpTabelle.CheckedChanged += new EventHandler(rbAnpTabelle_CheckedChanged);
            // 
            // comboMaterialSuchen
            // 
            comboMaterialSuchen.DropDownStyle = ComboBoxStyle.DropDownList;
            comboMaterialSuchen.DropDownWidth = 400;
            comboMaterialSuchen.FormattingEnabled = true;
            comboMaterialSuchen.Location = new Point(12, 49);
            comboMaterialSuchen.Name = StringResourceCache.GetString(39548);
            comboMaterialSuchen.Size = new Size(407, 21);
            comboMaterialSuchen.Sorted = true;
            comboMaterialSuchen.TabIndex = 0;
            comboMaterialSuchen.SelectedIndexChanged += new EventHandler(comboMaterialSuchen_SelectedIndexChanged);
            // 
            // cmdLeeren
            // 
            cmdLeeren.DialogResult = DialogResult.Cancel;
            cmdLeeren.Location = new Point(399, 7);
            cmdLeeren.Name = StringResourceCache.GetString(34188);
            cmdLeeren.Size = new Size(82, 23);
            cmdLeeren.TabIndex = 3;
            cmdLeeren.Text = StringResourceCache.GetString(34205);
            cmdLeeren.UseVisualStyleBackColor = true;
            cmdLeeren.Click += new EventHandler(cmdLeeren_Click);
            // 
            // prgbApply
            // 
            prgbApply.Location = new Point(170, 703);
            prgbApply.Name = StringResourceCache.GetString(34214);
            prgbApply.Size = new Size(309, 23);
            prgbApply.Step = 1;
            prgbApply.Style = ProgressBarStyle.Continuous;
            prgbApply.TabIndex = 2;
            prgbApply.VisibleChanged += new EventHandler(prgbApply_VisibleChanged);
            // 
            // dateTime_ProjEnde
            // 
            dateTime_ProjEnde.ContextMenuStrip = mnuDateTimePickerContextMenu;
            dateTime_ProjEnde.CustomFormat = StringResourceCache.GetString(34033);
            dateTime_ProjEnde.Format = DateTimePickerFormat.Custom;
            dateTime_ProjEnde.Location = new Point(55, 689);
            dateTime_ProjEnde.Name = StringResourceCache.GetString(34396);
            dateTime_ProjEnde.Size = new Size(147, 20);
            dateTime_ProjEnde.TabIndex = 7;
            dateTime_ProjEnde.Visible = false;
            // 
            // mnuDateTimePickerContextMenu
            // 
            mnuDateTimePickerContextMenu.Items.AddRange(new ToolStripItem[] { mnuNow, mnuClear });
            mnuDateTimePickerContextMenu.Name = StringResourceCache.GetString(34426);
            mnuDateTimePickerContextMenu.Size = new Size(122, 48);
            mnuDateTimePickerContextMenu.Opening += new CancelEventHandler(mnuDateTimePickerContextMenu_Opening);
            // 
            // mnuNow
            // 
            mnuNow.Name = StringResourceCache.GetString(33164);
            mnuNow.Size = new Size(121, 22);
            mnuNow.Text = StringResourceCache.GetString(33192);
            mnuNow.Click += new EventHandler(mnuNow_Click);
            // 
            // mnuClear
            // 
            mnuClear.Name = StringResourceCache.GetString(33996);
            mnuClear.Size = new Size(121, 22);
            mnuClear.Text = StringResourceCache.GetString(34022);
            mnuClear.Click += new EventHandler(mnuClear_Click);
            // 
            // dateTime_ProjAnfang
            // 
            dateTime_ProjAnfang.ContextMenuStrip = mnuDateTimePickerContextMenu;
            dateTime_ProjAnfang.CustomFormat = StringResourceCache.GetString(34033);
            dateTime_ProjAnfang.Format = DateTimePickerFormat.Custom;
            dateTime_ProjAnfang.Location = new Point(333, 636);
            dateTime_ProjAnfang.Name = StringResourceCache.GetString(33797);
            dateTime_ProjAnfang.Size = new Size(147, 20);
            dateTime_ProjAnfang.TabIndex = 4;
            dateTime_ProjAnfang.Visible = false;
            // 
            // cbDocThema
            // 
            cbDocThema.DropDownStyle = ComboBoxStyle.DropDownList;
            cbDocThema.FormattingEnabled = true;
            cbDocThema.Items.AddRange(new object[] { StringResourceCache.GetString(33827), StringResourceCache.GetString(33828) });
            cbDocThema.Location = new Point(25, 673);
            cbDocThema.Name = StringResourceCache.GetString(33835);
            cbDocThema.Size = new Size(225, 21);
            cbDocThema.Sorted = true;
            cbDocThema.TabIndex = 6;
            cbDocThema.Visible = false;
            cbDocThema.SelectedIndexChanged += new EventHandler(cbDocThema_SelectedIndexChanged);
            // 
            // cbMaterialWahl
            // 
            cbMaterialWahl.DropDownStyle = ComboBoxStyle.DropDownList;
            cbMaterialWahl.FormattingEnabled = true;
            cbMaterialWahl.Items.AddRange(new object[] { StringResourceCache.GetString(33827), StringResourceCache.GetString(33828) });
            cbMaterialWahl.Location = new Point(333, 625);
            cbMaterialWahl.Name = StringResourceCache.GetString(33043);
            cbMaterialWahl.Size = new Size(147, 21);
            cbMaterialWahl.Sorted = true;
            cbMaterialWahl.TabIndex = 3;
            cbMaterialWahl.Visible = false;
            cbMaterialWahl.SelectedIndexChanged += new EventHandler(cbMaterialWahl_SelectedIndexChanged);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(329, 594);
            label3.Name = StringResourceCache.GetString(33063);
            label3.Size = new Size(33, 13);
            label3.TabIndex = 12;
            label3.Text = StringResourceCache.GetString(33068);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(170, 594);
            label2.Name = StringResourceCache.GetString(33077);
            label2.Size = new Size(48, 13);
            label2.TabIndex = 11;
            label2.Text = StringResourceCache.GetString(33082);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(12, 594);
            label4.Name = StringResourceCache.GetString(33093);
            label4.Size = new Size(48, 13);
            label4.TabIndex = 10;
            label4.Text = StringResourceCache.GetString(33098);
            // 
            // cboKeineTask
            // 
            cboKeineTask.DropDownStyle = ComboBoxStyle.DropDownList;
            cboKeineTask.DropDownWidth = 130;
            cboKeineTask.Enabled = false;
            cboKeineTask.FormattingEnabled = true;
            cboKeineTask.Location = new Point(173, 613);
            cboKeineTask.Name = StringResourceCache.GetString(33108);
            cboKeineTask.Size = new Size(148, 21);
            cboKeineTask.TabIndex = 1;
            cboKeineTask.SelectedIndexChanged += new EventHandler(cboKeineTask_SelectedIndexChanged);
            // 
            // cmdThemaLeeren
            // 
            cmdThemaLeeren.Enabled = false;
            cmdThemaLeeren.Location = new Point(310, 660);
            cmdThemaLeeren.Name = StringResourceCache.GetString(33122);
            cmdThemaLeeren.Size = new Size(82, 23);
            cmdThemaLeeren.TabIndex = 8;
            cmdThemaLeeren.Text = StringResourceCache.GetString(34107);
            cmdThemaLeeren.UseVisualStyleBackColor = true;
            cmdThemaLeeren.Click += new EventHandler(cmdThemaLeeren_Click);
            // 
            // cmdAnpEdit
            // 
            cmdAnpEdit.Enabled = false;
            cmdAnpEdit.Location = new Point(398, 660);
            cmdAnpEdit.Name = StringResourceCache.GetString(34112);
            cmdAnpEdit.Size = new Size(82, 23);
            cmdAnpEdit.TabIndex = 9;
            cmdAnpEdit.Text = StringResourceCache.GetString(34137);
            cmdAnpEdit.UseVisualStyleBackColor = true;
            cmdAnpEdit.Click += new EventHandler(cmdAnpEdit_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(12, 643);
            label1.Name = StringResourceCache.GetString(34144);
            label1.Size = new Size(80, 13);
            label1.TabIndex = 13;
            label1.Text = StringResourceCache.GetString(34153);
            // 
            // tbArtikelbezeichnung
            // 
            tbArtikelbezeichnung.Location = new Point(12, 662);
            tbArtikelbezeichnung.Name = StringResourceCache.GetString(34169);
            tbArtikelbezeichnung.Size = new Size(225, 20);
            tbArtikelbezeichnung.TabIndex = 5;
            // 
            // tbMainThema
            // 
            tbMainThema.Location = new Point(332, 614);
            tbMainThema.Name = StringResourceCache.GetString(34758);
            tbMainThema.Size = new Size(147, 20);
            tbMainThema.TabIndex = 2;
            // 
            // cbAbteilung
            // 
            cbAbteilung.DropDownStyle = ComboBoxStyle.DropDownList;
            cbAbteilung.DropDownWidth = 175;
            cbAbteilung.FormattingEnabled = true;
            cbAbteilung.Location = new Point(12, 613);
            cbAbteilung.Name = StringResourceCache.GetString(34776);
            cbAbteilung.Size = new Size(148, 21);
            cbAbteilung.Sorted = true;
            cbAbteilung.TabIndex = 0;
            cbAbteilung.SelectedIndexChanged += new EventHandler(cbAbteilung_SelectedIndexChanged);
            // 
            // labelMaterialGewaehlt
            // 
            labelMaterialGewaehlt.AutoSize = true;
            labelMaterialGewaehlt.Location = new Point(15, 717);
            labelMaterialGewaehlt.Name = StringResourceCache.GetString(34788);
            labelMaterialGewaehlt.Size = new Size(83, 13);
            labelMaterialGewaehlt.TabIndex = 1;
            labelMaterialGewaehlt.Text = StringResourceCache.GetString(34804);
            labelMaterialGewaehlt.Visible = false;
            // 
            // lblLetzterMaterialFund
            // 
            lblLetzterMaterialFund.AutoSize = true;
            lblLetzterMaterialFund.Location = new Point(15, 695);
            lblLetzterMaterialFund.Name = StringResourceCache.GetString(34433);
            lblLetzterMaterialFund.Size = new Size(22, 13);
            lblLetzterMaterialFund.TabIndex = 0;
            lblLetzterMaterialFund.Text = StringResourceCache.GetString(34445);
            lblLetzterMaterialFund.Visible = false;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(4, 17);
            label7.Name = StringResourceCache.GetString(34449);
            label7.Size = new Size(155, 13);
            label7.TabIndex = 7;
            label7.Text = StringResourceCache.GetString(34449);
            label7.Visible = false;
            // 
            // SteuerungUeberschrift
            // 
            SteuerungUeberschrift.BackColor = SystemColors.Control;
            SteuerungUeberschrift.BorderStyle = BorderStyle.FixedSingle;
            SteuerungUeberschrift.Controls.Add(cmdNeutraleDateisperren);
            SteuerungUeberschrift.Controls.Add(cmdApply);
            SteuerungUeberschrift.Controls.Add(cmdLeeren);
            SteuerungUeberschrift.Controls.Add(label7);
            SteuerungUeberschrift.Dock = DockStyle.Bottom;
            SteuerungUeberschrift.Location = new Point(0, 814);
            SteuerungUeberschrift.Name = StringResourceCache.GetString(34268);
            SteuerungUeberschrift.Size = new Size(496, 39);
            SteuerungUeberschrift.TabIndex = 9;
            // 
            // cmdNeutraleDateisperren
            // 
            cmdNeutraleDateisperren.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdNeutraleDateisperren.Image = InventorTools.Properties.Resources.Icon08;
            cmdNeutraleDateisperren.Location = new Point(367, 6);
            cmdNeutraleDateisperren.Name = StringResourceCache.GetString(34280);
            cmdNeutraleDateisperren.Size = new Size(24, 24);
            cmdNeutraleDateisperren.TabIndex = 50;
            cmdNeutraleDateisperren.UseVisualStyleBackColor = true;
            cmdNeutraleDateisperren.Click += new EventHandler(cmdNeutraleDateisperren_Click);
            // 
            // btnLoad
            // 
            btnLoad.Location = new Point(251, 525);
            btnLoad.Name = StringResourceCache.GetString(34288);
            btnLoad.Size = new Size(228, 23);
            btnLoad.TabIndex = 13;
            btnLoad.Text = StringResourceCache.GetString(34054);
            btnLoad.UseVisualStyleBackColor = true;
            btnLoad.Click += new EventHandler(btnLoad_Click);
            // 
            // btnFake
            // 
            btnFake.Location = new Point(15, 525);
            btnFake.Name = StringResourceCache.GetString(34086);
            btnFake.Size = new Size(228, 23);
            btnFake.TabIndex = 12;
            btnFake.Text = StringResourceCache.GetString(33931);
            btnFake.UseVisualStyleBackColor = true;
            btnFake.Click += new EventHandler(btnFake_Click);
            // 
            // cmdCopyLog
            // 
            cmdCopyLog.Location = new Point(256, 662);
            cmdCopyLog.Name = StringResourceCache.GetString(33964);
            cmdCopyLog.Size = new Size(26, 23);
            cmdCopyLog.TabIndex = 14;
            cmdCopyLog.Text = StringResourceCache.GetString(33992);
            cmdCopyLog.UseVisualStyleBackColor = true;
            cmdCopyLog.Visible = false;
            cmdCopyLog.Click += new EventHandler(cmdCopyLog_Click);
            // 
            // pnlTabellenart
            // 
            pnlTabellenart.BackColor = SystemColors.Control;
            pnlTabellenart.Controls.Add(lbAddin);
            pnlTabellenart.Controls.Add(btnLoggingOnOff);
            pnlTabellenart.Controls.Add(cmdMinimizen);
            pnlTabellenart.Controls.Add(lblTitleText);
            pnlTabellenart.Controls.Add(linkLabel1);
            pnlTabellenart.Dock = DockStyle.Top;
            pnlTabellenart.Location = new Point(0, 0);
            pnlTabellenart.Name = StringResourceCache.GetString(34531);
            pnlTabellenart.Size = new Size(496, 69);
            pnlTabellenart.TabIndex = 79;
            // 
            // lbAddin
            // 
            lbAddin.AutoSize = true;
            lbAddin.Location = new Point(12, 43);
            lbAddin.Margin = new Padding(12, 0, 3, 0);
            lbAddin.Name = StringResourceCache.GetString(34543);
            lbAddin.Size = new Size(99, 13);
            lbAddin.TabIndex = 3;
            lbAddin.Text = StringResourceCache.GetString(34548);
            // 
            // btnLoggingOnOff
            // 
            btnLoggingOnOff.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnLoggingOnOff.FlatAppearance.BorderSize = 0;
            btnLoggingOnOff.FlatStyle = FlatStyle.Flat;
            btnLoggingOnOff.Font = new Font(StringResourceCache.GetString(39468), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLoggingOnOff.Location = new Point(442, 3);
            btnLoggingOnOff.Name = StringResourceCache.GetString(34313);
            btnLoggingOnOff.Size = new Size(24, 24);
            btnLoggingOnOff.TabIndex = 1;
            btnLoggingOnOff.Text = StringResourceCache.GetString(34329);
            btnLoggingOnOff.UseVisualStyleBackColor = true;
            // 
            // cmdMinimizen
            // 
            cmdMinimizen.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cmdMinimizen.DialogResult = DialogResult.Cancel;
            cmdMinimizen.FlatAppearance.BorderSize = 0;
            cmdMinimizen.FlatStyle = FlatStyle.Flat;
            cmdMinimizen.Font = new Font(StringResourceCache.GetString(39468), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            cmdMinimizen.Location = new Point(469, 3);
            cmdMinimizen.Name = StringResourceCache.GetString(39485);
            cmdMinimizen.Size = new Size(24, 24);
            cmdMinimizen.TabIndex = 2;
            cmdMinimizen.Text = StringResourceCache.GetString(39496);
            cmdMinimizen.UseVisualStyleBackColor = true;
            // 
            // lblTitleText
            // 
            lblTitleText.AutoSize = true;
            lblTitleText.Font = new Font(StringResourceCache.GetString(39498), 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitleText.ForeColor = Color.FromArgb(8, 82, 161);
            lblTitleText.Location = new Point(3, 9);
            lblTitleText.Name = StringResourceCache.GetString(39509);
            lblTitleText.Size = new Size(290, 30);
            lblTitleText.TabIndex = 0;
            lblTitleText.Text = StringResourceCache.GetString(39521);
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Location = new Point(371, 43);
            linkLabel1.Margin = new Padding(0);
            linkLabel1.Name = StringResourceCache.GetString(33254);
            linkLabel1.Size = new Size(112, 13);
            linkLabel1.TabIndex = 32;
            linkLabel1.UseCompatibleTextRendering = true;
            linkLabel1.Text = StringResourceCache.GetString(33277);
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.Window;
            panel1.Controls.Add(MaterialIcon);
            panel1.Controls.Add(panelTabControl);
            panel1.Controls.Add(cmdCopyLog);
            panel1.Controls.Add(dateTime_ProjEnde);
            panel1.Controls.Add(btnLoad);
            panel1.Controls.Add(dateTime_ProjAnfang);
            panel1.Controls.Add(btnFake);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(cmdCloseButton);
            panel1.Controls.Add(cbDocThema);
            panel1.Controls.Add(cbAbteilung);
            panel1.Controls.Add(cbMaterialWahl);
            panel1.Controls.Add(tbMainThema);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(tbArtikelbezeichnung);
            panel1.Controls.Add(tabSteuerung);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(lblMaterial);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(lblProjektende);
            panel1.Controls.Add(cmdAnpEdit);
            panel1.Controls.Add(lblProjektbeginn);
            panel1.Controls.Add(cboKeineTask);
            panel1.Controls.Add(cmdThemaLeeren);
            panel1.Controls.Add(labelMaterialGewaehlt);
            panel1.Controls.Add(comboMaterialSuchen);
            panel1.Controls.Add(lblLetzterMaterialFund);
            panel1.Controls.Add(prgbApply);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 69);
            panel1.Name = StringResourceCache.GetString(34738);
            panel1.Size = new Size(496, 745);
            panel1.TabIndex = 80;
            // 
            // MaterialIcon
            // 
            MaterialIcon.Image = InventorTools.Properties.Resources.Icon02;
            MaterialIcon.Location = new Point(427, 15);
            MaterialIcon.Name = StringResourceCache.GetString(34748);
            MaterialIcon.Size = new Size(56, 91);
            MaterialIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            MaterialIcon.TabIndex = 0;
            MaterialIcon.TabStop = false;
            // 
            // panelTabControl
            // 
            panelTabControl.Controls.Add(rbAnpTabelle);
            panelTabControl.Controls.Add(rbStandardTabelle);
            panelTabControl.Controls.Add(chkLinkAbteilung);
            panelTabControl.Location = new Point(12, 76);
            panelTabControl.Name = StringResourceCache.GetString(33906);
            panelTabControl.Size = new Size(413, 30);
            panelTabControl.TabIndex = 80;
            // 
            // cmdCloseButton
            // 
            cmdCloseButton.Enabled = false;
            cmdCloseButton.Image = (Image)resources.GetObject(StringResourceCache.GetString(33915));
            cmdCloseButton.Location = new Point(454, 136);
            cmdCloseButton.Name = StringResourceCache.GetString(34707);
            cmdCloseButton.Size = new Size(28, 28);
            cmdCloseButton.TabIndex = 5;
            cmdCloseButton.UseVisualStyleBackColor = true;
            cmdCloseButton.Click += new EventHandler(cmdCloseButton_Click);
            // 
            // lblMaterial
            // 
            lblMaterial.AutoSize = true;
            lblMaterial.Font = new Font(StringResourceCache.GetString(34725), 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblMaterial.ForeColor = Color.FromArgb(45, 107, 174);
            lblMaterial.Location = new Point(10, 563);
            lblMaterial.Margin = new Padding(3, 12, 3, 6);
            lblMaterial.Name = StringResourceCache.GetString(34333);
            lblMaterial.Size = new Size(231, 25);
            lblMaterial.TabIndex = 79;
            lblMaterial.Text = StringResourceCache.GetString(34347);
            // 
            // lblProjektende
            // 
            lblProjektende.AutoSize = true;
            lblProjektende.Font = new Font(StringResourceCache.GetString(34725), 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProjektende.ForeColor = Color.FromArgb(45, 107, 174);
            lblProjektende.Location = new Point(7, 115);
            lblProjektende.Margin = new Padding(3, 12, 3, 6);
            lblProjektende.Name = StringResourceCache.GetString(34338);
            lblProjektende.Size = new Size(177, 25);
            lblProjektende.TabIndex = 79;
            lblProjektende.Text = StringResourceCache.GetString(34375);
            // 
            // lblProjektbeginn
            // 
            lblProjektbeginn.AutoSize = true;
            lblProjektbeginn.Font = new Font(StringResourceCache.GetString(34725), 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblProjektbeginn.ForeColor = Color.FromArgb(45, 107, 174);
            lblProjektbeginn.Location = new Point(7, 15);
            lblProjektbeginn.Margin = new Padding(3, 12, 3, 6);
            lblProjektbeginn.Name = StringResourceCache.GetString(33855);
            lblProjektbeginn.Size = new Size(156, 25);
            lblProjektbeginn.TabIndex = 79;
            lblProjektbeginn.Text = StringResourceCache.GetString(33860);
            // 
            // frmIpropManager
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            CancelButton = cmdLeeren;
            ClientSize = new Size(496, 853);
            Controls.Add(panel1);
            Controls.Add(pnlTabellenart);
            Controls.Add(SteuerungUeberschrift);
            ForeColor = Color.FromArgb(96, 95, 94);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Icon = (Icon)resources.GetObject(StringResourceCache.GetString(33881));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = StringResourceCache.GetString(33890);
            Text = StringResourceCache.GetString(39521);
            HelpButtonClicked += new CancelEventHandler(frmIpropManager_HelpButtonClicked);
            FormClosing += new FormClosingEventHandler(frmIpropManager_FormClosing);
            FormClosed += new FormClosedEventHandler(frmIpropManager_FormClosed);
            Load += new EventHandler(frmIpropManager_Load);
            HelpRequested += new HelpEventHandler(frmIpropManager_HelpRequested);
            tabSteuerung.ResumeLayout(false);
            thema.ResumeLayout(false);
            thema.PerformLayout();
            ((ISupportInitialize)picIkone).EndInit();
            mnuDateTimePickerContextMenu.ResumeLayout(false);
            SteuerungUeberschrift.ResumeLayout(false);
            SteuerungUeberschrift.PerformLayout();
            pnlTabellenart.ResumeLayout(false);
            pnlTabellenart.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)MaterialIcon).EndInit();
            panelTabControl.ResumeLayout(false);
            panelTabControl.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Compares a name with the Name of a stored PropertyValue.
        /// </summary>
        private sealed class NameFilter
        {
            /// <summary>
            /// Must be assigned before Matches is called, because Matches reads its Name.
            /// </summary>
            public PropertyValue settings;

            public NameFilter()
            {
            }

            /// <summary>
            /// Compares ordinally and case-sensitively, and two null names count as equal.
            /// </summary>
            internal bool Matches(string name)
            {
                return string.Equals(name, settings.Name);
            }
        }
    }
}

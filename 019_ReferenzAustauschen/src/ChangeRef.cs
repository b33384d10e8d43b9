/*
 * Shows a borderless dialog inside Inventor that lists the files referenced by the active document
 * and lets the user enter a replacement path for each, then swaps those references. The
 * constructor gives the form Inventor's main window as its owner, disables the button that opened
 * it, and restores the saved position and size. FormClosing saves position and size again, and
 * FormClosed re-enables the button. On Load a licence check decides whether the form stays open;
 * if it does, one row of five controls is built in pnlMain for each named reference.
 * btnStart_Click checks the entered paths and calls ReplaceReference row by row, and depends on
 * the row controls staying in pnlMain in the order Load adds them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InventorTools;

namespace ReferenzAustauschen
{
    /// <summary>
    /// Because the form has no border, WndProc and the mouse handlers supply edge resizing and
    /// dragging by the header.
    /// </summary>
    public class ChangeRef : Form
    {
        /// <summary>
        /// With SetWindowLong this index sets the window's owner, not a child-style parent.
        /// </summary>
        public static readonly int GWL_HWNDPARENT = -8;

        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public String Firmenlizenz;
        Inventor.Application oApp;
        Inventor.ButtonDefinition oButton;
        private string BaseDir = "";

        /// <summary>
        /// Hit-test codes returned from WM_NCHITTEST tell Windows that the cursor is on a resize
        /// edge or corner, so the user can resize the borderless form with the mouse.
        /// </summary>
        private const int HTBOTTOM = 15;
        private const int HTBOTTOMLEFT = 16;
        private const int HTBOTTOMRIGHT = 17;
        private const int HTLEFT = 0xA;
        private const int HTRIGHT = 0xB;
        private const int HTTOP = 0xC;
        private const int HTTOPLEFT = 0xD;
        private const int HTTOPRIGHT = 0xE;
        private const int WM_NCHITTEST = 0x84;

        /// <summary>
        /// Drag state shared by the three mouse handlers: the flag is set on MouseDown and cleared
        /// on MouseUp, and the point is the grab offset inside the control that was pressed.
        /// </summary>
        bool _dragging = false;
        Point _start_point = new Point(0, 0);

        /// <summary>
        /// Any dialog must be closed for FormClosed to run, which is the only place in this class
        /// that turns oButton back on.
        /// </summary>
        public ChangeRef(Inventor.Application _oApp, Inventor.ButtonDefinition oButton)
        {
            //Init Text in diesem Programm
            InitializeComponent();

            //Inventorisierung
            this.oApp = _oApp;
            this.oButton = oButton;
            // Makes Inventor's main frame the owner of this window, so the dialog stays in front
            // of it.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, oApp.MainFrameHWND);

            //Button auf inaktiv setzen
            oButton.Enabled = false;

            this.AutoScaleMode = AutoScaleMode.Dpi;
            // Both the header panel and the title label start a drag, so the whole top strip acts
            // as a title bar.
            this.pnlMenu.MouseDown += new MouseEventHandler(this.FormMain_MouseDown);
            this.pnlMenu.MouseMove += new MouseEventHandler(this.FormMain_MouseMove);
            this.pnlMenu.MouseUp += new MouseEventHandler(this.FormMain_MouseUp);
            this.lblTitle.MouseDown += new MouseEventHandler(this.FormMain_MouseDown);
            this.lblTitle.MouseMove += new MouseEventHandler(this.FormMain_MouseMove);
            this.lblTitle.MouseUp += new MouseEventHandler(this.FormMain_MouseUp);
            this.btnClose.MouseEnter += new EventHandler(this.btnClose_MouseEnter);
            this.btnClose.MouseLeave += new EventHandler(this.btnClose_MouseLeave);
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.btnMinimize.MouseEnter += new EventHandler(this.btnMinimize_MouseEnter);
            this.btnMinimize.MouseLeave += new EventHandler(this.btnMinimize_MouseLeave);
            this.btnMinimize.Click += new EventHandler(this.btnMinimize_Click);
            this.lblHyperlink.Click += new EventHandler(this.lblHyperlink_Click);
            this.Padding = new Padding(4);
            this.BackColor = Color.FromArgb(242, 197, 106);

            //Position des Windows zuweisen
            Point p = Properties.Settings.Default.LetztePos;
            // Coordinates below zero are raised to 0 so the restored window does not start above
            // or left of the screen origin; coordinates that are too large are not limited.
            if (p.X < 0) p.X = 0;
            if (p.Y < 0) p.Y = 0;
            this.Location = p;
            // The size comes straight from settings; MinimumSize set in InitializeComponent still
            // limits it to at least 550 x 399.
            this.Size = Properties.Settings.Default.LetzteSize;
        }

        protected override void WndProc(ref Message m)
        {
            // The default handling runs first, so its result is kept for every message and every
            // point outside the 5-pixel edge band.
            base.WndProc(ref m);
            switch (m.Msg)
            {
                case WM_NCHITTEST:
                    // LParam carries the screen cursor position, X in the low 16 bits and Y in the
                    // high 16 bits, each a signed value. It is converted to client coordinates
                    // before the edge test.
                    Point position = new Point(unchecked((short)(m.LParam.ToInt64() & 0xFFFF)), unchecked((short)(m.LParam.ToInt64() >> 16 & 0xFFFF)));
                    position = PointToClient(position);

                    // Corners are tested before edges, because a corner point also passes the
                    // single-edge tests. For example, client point (2, 3) returns HTTOPLEFT and
                    // never reaches the HTLEFT test.
                    if (position.X <= 5 && position.Y <= 5)
                    {
                        m.Result = new IntPtr(HTTOPLEFT); return;
                    }
                    if (position.X >= Width - 5 && position.Y <= 5)
                    {
                        m.Result = new IntPtr(HTTOPRIGHT); return;
                    }
                    if (position.X <= 5 && position.Y >= Height - 5)
                    {
                        m.Result = new IntPtr(HTBOTTOMLEFT); return;
                    }
                    if (position.X >= Width - 5 && position.Y >= Height - 5)
                    {
                        m.Result = new IntPtr(HTBOTTOMRIGHT); return;
                    }
                    if (position.X <= 5)
                    {
                        m.Result = new IntPtr(HTLEFT); return;
                    }
                    if (position.X >= Width - 5)
                    {
                        m.Result = new IntPtr(HTRIGHT); return;
                    }
                    if (position.Y <= 5)
                    {
                        m.Result = new IntPtr(HTTOP); return;
                    }
                    if (position.Y >= Height - 5)
                    {
                        // If no test matches, m.Result keeps the value set by base.WndProc, so the
                        // interior behaves as normal client area.
                        m.Result = new IntPtr(HTBOTTOM);
                    }
                    break;
            }
        }


        #region Code zum Verschieben 

        /// <summary>
        /// e.X and e.Y are relative to the control that was pressed, so the grab point is stored in
        /// that control's coordinates.
        /// </summary>
        private void FormMain_MouseDown(object sender, MouseEventArgs e)
        {
            _dragging = true;
            _start_point = new Point(e.X, e.Y);
        }

        private void FormMain_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragging)
            {
                // The form moves by the pointer's offset from the grab point. Example: grabbed at
                // (10, 10), event at (15, 12) moves the form 5 right and 2 down. Because the
                // control moves with the form, later events are measured against the same grab
                // point.
                Location = new Point(Location.X - this._start_point.X + e.X, Location.Y - this._start_point.Y + e.Y);
                // Repaints at once so the window does not lag behind the pointer.
                this.Update();
            }
        }

        private void FormMain_MouseUp(object sender, MouseEventArgs e)
        {
            _dragging = false;
        }

        private void btnMinimize_MouseEnter(object sender, EventArgs e)
        {
            // The hover colours are undone in MouseLeave by setting the same Window/ControlText
            // pair that the designer gives pnlMenu.
            btnMinimize.BackColor = SystemColors.HotTrack;
            btnMinimize.ForeColor = Color.White;
        }

        private void btnMinimize_MouseLeave(object sender, EventArgs e)
        {
            btnMinimize.BackColor = SystemColors.Window;
            btnMinimize.ForeColor = SystemColors.ControlText;
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            btnClose.ForeColor = Color.Red;
            btnClose.BackColor = Color.White;
        }

        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            btnClose.ForeColor = SystemColors.ControlText;
            btnClose.BackColor = SystemColors.Window;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblHyperlink_Click(object sender, EventArgs e)
        {
            Tools.ShowLink("http://www.customer-portal.example");
        }
        #endregion


        /// <summary>
        /// Runs once before the form is first shown. Both early exits dispose the form without
        /// building any rows.
        /// </summary>
        private void ChangeRef_Load(object sender, EventArgs e)
        {
            // With no open document there is no ActiveDocument to read below, so the form shows a
            // message and stops.
            if (oApp.Documents.Count == 0)
            {
                MessageBox.Show("Die Referenzinformationen wurden ausgetauscht." + Environment.NewLine + Environment.NewLine +
                        "Öffnen Sie die Zeichnung oder das Modell ohne es zu aktualisieren, um die Referenzen neu zu laden.",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Dispose();
                return;
            }

            // Any exception in the licence block is swallowed and leaves this false, which
            // disposes the form.
            bool firmenlic = false;
            try
            {
                InventorTools.AuthorizationChecker oItAut = new InventorTools.AuthorizationChecker("<LICENSE-KEY>");
                // The licence file is looked up in the folder of the assembly's code base.
                string lizPfad = System.IO.Path.GetDirectoryName(new Uri(typeof(ChangeRef).Assembly.CodeBase).LocalPath) + "\\ReferenzAustauschen.lic";
                string id2 = "ReferenzAustauschen";
                String liz = Tools.readFile(lizPfad);
                // A non-empty licence file next to the assembly replaces the default id passed to
                // ist_autorisiert.
                if (Tools.StringLength32(liz) > 0)
                    id2 = liz;
                firmenlic = oItAut.ist_autorisiert("<PRODUCT-ID>", id2, "");
            }
            catch { }

            if (!firmenlic)
            {
                this.Dispose();
                return;
            }

            //Build-Datum ermitteln
            string buildDateStr = Tools.getAssemblyBuildDate("dd.MM.yyyy", "de-DE");
            // An empty build date hides the label instead of showing the text "Build" alone.
            if (buildDateStr != "")
                this.lblLastBuild.Text = "Build " + buildDateStr;
            else
                this.lblLastBuild.Visible = false;

            Inventor.File oAsmDoc = oApp.ActiveDocument.File;
            // The arrays are sized to all descriptors, but only the first posAbstand entries are
            // filled, because descriptors with no file name are skipped.
            int dateiAnzahl = oAsmDoc.ReferencedFileDescriptors.Count;
            Label[] getA = new Label[dateiAnzahl];
            Label[] changeA = new Label[dateiAnzahl];
            TextBox[] txtGetA = new TextBox[dateiAnzahl];
            TextBox[] txtNewA = new TextBox[dateiAnzahl];
            Button[] btnOpenNewA = new Button[dateiAnzahl];
            int ganzeLänge = 60;
            int posAbstand = 0;
            System.Windows.Forms.Control ctrlPnlMain = this.pnlMain;
            // Clearing the panel makes the row controls the only children, so each row takes
            // exactly five Controls indexes (5r to 5r+4). Later loops depend on this.
            ctrlPnlMain.Controls.Clear();
            //--- Maximale Länge der alten Datei ermitteln, um Abstandelemente passend auszulegen ---
            int ausgeschrLänge = 0;
            int descriptorIndex = -1;

            //--- TextElemente darstellen ----
            foreach (Inventor.FileDescriptor oFileDescriptor in oAsmDoc.ReferencedFileDescriptors)
            {
                descriptorIndex++;
                // Descriptors without a full file name get no row, and posAbstand advances only
                // for rows that are actually added. descriptorIndex counts every descriptor.
                if (oFileDescriptor.FullFileName != null)
                {
                    getA[posAbstand] = new Label();
                    getA[posAbstand].AutoSize = true;
                    // Rows are 60 px apart. In each row the old-path pair sits near the top and
                    // the new-path pair 27 px below it.
                    getA[posAbstand].Location = new Point(3, 13 + posAbstand * ganzeLänge);
                    // TabIndex 5r to 5r+4 keeps tab order label, label, old box, new box, button
                    // within row r.
                    getA[posAbstand].TabIndex = 5 * posAbstand;
                    getA[posAbstand].Text = "Alt:";
                    getA[posAbstand].Name = "label" + posAbstand.ToString();
                    pnlMain.Controls.Add(getA[posAbstand]);
                    if (getA[posAbstand].Width > ausgeschrLänge)
                    {
                        ausgeschrLänge = getA[posAbstand].Width;
                    }
                    changeA[posAbstand] = new Label();
                    changeA[posAbstand].AutoSize = true;
                    changeA[posAbstand].Location = new Point(3, 40 + posAbstand * ganzeLänge);
                    changeA[posAbstand].TabIndex = 5 * posAbstand + 1;
                    changeA[posAbstand].Text = "Neu:";
                    changeA[posAbstand].Name = "labelChange" + posAbstand.ToString();
                    pnlMain.Controls.Add(changeA[posAbstand]);
                    if (changeA[posAbstand].Width > ausgeschrLänge)
                    {
                        ausgeschrLänge = changeA[posAbstand].Width;
                    }
                    txtGetA[posAbstand] = new TextBox();
                    txtGetA[posAbstand].Location = new Point(39, 10 + posAbstand * ganzeLänge);
                    txtGetA[posAbstand].TabIndex = 5 * posAbstand + 2;
                    txtGetA[posAbstand].Height = 20;
                    txtGetA[posAbstand].Text = oFileDescriptor.FullFileName;
                    txtGetA[posAbstand].ReadOnly = true;
                    txtGetA[posAbstand].TextAlign = HorizontalAlignment.Right;
                    txtGetA[posAbstand].Name = "txtGet" + posAbstand.ToString();
                    // The row index on the old-path box and the button matches the numeric suffix
                    // in the control names.
                    txtGetA[posAbstand].Tag = posAbstand;
                    txtGetA[posAbstand].Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    pnlMain.Controls.Add(txtGetA[posAbstand]);

                    txtNewA[posAbstand] = new TextBox();
                    txtNewA[posAbstand].Location = new Point(39, 37 + posAbstand * ganzeLänge);
                    txtNewA[posAbstand].TabIndex = 5 * posAbstand + 3;
                    txtNewA[posAbstand].Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                    txtNewA[posAbstand].Height = 20;
                    txtNewA[posAbstand].TextAlign = HorizontalAlignment.Right;
                    txtNewA[posAbstand].Name = "txtNew" + posAbstand.ToString();
                    // Unlike the other Tags, this is the descriptor's position among all
                    // descriptors. Example: if descriptor 0 has no name and descriptor 1 does, row
                    // 0 gets Tag 1, and btnStart_Click then uses ReferencedFileDescriptors[2].
                    txtNewA[posAbstand].Tag = descriptorIndex;
                    pnlMain.Controls.Add(txtNewA[posAbstand]);

                    btnOpenNewA[posAbstand] = new Button();
                    btnOpenNewA[posAbstand].Anchor = (AnchorStyles.Top | AnchorStyles.Right);
                    btnOpenNewA[posAbstand].TabIndex = 5 * posAbstand + 4;
                    btnOpenNewA[posAbstand].Width = 28;
                    btnOpenNewA[posAbstand].Height = 23;
                    btnOpenNewA[posAbstand].Text = "…";
                    btnOpenNewA[posAbstand].Name = "btnOpenNew" + posAbstand.ToString();
                    btnOpenNewA[posAbstand].Tag = posAbstand;
                    // Each browse button shares one handler and is told apart by its Tag.
                    btnOpenNewA[posAbstand].Click += new EventHandler(this.btnOpenNewClick);
                    pnlMain.Controls.Add(btnOpenNewA[posAbstand]);

                    posAbstand++;
                }
            }

            //TextBoxSize anpassen
            int textBoxToSize = this.pnlMain.Width - 9 - ausgeschrLänge - 9 - 28 - 9 - 21;
            for (int i = 0; i < ctrlPnlMain.Controls.Count; i++)
            {
                if (ctrlPnlMain.Controls[i].Name.StartsWith("txtGet"))
                {
                    ctrlPnlMain.Controls[i].Width = textBoxToSize;
                }
                else if (ctrlPnlMain.Controls[i].Name.StartsWith("txtNew"))
                {
                    ctrlPnlMain.Controls[i].Width = textBoxToSize;
                }
                else if (ctrlPnlMain.Controls[i].Name.StartsWith("btnOpenNew"))
                {
                    // A button sits at Controls index 5r+4, so i / 5 gives row r. Its x is label
                    // width + 9 + box width + 9, which is 492 in the example above.
                    ctrlPnlMain.Controls[i].Location = new Point(ausgeschrLänge + 9 + textBoxToSize + 9, 35 + i / 5 * ganzeLänge);
                }
            }
        }

        #region Code für Auswahlbutton

        /// <summary>
        /// The dialog writes the chosen path into strPfadname only on OK. The return value is
        /// inverted: false when strPfadname holds any text afterwards, true when it is empty.
        /// </summary>
        private bool GetFile(string m_Filter, string strTitle, ref string strPfadname)
        {
            System.Windows.Forms.OpenFileDialog m_Dlg = new OpenFileDialog();

            m_Dlg.Filter = m_Filter;
            m_Dlg.Title = strTitle;
            if ((m_Dlg.ShowDialog() == DialogResult.OK))
            {
                strPfadname = m_Dlg.FileName;
            }
            if (!strPfadname.Equals(""))
                return (false);
            return (true);
        }

        #endregion
        /// <summary>
        /// Two passes: first every entered new path is checked, then references are replaced row by
        /// row. Afterwards the form can only be closed.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            bool fehlerfrei = true;
            int anzahl = 0;
            System.Windows.Forms.Control ctrlPnlMain = this.pnlMain;
            bool keineGründe = false;
            Inventor.File oAsmDoc = oApp.ActiveDocument.File;

            //Prüfe, ob die angegebenen Dateien vorhanden sind
            for (int a = 0; a < ctrlPnlMain.Controls.Count; a++)
            {
                // Only the new paths are checked to exist: an old file that is missing is the one
                // to be replaced.
                if (ctrlPnlMain.Controls[a].Name.Contains("txtNew"))
                {
                    // A blank new path means "leave this reference"; it is noted so the user can
                    // confirm before anything is replaced.
                    if (Tools.StringLength32(ctrlPnlMain.Controls[a].Text) == 0)
                    {
                        keineGründe = true;
                        continue;
                    }
                    // The first path that does not exist stops the whole run before any reference
                    // has been changed.
                    if (!System.IO.File.Exists(ctrlPnlMain.Controls[a].Text))
                    {
                        MessageBox.Show("Datei nicht gefunden: " + ctrlPnlMain.Controls[a].Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                }
            }

            // The confirmation is asked only when at least one row was left blank. Cancel returns
            // before any replacement.
            if (keineGründe)
                if (MessageBox.Show("Sollten Probleme beim Öffnen der Modelldokumente auftreten, bitte diese manuell tauschen.\n\r\n\rBack-Up und Austauschen jetzt starten?",
                    this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return;

            for (int i = 0; i < ctrlPnlMain.Controls.Count; i++)
            {
                if (ctrlPnlMain.Controls[i].Name.Contains("txtGet"))
                {
                    String oldFile = ctrlPnlMain.Controls[i].Text;
                    // The new-path box is always the control right after the old-path box (index
                    // 5r+3 after 5r+2), so i + 1 reaches the same row.
                    String newFile = ctrlPnlMain.Controls[i + 1].Text;
                    if (Tools.StringLength32(newFile) != 0)
                        if (oldFile.ToLower() != newFile.ToLower())
                        {
                            // Tag holds the zero-based index of the row's descriptor, but Inventor
                            // collections are indexed from 1, so 1 is added.
                            int pos = (int)ctrlPnlMain.Controls[i + 1].Tag + 1;
                            try
                            {
                                // The green or red background marks each row's result in place.
                                oAsmDoc.ReferencedFileDescriptors[pos].ReplaceReference(newFile);
                                ctrlPnlMain.Controls[i + 1].BackColor = Color.LightGreen;
                                anzahl++;
                            }
                            catch
                            {
                                ctrlPnlMain.Controls[i + 1].BackColor = Color.LightCoral;
                                MessageBox.Show("Die Referenz " + oldFile + " konnte nicht ersetzt werden.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand,
                                    MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                                fehlerfrei = false;
                                // The first failure ends the loop. References already replaced
                                // stay replaced, and later rows are not attempted.
                                break;
                            }
                        }
                }
            }

            // No summary appears when nothing was replaced, for example when every row was blank
            // or matched its old path.
            if (anzahl > 0)
            {
                if (fehlerfrei)
                {
                    MessageBox.Show("Austauschen abgeschlossen.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("Austauschen abgebrochen. Nicht alle Dateien konnten getauscht werden.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // Runs on every path that gets this far, so one press of Tauschen disables the button
            // even if nothing was replaced.
            this.cancelButton.Text = "Schließen";
            this.btnStart.Enabled = false;
        }

        #region Openbutton
        /// <summary>
        /// The loop finds the button whose name matches the sender's Tag, which is the sender
        /// itself, and the matching row's boxes are then looked up by name.
        /// </summary>
        private void btnOpenNewClick(object sender, System.EventArgs e)
        {
            Button b = (Button)sender;
            foreach (Control c in pnlMain.Controls)
            {
                if (c.Name == "btnOpenNew" + b.Tag.ToString())
                {
                    string str = "";
                    // A false return means the path string is non-empty, so the chosen file is
                    // written into that row's new-path box. Cancel returns true and nothing
                    // changes.
                    if (GetFile("Inventor Files|*.ipt;*.iam;*.idw;*.ipn;*.ldw*,*dwg|All files (*.*)|*.*", "Verzeichnis suchen", ref str) == false)
                    {
                        if (Tools.StringLength32(str) > 0)
                        {
                            ((TextBox)pnlMain.Controls["txtNew" + b.Tag.ToString()]).Text = str;
                        }
                        else
                        {
                            string extension = "";
                            if (((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text.EndsWith(".iam"))
                                extension = ".iam";
                            else if (((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text.EndsWith(".ipt"))
                                extension = ".ipt";
                            else if (((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text.EndsWith(".dwg"))
                                extension = ".dwg";
                            else if (((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text.EndsWith(".idw"))
                                extension = ".idw";
                            else if (((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text.EndsWith(".ipn"))
                                extension = ".ipn";
                            else if (((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text.EndsWith(".ldw"))
                                extension = ".ldw";
                            else
                                continue;
                            ((TextBox)pnlMain.Controls["txtNew" + b.Tag.ToString()]).Text = BaseDir + "\\" + ((TextBox)pnlMain.Controls["txtGet" + b.Tag.ToString()]).Text;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// cancelButton also has DialogResult.Cancel set in the designer.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lblHyperlink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Tools.ShowLink("http://www.tool-vendor.example");
        }

        private void ChangeRef_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// F1 and the help button both open the same help through Tools.ShowHelp with this window's
        /// handle.
        /// </summary>
        private void ChangeRef_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Tools.ShowHelp(this.Handle);
        }

        private void pnlClose_Click(object sender, CancelEventArgs e)
        {
            Tools.ShowHelp(this.Handle);
            // Cancelling the event stops the default help handling after the help has been shown.
            e.Cancel = true;
        }

        private void lblLastBuild_Click(object sender, EventArgs e)
        {
        }

        private void ChangeRef_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the button that the constructor disabled, so Inventor can open the dialog
            // again.
            oButton.Enabled = true;
        }

        private void ChangeRef_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saved here and read back by the constructor the next time the dialog opens.
            ReferenzAustauschen.Properties.Settings.Default.LetztePos = this.Location;
            ReferenzAustauschen.Properties.Settings.Default.LetzteSize = this.Size;
            ReferenzAustauschen.Properties.Settings.Default.Save();
        }

        private void picHilfe_Click(object sender, EventArgs e)
        {
            Tools.ShowHelp(this.Handle);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer

        private IContainer components;
        private Button cancelButton;
        private Button btnStart;
        private Label lblLastBuild;
        /// <summary>
        /// Empty at design time; ChangeRef_Load fills it with the per-reference rows and it scrolls
        /// when they do not fit.
        /// </summary>
        private Panel pnlMain;
        private Panel pnlMenu;
        private Label lblInfo;
        private Button btnMinimize;
        private Button btnClose;
        private Label lblTitle;
        private LinkLabel lblHyperlink;
        private Panel pnlBottom;
        private PictureBox picSizeGrip;
        private Button btnHilfe;

        /// <summary>
        /// Builds the fixed parts: a header strip docked at the top, a button strip docked at the
        /// bottom and pnlMain between them. FormBorderStyle.None is the reason for the custom
        /// resize and drag code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChangeRef));
            this.cancelButton = new Button();
            this.btnStart = new Button();
            this.lblLastBuild = new Label();
            this.pnlMain = new Panel();
            this.pnlMenu = new Panel();
            this.lblInfo = new Label();
            this.btnMinimize = new Button();
            this.btnClose = new Button();
            this.lblTitle = new Label();
            this.lblHyperlink = new LinkLabel();
            this.pnlBottom = new Panel();
            this.btnHilfe = new Button();
            this.picSizeGrip = new PictureBox();
            this.pnlMenu.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            ((ISupportInitialize)(this.picSizeGrip)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(462, 12);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 4;
            this.cancelButton.Text = "Abbrechen";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
            // 
            // btnStart
            // 
            this.btnStart.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnStart.Location = new Point(382, 12);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(75, 23);
            this.btnStart.TabIndex = 5;
            this.btnStart.Text = "Tauschen";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // lblLastBuild
            // 
            this.lblLastBuild.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblLastBuild.AutoSize = true;
            this.lblLastBuild.Location = new Point(3, 35);
            this.lblLastBuild.Name = "lblLastBuild";
            this.lblLastBuild.Size = new Size(166, 13);
            this.lblLastBuild.TabIndex = 64;
            this.lblLastBuild.Text = "Build";
            // 
            // pnlMain
            // 
            this.pnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.pnlMain.AutoScroll = true;
            this.pnlMain.BackColor = SystemColors.Control;
            this.pnlMain.Location = new Point(0, 71);
            this.pnlMain.Margin = new Padding(0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(550, 268);
            this.pnlMain.TabIndex = 65;
            // 
            // pnlMenu
            // 
            this.pnlMenu.BackColor = SystemColors.Window;
            this.pnlMenu.Controls.Add(this.lblInfo);
            this.pnlMenu.Controls.Add(this.btnMinimize);
            this.pnlMenu.Controls.Add(this.btnClose);
            this.pnlMenu.Controls.Add(this.lblTitle);
            this.pnlMenu.Controls.Add(this.lblHyperlink);
            this.pnlMenu.Dock = DockStyle.Top;
            this.pnlMenu.Location = new Point(0, 0);
            this.pnlMenu.Name = "pnlMenu";
            this.pnlMenu.Size = new Size(550, 69);
            this.pnlMenu.TabIndex = 79;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = true;
            this.lblInfo.Location = new Point(13, 43);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(104, 13);
            this.lblInfo.TabIndex = 3;
            this.lblInfo.Text = "Dateireferenzen";
            // 
            // btnMinimize
            // 
            this.btnMinimize.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.FlatStyle = FlatStyle.Flat;
            this.btnMinimize.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnMinimize.Location = new Point(496, 3);
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.Size = new Size(24, 24);
            this.btnMinimize.TabIndex = 1;
            this.btnMinimize.Text = "_";
            this.btnMinimize.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new Point(523, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(24, 24);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "X";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(82)))), ((int)(((byte)(161)))));
            this.lblTitle.Location = new Point(3, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(339, 30);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Referenzen austauschen";
            // 
            // lblHyperlink
            // 
            this.lblHyperlink.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.lblHyperlink.AutoSize = true;
            this.lblHyperlink.Location = new Point(411, 43);
            this.lblHyperlink.Margin = new Padding(0);
            this.lblHyperlink.Name = "lblHyperlink";
            this.lblHyperlink.Size = new Size(126, 13);
            this.lblHyperlink.TabIndex = 32;
            this.lblHyperlink.TabStop = true;
            this.lblHyperlink.Text = "Homepage";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = SystemColors.Window;
            this.pnlBottom.Controls.Add(this.btnHilfe);
            this.pnlBottom.Controls.Add(this.picSizeGrip);
            this.pnlBottom.Controls.Add(this.lblLastBuild);
            this.pnlBottom.Controls.Add(this.cancelButton);
            this.pnlBottom.Controls.Add(this.btnStart);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 339);
            this.pnlBottom.Margin = new Padding(0);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(550, 60);
            this.pnlBottom.TabIndex = 80;
            // 
            // btnHilfe
            // 
            this.btnHilfe.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnHilfe.Image = ReferenzAustauschen.Properties.Resources.Hilfe;
            this.btnHilfe.Location = new Point(352, 12);
            this.btnHilfe.Name = "btnHilfe";
            this.btnHilfe.Size = new Size(24, 24);
            this.btnHilfe.TabIndex = 66;
            this.btnHilfe.UseVisualStyleBackColor = true;
            this.btnHilfe.Click += new EventHandler(this.picHilfe_Click);
            // 
            // picSizeGrip
            // 
            this.picSizeGrip.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.picSizeGrip.Image = ReferenzAustauschen.Properties.Resources.SizeGrip;
            this.picSizeGrip.Location = new Point(538, 48);
            this.picSizeGrip.Name = "picSizeGrip";
            this.picSizeGrip.Size = new Size(8, 8);
            this.picSizeGrip.SizeMode = PictureBoxSizeMode.AutoSize;
            this.picSizeGrip.TabIndex = 65;
            this.picSizeGrip.TabStop = false;
            // 
            // ChangeRef
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(550, 399);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.pnlMain);
            this.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.HelpButton = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(550, 399);
            this.Name = "ChangeRef";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.Text = "Referenzen austauschen";
            this.HelpButtonClicked += new CancelEventHandler(this.pnlClose_Click);
            this.FormClosing += new FormClosingEventHandler(this.ChangeRef_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.ChangeRef_FormClosed);
            this.Load += new EventHandler(this.ChangeRef_Load);
            this.HelpRequested += new HelpEventHandler(this.ChangeRef_HelpRequested);
            this.Shown += new EventHandler(this.ChangeRef_Shown);
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            ((ISupportInitialize)(this.picSizeGrip)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

/*
 * Sets up and runs a configuration window that can open on its own or as a child window of
 * Inventor. Both constructors set up shared state, attach drag, hover and close handlers, and put
 * the window back at its saved position and size. The saved position is kept only if some
 * monitor's working area contains it; otherwise a fallback point is used. Both constructors then
 * limit the size to 840x840, switch the tab strip to owner drawing and call LaunchProcess(false).
 * WndProc turns a thin band around the window edge into resize handles, and StartDrag, DragForm
 * and EndDrag share isDragging and dragStartPoint to move the window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using System.Collections.Generic;

namespace InventorTools
{
    public partial class frmKonfig : Form
    {
        #region Konstructor

        public frmKonfig()
        {
            // Fields are set before InitializeComponent, so any designer event that fires while
            // the controls are built already sees a table, isLoaded set to true and an index of
            // -1.
            settingsTable = new DataTable();
            isLoaded = true;
            currentKonfigIndex = -1;

            logger.Info(StringResourceLoader.GetString(11571));

            InitializeComponent();

            this.Text = StringResourceLoader.GetString(12142);

//          Einstellen der Skalierung
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // Handlers can only be attached after InitializeComponent has created the controls;
            // panel625 and label629 both use the same three drag handlers.
            this.panel625.MouseDown += new MouseEventHandler(this.StartDrag);
            this.panel625.MouseMove += new MouseEventHandler(this.DragForm);
            this.panel625.MouseUp += new MouseEventHandler(this.EndDrag);

            this.label629.MouseDown += new MouseEventHandler(this.StartDrag);
            this.label629.MouseMove += new MouseEventHandler(this.DragForm);
            this.label629.MouseUp += new MouseEventHandler(this.EndDrag);

            this.button628.MouseEnter += new EventHandler(this.button628_MouseEnter);
            this.button628.MouseLeave += new EventHandler(this.button628_MouseLeave);
            this.button628.Click += new EventHandler(this.button628_Click);

            this.button627.MouseEnter += new EventHandler(this.button627_MouseEnter);
            this.button627.MouseLeave += new EventHandler(this.button627_MouseLeave);
            this.button627.Click += new EventHandler(this.MinimizeForm);

            this.linkLabel630.Click += new EventHandler(this.OpenWebsite);

            // A 4-pixel padding leaves a band at the edge where the form itself, not a child
            // control, is under the cursor, so the WM_NCHITTEST handling in WndProc can report
            // resize zones there.
            Padding = new Padding(4);

            BackColor = Color.FromArgb(242, 197, 106);

            // The saved point is checked against every monitor's working area; each screen is
            // logged with its name, bounds, primary flag and whether it contains the point.
            Point psTASK = Properties.Settings.Default.LetztePos;

            logger.Info(String.Format(StringResourceLoader.GetString(12103), StringResourceLoader.GetString(12111), Properties.Settings.Default.LetztePos));

            Boolean Gefunden = false;

            List<String> lMonitore = new List<String>();

//          Bekomme die Screens
            Screen[] scScreens = Screen.AllScreens;

            for (Int32 i = 0; i < scScreens.Length; i++)
            {
                Screen Tmp = scScreens[i];

                Rectangle rcArea = Tmp.WorkingArea;

                if (rcArea.Contains(psTASK))
                {
                    Gefunden = true;
                    lMonitore.Add(String.Format(StringResourceLoader.GetString(12117), Tmp.DeviceName, Tmp.Bounds, Tmp.Primary, true));
                }
                else
                {
                    lMonitore.Add(String.Format(StringResourceLoader.GetString(12117), Tmp.DeviceName, Tmp.Bounds, Tmp.Primary, false));
                }
            }

            // When no working area contains the saved point, for example after a monitor was
            // removed and the point is (-1900, 40), the window opens at (100, 100) on the primary
            // area.
            if (!Gefunden)
            {
                psTASK = new Point(100, 100);
            }
            logger.Info(String.Join(StringResourceLoader.GetString(12091), lMonitore.ToArray()));

            logger.Info(String.Format(StringResourceLoader.GetString(12103), StringResourceLoader.GetString(10451), psTASK));

            Location = psTASK;

            // Size.IsEmpty is true only when width and height are both 0, which is what an unset
            // setting holds; in that case the window opens at 840x840.
            if (!Properties.Settings.Default.LetzteSize.IsEmpty)
            {
                this.Size = Properties.Settings.Default.LetzteSize;
            }
            else
            {
                this.Size = new Size(840, 840);
            }
            logger.Info(String.Format(StringResourceLoader.GetString(12103), StringResourceLoader.GetString(10459), this.Size));

            // MaximumSize is set after Size, so a larger saved size, such as 1000x900, is reduced
            // to fit 840x840.
            this.MaximumSize = new Size(840, 840);

            // Owner drawing makes the tab strip raise DrawItem, which DrawTabItem handles by
            // painting each tab.
            mainTabs.DrawMode = TabDrawMode.OwnerDrawFixed;

            LaunchProcess(false);
        }

        /// <summary>
        /// Constructor for use from Inventor: oApp supplies the owner window and the fallback
        /// position, and oButton, when given, stays disabled while this form exists.
        /// </summary>
        public frmKonfig(Inventor.Application oApp, String sCaption, Inventor.ButtonDefinition oButton, String ID)
        {
            settingsTable = new DataTable();
            isLoaded = true;
            currentKonfigIndex = -1;

            logger.Info(StringResourceLoader.GetString(10366));

            inventorApp = oApp;

            InitializeComponent();

            this.Text = sCaption;

            addInButton = oButton;
            // The null check lets a caller pass no button; only a non-null button gets disabled.
            if (addInButton != null)
            {
                addInButton.Enabled = false;
            }

            // Reading this.Handle creates the native window early; GWL_HWNDPARENT makes Inventor's
            // main frame its owner, so the form stays in front of that frame and is minimized with
            // it.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, inventorApp.MainFrameHWND);

            this.AutoScaleMode = AutoScaleMode.Dpi;

            this.panel625.MouseDown += new MouseEventHandler(this.StartDrag);
            this.panel625.MouseMove += new MouseEventHandler(this.DragForm);
            this.panel625.MouseUp += new MouseEventHandler(this.EndDrag);

            this.label629.MouseDown += new MouseEventHandler(this.StartDrag);
            this.label629.MouseMove += new MouseEventHandler(this.DragForm);
            this.label629.MouseUp += new MouseEventHandler(this.EndDrag);

            this.button628.MouseEnter += new EventHandler(this.button628_MouseEnter);
            this.button628.MouseLeave += new EventHandler(this.button628_MouseLeave);
            this.button628.Click += new EventHandler(this.button628_Click);

            this.button627.MouseEnter += new EventHandler(this.button627_MouseEnter);
            this.button627.MouseLeave += new EventHandler(this.button627_MouseLeave);
            this.button627.Click += new EventHandler(this.MinimizeForm);

            this.linkLabel630.Click += new EventHandler(this.OpenWebsite);

            Padding = new Padding(4);

            BackColor = Color.FromArgb(242, 197, 106);

            Point psTASK = Properties.Settings.Default.LetztePos;

            logger.Info(String.Format(StringResourceLoader.GetString(10290), StringResourceLoader.GetString(10298), Properties.Settings.Default.LetztePos));

            Boolean Gefunden = false;

            List<String> lMonitore = new List<String>();

            Screen[] scScreens;

            scScreens = Screen.AllScreens;

            Int32 recInx = 0;

            for (recInx = 0; recInx < scScreens.Length; recInx++)
            {
                Screen scScreen = scScreens[recInx];

                Rectangle rcArea = scScreen.WorkingArea;

                if (rcArea.Contains(psTASK))
                {
                    Gefunden = true;
                    lMonitore.Add(String.Format(StringResourceLoader.GetString(10240), scScreen.DeviceName, scScreen.Bounds, scScreen.Primary, true));
                }
                else
                {
                    lMonitore.Add(String.Format(StringResourceLoader.GetString(10240), scScreen.DeviceName, scScreen.Bounds, scScreen.Primary, false));
                }
            }

            if (!Gefunden)
            {
                // Unlike the standalone constructor, the fallback is relative to Inventor's
                // window: with Left = 200 and Top = 50 the form opens at (300, 150).
                psTASK = new Point(oApp.Left + 100, oApp.Top + 100);
            }
            logger.Info(String.Join(StringResourceLoader.GetString(10726), lMonitore.ToArray()));

            logger.Info(String.Format(StringResourceLoader.GetString(10290), StringResourceLoader.GetString(10731), psTASK));

            Location = psTASK;

            if (!Properties.Settings.Default.LetzteSize.IsEmpty)
            {
                Size = Properties.Settings.Default.LetzteSize;
            }
            else
            {
                Size = new Size(840, 840);
            }

            logger.Info(String.Format(StringResourceLoader.GetString(10290), StringResourceLoader.GetString(10735), Size));

            MaximumSize = new Size(840, 840);

            mainTabs.DrawMode = TabDrawMode.OwnerDrawFixed;

            LaunchProcess(false);
        }
        #endregion

        #region Fensterverhalten

        /// <summary>
        /// Gives the form resize zones 5 pixels wide along its client edges by rewriting the
        /// hit-test result that Windows asks for.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_NCHITTEST = 0x84;
            const int HTLEFT = 10;
            const int HTRIGHT = 11;
            const int HTTOP = 12;
            const int HTTOPLEFT = 13;
            const int HTTOPRIGHT = 14;
            const int HTBOTTOM = 15;
            const int HTBOTTOMLEFT = 16;
            const int HTBOTTOMRIGHT = 17;

            // The base handler runs first so every message gets its normal result; for
            // WM_NCHITTEST that result is replaced only when the cursor is inside an edge band.
            base.WndProc(ref m);

            if (m.Msg == WM_NCHITTEST)
            {
                // WM_NCHITTEST packs the screen cursor as two signed 16-bit words, X in the low
                // and Y in the high half; each word is read back as a signed short, so negative
                // coordinates on a monitor left of or above the primary stay negative.
                Point psCursor = new Point(unchecked((short)(m.LParam.ToInt64() & 0xFFFF)), unchecked((short)(m.LParam.ToInt64() >> 16 & 0xFFFF)));
                // The test works in client coordinates, so the bands are measured from ClientSize.
                psCursor = PointToClient(psCursor);

                // The X bands are tested before the Y bands so that corners win over edges: with a
                // client width of 840, a cursor at (837, 3) is at least 835 across and at most 5
                // down, which gives HTTOPRIGHT.
                if (psCursor.X <= 5)
                {
                    if (psCursor.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOPLEFT;
                    }
                    else if (psCursor.Y >= ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOMLEFT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTLEFT;
                    }
                }
                else if (psCursor.X >= ClientSize.Width - 5)
                {
                    if (psCursor.Y <= 5)
                    {
                        m.Result = (IntPtr)HTTOPRIGHT;
                    }
                    else if (psCursor.Y >= ClientSize.Height - 5)
                    {
                        m.Result = (IntPtr)HTBOTTOMRIGHT;
                    }
                    else
                    {
                        m.Result = (IntPtr)HTRIGHT;
                    }
                }
                else if (psCursor.Y <= 5)
                {
                    m.Result = (IntPtr)HTTOP;
                }
                else if (psCursor.Y >= ClientSize.Height - 5)
                {
                    m.Result = (IntPtr)HTBOTTOM;
                }
            }
        }

        #endregion

        #region private Felder und Methoden

        /// <summary>
        /// e.Location is relative to the control that was pressed, panel625 or label629, and that
        /// control moves together with the form.
        /// </summary>
        private void StartDrag(object sender, MouseEventArgs e)
        {
            isDragging = true;
            dragStartPoint = e.Location;
        }

        private void DragForm(object sender, MouseEventArgs e)
        {
            if (isDragging)
            {
                // The offset between the grab point and the current mouse position is added to
                // Location: grabbed at (10, 5) with the mouse now at (14, 5), the form moves 4
                // pixels to the right, and the grab point ends up under the cursor again.
                Location = new Point((Location.X - dragStartPoint.X) + e.X, (Location.Y - dragStartPoint.Y) + e.Y);
                // Update repaints the invalid areas at once, so the window does not trail behind
                // while it is dragged.
                Update();
            }
        }

        private void EndDrag(object sender, MouseEventArgs e)
        {
            isDragging = false;
        }

        private void button627_MouseEnter(object sender, EventArgs e)
        {
            button627.BackColor = Color.DimGray;
            button627.ForeColor = Color.White;
        }

        private void button627_MouseLeave(object sender, EventArgs e)
        {
            button627.BackColor = Color.Transparent;
            button627.ForeColor = Color.Black;
        }

        /// <summary>
        /// Minimizes the form; when Inventor is the owner, the form can be restored from Inventor.
        /// </summary>
        private void MinimizeForm(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
        }

        private void button628_MouseEnter(object sender, EventArgs e)
        {
            button628.ForeColor = Color.Red;
            button628.BackColor = Color.White;
        }

        private void button628_MouseLeave(object sender, EventArgs e)
        {
            button628.ForeColor = Color.Black;
            button628.BackColor = Color.Transparent;
        }

        private void button628_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Process.Start passes the resource string to the shell, which opens it with whatever
        /// handler is registered for it.
        /// </summary>
        private void OpenWebsite(object sender, EventArgs e)
        {
            Process.Start(StringResourceLoader.GetString(10640));
        }

        /// <summary>
        /// Paints one tab header: the selected tab gets a WhiteSmoke background, a 3-pixel orange
        /// line just above its bottom edge and bold orange text, while other tabs get blue text in
        /// the normal font.
        /// </summary>
        private void DrawTabItem(object sender, DrawItemEventArgs e)
        {
            TabControl tcTemp = (TabControl)sender;

            Graphics g = e.Graphics;

            String sText = mainTabs.TabPages[e.Index].Text;

//          Setze die Farben
            Color FarbeVordergrund = Color.FromArgb(45, 107, 174);
            Color FarbeAuswahl = Color.FromArgb(255, 171, 0);
            SolidBrush pBrush = new SolidBrush(FarbeVordergrund);
            SolidBrush tBrush = new SolidBrush(FarbeAuswahl);

//          Setze die untere Randlinie
            Pen OrangePen = new Pen(tBrush, 3f);

//          Berechne die Größe des Textes
            Size textSize = TextRenderer.MeasureText(sText, this.Font);

            Rectangle rcText = e.Bounds;
            // Moves the text 4 pixels in from each side and centres it vertically: with bounds 24
            // high and text 16 high, (16 - 24) / 2 = -4 trims 4 pixels from the top and the
            // bottom.
            rcText.Inflate(-4, (textSize.Height - e.Bounds.Height) / 2);

            Rectangle rcTab = e.Bounds;
            // rcTab is 2 pixels larger on each side than the tab bounds, so clearing it also
            // covers the tab's edge.
            rcTab.Inflate(2, 2);

            if (e.Index == tcTemp.SelectedIndex)
            {
                g.FillRectangle(new SolidBrush(Color.WhiteSmoke), e.Bounds);
                // The line is drawn 2 pixels above the bottom of the bounds, so half of the
                // 3-pixel pen stays inside the tab.
                g.DrawLine(OrangePen, e.Bounds.Left, e.Bounds.Top + e.Bounds.Height - 2, e.Bounds.Left + e.Bounds.Width, e.Bounds.Top + e.Bounds.Height - 2);
                g.DrawString(sText, new Font(this.Font, FontStyle.Bold), tBrush, rcText);
            }
            else
            {
//              Lösche den Hintergrund des TAB's
                g.FillRectangle(new SolidBrush(Color.Transparent), rcTab);
                g.DrawString(sText, this.Font, pBrush, rcText);
            }

            // The pen is disposed once the tab has been drawn.
            OrangePen.Dispose();
        }

        #endregion

        #region Setzen der dynamischen Ereignisse

        /// <summary>
        /// Connects twelve checkboxes, twelve browse buttons and twelve preview buttons to three
        /// shared handlers, one per group, so each handler works out from its sender which control
        /// raised the event.
        /// </summary>
        private void SubscribeControlEvents()
        {
            // Each checkbox adds OnOptionCheckedChanged2 once; calling this method a second time
            // would add the handlers again, and they would then run twice for each event.
            checkBox200.CheckedChanged += OnOptionCheckedChanged2;
            checkBox191.CheckedChanged += OnOptionCheckedChanged2;
            checkBox185.CheckedChanged += OnOptionCheckedChanged2;
            checkBox179.CheckedChanged += OnOptionCheckedChanged2;
            checkBox173.CheckedChanged += OnOptionCheckedChanged2;
            checkBox167.CheckedChanged += OnOptionCheckedChanged2;
            checkBox447.CheckedChanged += OnOptionCheckedChanged2;
            checkBox442.CheckedChanged += OnOptionCheckedChanged2;
            checkBox437.CheckedChanged += OnOptionCheckedChanged2;
            checkBox468.CheckedChanged += OnOptionCheckedChanged2;
            checkBox463.CheckedChanged += OnOptionCheckedChanged2;
            checkBox458.CheckedChanged += OnOptionCheckedChanged2;

            button193.Click += OnBrowseButtonClick;
            button187.Click += OnBrowseButtonClick;
            button181.Click += OnBrowseButtonClick;
            button175.Click += OnBrowseButtonClick;
            button169.Click += OnBrowseButtonClick;
            button163.Click += OnBrowseButtonClick;
            button444.Click += OnBrowseButtonClick;
            button439.Click += OnBrowseButtonClick;
            button434.Click += OnBrowseButtonClick;
            button465.Click += OnBrowseButtonClick;
            button460.Click += OnBrowseButtonClick;
            button455.Click += OnBrowseButtonClick;

            button192.Click += OnPreviewButtonClick;
            button186.Click += OnPreviewButtonClick;
            button180.Click += OnPreviewButtonClick;
            button174.Click += OnPreviewButtonClick;
            button168.Click += OnPreviewButtonClick;
            button162.Click += OnPreviewButtonClick;
            button443.Click += OnPreviewButtonClick;
            button438.Click += OnPreviewButtonClick;
            button433.Click += OnPreviewButtonClick;
            button464.Click += OnPreviewButtonClick;
            button459.Click += OnPreviewButtonClick;
            button454.Click += OnPreviewButtonClick;
        }

        #endregion
    }
}

/*
 * Shows a properties dialog for an Inventor document, or hands off to frmEigenschaftenNeu when a
 * configuration value says so. The constructor reads that value first: if it is true, it shows the
 * other dialog modally, records its result in EigenschaftenNeuerDialogDlgResult and returns before
 * this form's own controls are built. Otherwise it builds the controls and makes the Inventor main
 * window the owner of this form. It then wires the custom title bar's drag, pin and close handlers
 * and restores the last saved window position. Resizing is handled in WndProc by answering
 * hit-tests near the edges, while the drag handlers share IsDragging and DragStartPoint to move
 * the window.
 */
using System;
using System.IO;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Inventor;
using IoPath = System.IO.Path;

namespace InventorTools
{
    public partial class frmEigenschaften : System.Windows.Forms.Form
    {
        #region Variablen
        /// <summary>
        /// Inventor application passed in by the caller; the constructor uses it to look up the
        /// configuration key and to read MainFrameHWND.
        /// </summary>
        Inventor.Application InventorApp;

        //Speichert das Button
        Inventor.ButtonDefinition ButtonDefinition;
        /// <summary>
        /// Document handed to the constructor; it is stored only on the path that uses this dialog,
        /// not when frmEigenschaftenNeu is used.
        /// </summary>
        Inventor.Document ActiveDocument;
        private string DocumentKey;
        private DataTable PropertyTable;

        /// <summary>
        /// Section marker passed both to PropertiesHelper.getPCpart and to cITKonfig.LeseTabelle
        /// when the constructor reads the configuration table.
        /// </summary>
        private const string PropertiesMarker = ":Eigenschaften:";

        //Speicher fullFileName-Neuzeile
        private string FallbackText;

        //Bei True wird der neue Dialog aus FMEigenschaftenNEU.cs verwendet
        //ansonsten der alte dialog dieser Datei frmEigenschaften.cs
        public bool EigenschaftenNeuerDialogVerwenden;
        #endregion

        #region Const
        /// <summary>
        /// Windows hit-test message and the return codes WndProc uses to tell Windows which border
        /// or corner is under the cursor, so a borderless form can still be resized.
        /// </summary>
        private const int WM_NCHITTEST = 0x84;
        private const int HTLEFT = 0x0A;
        private const int HTRIGHT = 0x0B;
        private const int HTTOP = 0x0C;
        private const int HTTOPLEFT = 0x0D;
        private const int HTTOPRIGHT = 0x0E;
        private const int HTBOTTOM = 0x0F;
        private const int HTBOTTOMLEFT = 0x10;
        private const int HTBOTTOMRIGHT = 0x11;
        #endregion

        /// <summary>
        /// Shared by OnDragStart, OnDragMove and OnDragEnd: the form moves only while the flag is
        /// true, and DragStartPoint holds the press position in the pressed control's coordinates.
        /// </summary>
        private bool IsDragging;
        private System.Drawing.Point DragStartPoint;

        #region Steuerelemente
        private System.ComponentModel.IContainer Components;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label PathLabel;
        private System.Windows.Forms.Label OwnerLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.Label CategoryLabel;
        private System.Windows.Forms.Label KeywordLabel;
        private System.Windows.Forms.Label VersionLabel;
        private System.Windows.Forms.Label AuthorLabel;
        private System.Windows.Forms.Label DateLabel;
        private System.Windows.Forms.TextBox NameBox;
        private System.Windows.Forms.TextBox DescriptionBox;
        private System.Windows.Forms.TextBox NumberBox;
        private System.Windows.Forms.TextBox DescriptionTextBox;
        private System.Windows.Forms.TextBox ExtraTextBox1;
        private System.Windows.Forms.TextBox CommentBox;
        private System.Windows.Forms.TextBox ExtraTextBox3;
        private System.Windows.Forms.TextBox ExtraTextBox4;
        private System.Windows.Forms.TextBox ExtraTextBox5;
        private System.Windows.Forms.TextBox ExtraTextBox6;
        private System.Windows.Forms.TextBox ExtraTextBox7;
        private System.Windows.Forms.TextBox DimensionsBox;
        private System.Windows.Forms.Button OkButton;
        /// <summary>
        /// The new modifier hides the inherited Form.CancelButton property, so inside this class
        /// the name refers to this Button field, not to the form's Escape-key setting.
        /// </summary>
        private new System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.ComboBox MaterialComboBox;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label RevisionLabel;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label ReleaseLabel;
        private System.Windows.Forms.Label ApprovalLabel;
        private System.Windows.Forms.CheckBox EnabledCheck;
        private System.Windows.Forms.Label ProjectLabel;
        private System.Windows.Forms.TextBox ProjectTextBox;
        private System.Windows.Forms.Label MaterialLabel;
        private System.Windows.Forms.Label ColorLabel;
        private System.Windows.Forms.TextBox ColorTextBox;
        private System.Windows.Forms.Label WeightLabel;
        private System.Windows.Forms.TextBox WeightTextBox;
        private System.Windows.Forms.Label DensityLabel;
        private System.Windows.Forms.TextBox DensityTextBox;
        private System.Windows.Forms.Label FinishLabel;
        private System.Windows.Forms.TextBox FinishTextBox;
        private System.Windows.Forms.Label AssetNameLabel;
        private System.Windows.Forms.ToolTip HelpToolTip;
        private System.Windows.Forms.ComboBox FinishCombo;
        private System.Windows.Forms.ComboBox ScaleComboBox;
        private System.Windows.Forms.ComboBox PrecisionComboBox;
        private System.Windows.Forms.ComboBox FormatComboBox;
        private System.Windows.Forms.ComboBox SheetComboBox;
        private System.Windows.Forms.ComboBox ViewComboBox;
        private System.Windows.Forms.ComboBox LayerComboBox;
        private System.Windows.Forms.ComboBox StyleComboBox;
        private System.Windows.Forms.ComboBox TemplateComboBox;
        private System.Windows.Forms.ComboBox SourceComboBox;
        private System.Windows.Forms.TabControl MainTabControl;
        private System.Windows.Forms.TabPage GeneralTabPage;
        private System.Windows.Forms.TabPage DetailsTab;
        private System.Windows.Forms.ComboBox GroupComboBox;
        private System.Windows.Forms.ComboBox OwnerComboBox;
        private System.Windows.Forms.ComboBox StateComboBox;
        private System.Windows.Forms.ComboBox PriorityComboBox;
        private System.Windows.Forms.ComboBox ClassComboBox;
        private System.Windows.Forms.ComboBox DataRowValueReader;
        private System.Windows.Forms.ComboBox BoolConverter;
        private System.Windows.Forms.ComboBox ZoneComboBox;
        private System.Windows.Forms.ComboBox BlockComboBox;
        private System.Windows.Forms.ComboBox RegionComboBox;
        private System.Windows.Forms.TextBox SerialTextBox;
        private System.Windows.Forms.TextBox CodeTextBox;
        private System.Windows.Forms.TextBox RefTextBox;
        private System.Windows.Forms.TextBox BatchTextBox;
        private System.Windows.Forms.TextBox LotTextBox;
        private System.Windows.Forms.TextBox PartTextBox;
        private System.Windows.Forms.TextBox ModelTextBox;
        private System.Windows.Forms.TextBox VariantTextBox;
        private System.Windows.Forms.TextBox RemarkTextBox;
        private System.Windows.Forms.TextBox CommentTextBox;
        private System.Windows.Forms.Label CreatedLabel;
        private System.Windows.Forms.Label ModifiedLabel;
        private System.Windows.Forms.Label CreatorLabel;
        private System.Windows.Forms.Label ReviewerLabel;
        private System.Windows.Forms.Label ApproverLabel;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.Label QuantityLabel;
        private System.Windows.Forms.Label MassLabel;
        private System.Windows.Forms.Label VolumeLabel;
        private System.Windows.Forms.Label LocationLabel;
        private System.Windows.Forms.PictureBox ThumbnailPictureBox;
        private System.Windows.Forms.Label PreviewLabel;
        private System.Windows.Forms.TextBox PartNameBox;
        private System.Windows.Forms.PictureBox DocumentIconBox;
        private System.Windows.Forms.Button ActionButton;
        private System.Windows.Forms.PictureBox LogoPictureBox;
        private System.Windows.Forms.PictureBox BannerPictureBox;
        private System.Windows.Forms.PictureBox SeparatorPictureBox;
        private System.Windows.Forms.PictureBox FramePictureBox;
        private System.Windows.Forms.PictureBox ShadowPictureBox;
        private System.Windows.Forms.PictureBox HighlightPictureBox;
        private System.Windows.Forms.PictureBox ArrowUpPictureBox;
        private System.Windows.Forms.PictureBox ArrowDownPictureBox;
        private System.Windows.Forms.PictureBox ArrowLeftPictureBox;
        private System.Windows.Forms.PictureBox ArrowRightPictureBox;
        private System.Windows.Forms.PictureBox CheckPictureBox;
        private System.Windows.Forms.PictureBox CrossPictureBox;
        private System.Windows.Forms.PictureBox PlusPictureBox;
        private System.Windows.Forms.PictureBox FormCloser;
        private System.Windows.Forms.PictureBox StarPictureBox;
        private System.Windows.Forms.PictureBox DotPictureBox;
        private System.Windows.Forms.PictureBox BadgePictureBox;
        private System.Windows.Forms.PictureBox MarkerIconBox;
        private System.Windows.Forms.PictureBox FlagPictureBox;
        private System.Windows.Forms.PictureBox NoticePictureBox;
        private System.Windows.Forms.TextBox SecondValueBox;
        private System.Windows.Forms.TextBox SubtitleTextBox;
        private System.Windows.Forms.Label FirstDimLabel;
        private System.Windows.Forms.Label SecondDimLabel;
        private System.Windows.Forms.RadioButton DrawingRadioButton;
        private System.Windows.Forms.RadioButton ModelRadioButton;
        private System.Windows.Forms.Panel DocumentPanel;
        private System.Windows.Forms.ComboBox AppearanceComboBox;
        private System.Windows.Forms.Label PresetLabel;
        private System.Windows.Forms.PictureBox LeftGripPictureBox;
        private System.Windows.Forms.PictureBox RightGripPictureBox;
        private System.Windows.Forms.Panel ContentPanel2;
        private System.Windows.Forms.Label TitleBarLabel;
        private System.Windows.Forms.Button PinButton;
        private System.Windows.Forms.Button CloseButton;
        private System.Windows.Forms.Label DragLabel;
        private System.Windows.Forms.LinkLabel HelpLinkLabel;
        private System.Windows.Forms.Panel ContentPanel;
        private System.Windows.Forms.Panel FooterPanel;
        private System.Windows.Forms.TextBox CaptionBox;
        private System.Windows.Forms.PictureBox FooterPictureBox;
        private System.Windows.Forms.Button ResetButton;
        #endregion

        /// <summary>
        /// Win32 SetWindowLong; the constructor calls it with GWL_HWNDPARENT, which sets the form's
        /// owner window rather than a parent.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        private bool AssetsPending = true;

        #region Globale
        #region ÖffentlicherRückgabewert
        /// <summary>
        /// Stays DialogResult.Ignore unless the constructor delegated to frmEigenschaftenNeu, in
        /// which case it holds that dialog's ShowDialog result.
        /// </summary>
        public DialogResult EigenschaftenNeuerDialogDlgResult = DialogResult.Ignore;
        #endregion ÖffentlicherRückgabewert

        #endregion
        /// <summary>
        /// _Button may be null; _fullFileNameNEU defaults to an empty string and is passed on to
        /// the other dialog or kept as FallbackText.
        /// </summary>
        public frmEigenschaften(Inventor.Application _oApp, string _Caption, Inventor.ButtonDefinition _Button, Inventor.Document _DocVerwenden, string _fullFileNameNEU = "")
        {
            InventorApp = _oApp;

            //Neuer Dialog verwenden Variable prüfen
            PropertyTable = new DataTable();
            // The key returned here serves two purposes: it selects the table to read, and with
            // "Wert" appended it names the row that holds the dialog switch.
            DocumentKey = PropertiesHelper.getPCpart(InventorApp, PropertiesMarker);
            PropertyTable = cITKonfig.LeseTabelle(PropertiesMarker, DocumentKey, "");
            try
            {
                // If the lookup or the boolean conversion throws, the empty catch leaves the flag
                // at its default false, so this older dialog is shown.
                EigenschaftenNeuerDialogVerwenden = Convert.ToBoolean(cITKonfig.ZeileEnthält(PropertyTable, DocumentKey + "Wert"));
            }
            catch
            {
            }
            // On this branch InitializeComponent never runs, so this instance has no controls; the
            // caller is expected to read EigenschaftenNeuerDialogDlgResult instead of showing this
            // form.
            if (EigenschaftenNeuerDialogVerwenden == true)
            {
                frmEigenschaftenNeu frmNew = new frmEigenschaftenNeu(InventorApp, _DocVerwenden, _fullFileNameNEU);
                EigenschaftenNeuerDialogDlgResult = frmNew.ShowDialog();
                return;
            }

            FallbackText = _fullFileNameNEU;

            if (_Button != null)
            {
                ButtonDefinition = _Button;
                // Runs only when a button definition was given, and before the form is built.
                FormActivityHelper.etFormactivity(ButtonDefinition, false);
            }

            ActiveDocument = _DocVerwenden;

            // Must run before anything below, because the later steps use the Handle and the
            // controls it creates.
            InitializeComponent();

            // Makes the Inventor main frame the owner window, so this form stays above it in
            // z-order and is minimized and restored with it.
            SetWindowLong(this.Handle, GWL_HWNDPARENT, InventorApp.MainFrameHWND);

            // Set after InitializeComponent, so it overrides whatever scale mode the designer code
            // assigned.
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // The same three handlers are attached to ContentPanel2 and DragLabel; each drag uses
            // e.Location from a single control, so the offset arithmetic in OnDragMove stays
            // consistent.
            this.ContentPanel2.MouseDown += new MouseEventHandler(this.OnDragStart);
            this.ContentPanel2.MouseMove += new MouseEventHandler(this.OnDragMove);
            this.ContentPanel2.MouseUp += new MouseEventHandler(this.OnDragEnd);
            this.DragLabel.MouseDown += new MouseEventHandler(this.OnDragStart);
            this.DragLabel.MouseMove += new MouseEventHandler(this.OnDragMove);
            this.DragLabel.MouseUp += new MouseEventHandler(this.OnDragEnd);
            this.CloseButton.MouseEnter += new EventHandler(this.OnCloseButtonEnter);
            this.CloseButton.MouseLeave += new EventHandler(this.OnCloseButtonLeave);
            this.CloseButton.Click += new EventHandler(this.OnCloseClicked);
            this.PinButton.MouseEnter += new EventHandler(this.OnPinButtonEnter);
            this.PinButton.MouseLeave += new EventHandler(this.OnPinButtonLeave);
            this.PinButton.Click += new EventHandler(this.OnMinimizeClicked);
            this.HelpLinkLabel.Click += new EventHandler(this.OnHelpLinkClicked);

            // Keeps docked children 4 pixels from the edges, which leaves a strip where the form
            // itself receives the mouse and WndProc's border hit-test can take effect.
            this.Padding = new Padding(4);
            this.BackColor = System.Drawing.ColorTranslator.FromHtml("#f2c56a");

            //Zuletzt verwendeten Fensterpositionen aus settings holen
            System.Drawing.Point MyPointStart = Properties.Settings.Default.LetztePos;

            // Only the left and top edges are clamped; a saved position beyond the right or bottom
            // of the screen is used unchanged.
            if (MyPointStart.X < 0)
            {
                //Wenn die Position negativ sein sollte Position auf Null berichtigen.
                MyPointStart.X = 0;
            }
            if (MyPointStart.Y < 0)
            {
                MyPointStart.Y = 0;
            }

            //Setzt den Dialog in die vorgesehene Luftschlasse
            this.Location = MyPointStart;

        }
        #region Fensterstyle durch frmUserStyle festlegen lassen und Ereignisse behandeln

        //Prüft ob der Mauszeiger am Fensterrand steht und gibt den passenden Randbereich zurück
        protected override void WndProc(ref Message m)
        {
            // The default handling runs first, so for points not near an edge m.Result keeps the
            // value Windows computed.
            base.WndProc(ref m);

            // Only non-client hit-test messages are changed; every other message has already been
            // fully handled by the base call.
            if (m.Msg != WM_NCHITTEST)
            {
                return;
            }

            //Prüft auf Mausklick in einer Form und gibt den Ort des klickes zurück
            System.Drawing.Point MyPoint = new System.Drawing.Point(unchecked((short)(m.LParam.ToInt64() & 0xFFFF)), unchecked((short)(m.LParam.ToInt64() >> 16 & 0xFFFF)));
            // Converted to client coordinates so the 5-pixel band can be compared with ClientSize.
            MyPoint = PointToClient(MyPoint);
            // Columns are checked first, then rows: with ClientSize 400x300, point (398,150) has X
            // >= 395 and Y in neither band, so it gets HTRIGHT, while (2,297) gets HTBOTTOMLEFT.
            if (MyPoint.X <= 5)
            {
                if (MyPoint.Y <= 5)
                {
                    //Die Änderung wird hier als Wert zurück gegeben
                    m.Result = new IntPtr(HTTOPLEFT);
                }
                else
                {
                    if (MyPoint.Y >= this.ClientSize.Height - 5)
                    {
                        m.Result = new IntPtr(HTBOTTOMLEFT);
                    }
                    else
                    {
                        m.Result = new IntPtr(HTLEFT);
                    }
                }
            }
            else if (MyPoint.X >= this.ClientSize.Width - 5)
            {
                if (MyPoint.Y <= 5)
                {
                    m.Result = new IntPtr(HTTOPRIGHT);
                }
                else
                {
                    if (MyPoint.Y >= this.ClientSize.Height - 5)
                    {
                        m.Result = new IntPtr(HTBOTTOMRIGHT);
                    }
                    else
                    {
                        m.Result = new IntPtr(HTRIGHT);
                    }
                }
            }
            else
            {
                // In the middle column only the top and bottom bands are changed; interior points
                // keep the base result.
                if (MyPoint.Y <= 5)
                {
                    m.Result = new IntPtr(HTTOP);
                }
                else if (MyPoint.Y >= this.ClientSize.Height - 5)
                {
                    m.Result = new IntPtr(HTBOTTOM);
                }
            }
        }
        #endregion
        #region Selbsterstellte Funktionen
        #region Fensterverschiebungsroutine
        //Prüft ob bei einem klick auf die Titelbar gedrückt wird
        private void OnDragStart(object sender, MouseEventArgs e)
        {
            // Bewegungsbeginn einleiten
            IsDragging = true;
            // Stored relative to the control that was pressed; that control moves with the form,
            // so this offset stays valid for the whole drag.
            DragStartPoint = e.Location;
        }
        //Verschiebt das Fenster, solange die Bewegung aktiv ist
        private void OnDragMove(object sender, MouseEventArgs e)
        {
            // Abbruch, wenn Bewegung nicht aktiv ist
            if (IsDragging == false) return;

            // Form verschieben
            this.Location = new System.Drawing.Point(this.Location.X - DragStartPoint.X + e.X, this.Location.Y - DragStartPoint.Y + e.Y);
            // Repaints at once so the window does not trail behind the cursor while it is moved.
            Update();
        }

        /// <summary>
        /// Clears the flag so that later mouse moves without a pressed button leave the window
        /// where it is.
        /// </summary>
        private void OnDragEnd(object sender, MouseEventArgs e)
        {
            // Bewegungsende einleiten
            IsDragging = false;
        }
        #endregion
        #endregion

        /// <summary>
        /// Hover highlight for the pin button; OnPinButtonLeave restores a transparent back color
        /// and black text.
        /// </summary>
        private void OnPinButtonEnter(object sender, EventArgs e)
        {
            PinButton.BackColor = System.Drawing.Color.LightSlateGray;
            PinButton.ForeColor = System.Drawing.Color.White;
        }

        private void OnPinButtonLeave(object sender, EventArgs e)
        {
            PinButton.BackColor = System.Drawing.Color.Transparent;
            PinButton.ForeColor = System.Drawing.Color.Black;
        }

        //Behandelt das Klicken der MinimizeBox der titelbar
        private void OnMinimizeClicked(object sender, EventArgs e)
        {
            // The pin button's Click is wired here, so it minimizes the form; because Inventor is
            // the owner, the form comes back when Inventor's window is restored.
            WindowState = FormWindowState.Minimized;
        }

        private void OnCloseButtonEnter(object sender, EventArgs e)
        {
            // Hover highlight for the close button, undone by OnCloseButtonLeave.
            CloseButton.ForeColor = System.Drawing.Color.Red;
            CloseButton.BackColor = System.Drawing.Color.White;
        }

        private void OnCloseButtonLeave(object sender, EventArgs e)
        {
            CloseButton.ForeColor = System.Drawing.Color.Black;
            CloseButton.BackColor = System.Drawing.Color.Transparent;
        }

        private void OnCloseClicked(object sender, EventArgs e)
        {
            // Close runs the normal form closing sequence.
            Close();
        }

        private void OnHelpLinkClicked(object sender, EventArgs e)
        {
            // Passes the help URL string from the resources to Process.Start, which opens it
            // through the shell.
            Process.Start(InventorTools.Properties.Resources.FMEigenschaften_Hilfe_Url_01);
        }
    }
}

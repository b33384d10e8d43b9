/*
 * A WinForms dialog, owned by the Inventor main window, lets the user pick a sketched symbol in a
 * drawing, loads the barcode settings stored in its attributes, and redraws the symbol's sketch as
 * filled rectangles forming the barcode. Load connects to Inventor, sets the owner window, wires
 * the custom title bar and restores the saved position. Shown then clicks the transfer button at
 * once, so picking starts as soon as the dialog appears. The pick handler fills the controls and
 * keeps the picked definition in that button's Tag, which the create handler later reads, edits
 * inside a transaction and tags with updated attributes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ITLib;
using BarcodeLib;
using InventorTools;

namespace ITBarcodeSketchedSymbol
{
  public partial class frmBarcodeEdit : Form
  {
    /// <summary>
    /// Win32 index passed to SetWindowLong to change a window's owner rather than a style.
    /// </summary>
    public static readonly int GWL_HWNDPARENT = -8;

    [DllImport("user32.dll", EntryPoint = "SetWindowLong")]
    public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

    [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
    public static extern int SetForegroundWindow(IntPtr hwnd);

    /// <summary>
    /// Null until the second constructor or Load supplies it; several handlers below use it without
    /// a null check.
    /// </summary>
    private Inventor.Application m_inventorApplication;
    
    /// <summary>
    /// True only between MouseDown and MouseUp on the title panel or title label; dragCursorPoint
    /// holds where the press landed inside that control.
    /// </summary>
    private bool dragging;
    private Point dragCursorPoint;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.CheckBox chkUseVariables;
    private System.Windows.Forms.Button btCreate;
    private System.Windows.Forms.TextBox tbBarcodeText;
    private System.Windows.Forms.Button btExit;
    private System.Windows.Forms.CheckBox chkShowText;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.TextBox txtBarcodeLength;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtHeight;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.ComboBox cbBarcodetype;
    private System.Windows.Forms.TextBox txtBarcodeName;
    private System.Windows.Forms.Button btSave;
    private System.Windows.Forms.ErrorProvider errorProvider;
    private System.Windows.Forms.Button btTransferBarcodeToDrawing;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Panel pnTitle;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btMinimize;
    private System.Windows.Forms.Button btClose;
    private System.Windows.Forms.Label lbTitle;
    private System.Windows.Forms.LinkLabel llHomepage;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Button btmHelp;

    /// <summary>
    /// Leaves m_inventorApplication null, so Load looks up the running Inventor instance instead.
    /// </summary>
    public frmBarcodeEdit()
    {
      InitializeComponent();
    }

    public frmBarcodeEdit(Inventor.Application _oApp)
    {
      InitializeComponent();
      m_inventorApplication = _oApp;
    }

    private void frmBarcodeEdit_Load(object sender, System.EventArgs e)
    {
      Point pos = new Point();

      // If the lookup throws, Load shows a message and returns early, so none of the handlers
      // below are wired and the saved position is not restored.
      if (m_inventorApplication == null)
      {
        try
        {
          m_inventorApplication = AppLauncher.GetActiveObject("Inventor.Application") as Inventor.Application;
        }
        catch
        {
          MessageBox.Show(this, "Fehler beim laden des Inventor Objektes!", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
      }

      this.KeyPreview = true;

      cUmgebungsvariable umgebung = new cUmgebungsvariable();
      tbBarcodeText.ContextMenuStrip = umgebung.InitializeContextMenu();

      // Making Inventor's main frame the owner keeps this dialog above Inventor and minimises it
      // along with Inventor.
      SetWindowLong(this.Handle, GWL_HWNDPARENT, m_inventorApplication.MainFrameHWND);

      this.AutoScaleMode = AutoScaleMode.Dpi;

      // Eventhandler für Verschieben per Drag
      pnTitle.MouseDown += new MouseEventHandler(frmBarcodeEdit_MouseDown);
      pnTitle.MouseMove += new MouseEventHandler(frmBarcodeEdit_MouseMove);
      pnTitle.MouseUp += new MouseEventHandler(frmBarcodeEdit_MouseUp);

      lbTitle.MouseDown += new MouseEventHandler(frmBarcodeEdit_MouseDown);
      lbTitle.MouseMove += new MouseEventHandler(frmBarcodeEdit_MouseMove);
      lbTitle.MouseUp += new MouseEventHandler(frmBarcodeEdit_MouseUp);

      btClose.MouseHover += new EventHandler(btClose_MouseHover);
      btClose.MouseLeave += new EventHandler(btClose_MouseLeave);
      btClose.Click += new EventHandler(btClose_Click);

      btMinimize.MouseHover += new EventHandler(btMinimize_MouseHover);
      btMinimize.MouseLeave += new EventHandler(btMinimize_MouseLeave);
      btMinimize.Click += new EventHandler(btMinimize_Click);

      llHomepage.Click += new EventHandler(llHomepage_Click);

      this.Padding = new Padding(4);

      // Hintergrundfarbe
      this.BackColor = Color.FromArgb(242, 197, 106);

      // Position laden
      pos = Properties.Settings.Default.LetztePos;
      // A saved position above or left of the screen is clamped, e.g. (-30, 120) becomes (0, 120).
      if (pos.X < 0)
      { pos.X = 0; }
      if (pos.Y < 0)
      { pos.Y = 0; }
      Location = pos;

      btMinimize.Visible = false;

      this.Refresh();
    }

    /// <summary>
    /// Both the title panel and the label use these handlers; e.Location is relative to the control
    /// pressed, which keeps the mouse capture, so both points share one origin.
    /// </summary>
    void frmBarcodeEdit_MouseDown(object sender, MouseEventArgs e)
    {
      dragging = true;
      dragCursorPoint = e.Location;
    }

    void frmBarcodeEdit_MouseMove(object sender, MouseEventArgs e)
    {
      if (dragging == true)
      {
        Point dragform = this.Location;
        // Example: form at (200, 100), pressed at (10, 5), moved to (25, 8) gives 200 - 10 + 25 =
        // 215 and 100 - 5 + 8 = 103, so the form follows the 15 by 3 cursor shift.
        dragform.X = (dragform.X - dragCursorPoint.X) + e.X;
        dragform.Y = (dragform.Y - dragCursorPoint.Y) + e.Y;
        this.Location = dragform;
        this.Invalidate();
      }
    }

    void frmBarcodeEdit_MouseUp(object sender, MouseEventArgs e)
    {
      dragging = false;
    }

    void btMinimize_MouseHover(object sender, EventArgs e)
    {
      btMinimize.BackColor = Color.Gray;
      btMinimize.ForeColor = Color.White;
    }

    void btMinimize_MouseLeave(object sender, EventArgs e)
    {
      btMinimize.BackColor = Color.Transparent;
      btMinimize.ForeColor = Color.Black;
    }

    void btMinimize_Click(object sender, EventArgs e)
    {
      WindowState = FormWindowState.Minimized;
    }

    void btClose_MouseHover(object sender, EventArgs e)
    {
      btClose.ForeColor = Color.Red;
      btClose.BackColor = Color.White;
    }

    void btClose_MouseLeave(object sender, EventArgs e)
    {
      btClose.ForeColor = Color.Black;
      btClose.BackColor = Color.Transparent;
    }

    void btClose_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    void llHomepage_Click(object sender, EventArgs e)
    {
      System.Diagnostics.Process.Start("https://www.company.example");
    }

    private void frmBarcodeEdit_Shown(object sender, EventArgs e)
    {
      // Starts the symbol pick as soon as the dialog is visible; DoEvents lets pending messages
      // run before focus returns to the button.
      btTransferBarcodeToDrawing.PerformClick();
      System.Windows.Forms.Application.DoEvents();
      btTransferBarcodeToDrawing.Focus();
    }

    private void tbBarcodeText_MouseDown(object sender, MouseEventArgs e)
    {
      // While the box still holds its prompt text, the first mouse press clears it and restores
      // the normal colour and font.
      if (tbBarcodeText.Text == "Barcodetext eingeben")
      {
        tbBarcodeText.ForeColor = SystemColors.WindowText;
        tbBarcodeText.Font = this.Font;
        tbBarcodeText.Text = "";
      }
    }

    private void BtnBarcodeName_Click(object sender, EventArgs e)
    {
      txtBarcodeName.Text = "";

      // Resolves the template text against the active document; an empty result lets the user fall
      // back to "0".
      String par = cUmgebungsvariable.Auflösen(tbBarcodeText.Text, m_inventorApplication, m_inventorApplication.ActiveDocument);
      if (par.Length > 0)
      {
        txtBarcodeName.Text = par;
      }
      else
      {
        if (MessageBox.Show(this, "Der aufgelöste Barcodetext ist leer!" +
          Environment.NewLine +
          "Standardwert als Barcodetext übernehmen? ", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
        { txtBarcodeName.Text = "0"; }
      }
    }

    private void btTransferBarcodeToDrawing_Click(object sender, EventArgs e)
    {
      if (m_inventorApplication == null)
      { return; }

      // Brings Inventor forward so the user can click in the drawing; Pick waits for a selection,
      // then the dialog is brought back. A cancelled pick returns null and leaves every control
      // unchanged.
      SetForegroundWindow((IntPtr)m_inventorApplication.MainFrameHWND);

      Inventor.SketchedSymbol oEintrag;
      Inventor.SketchedSymbolDefinition oDefinition;

      oEintrag = (Inventor.SketchedSymbol)m_inventorApplication.CommandManager.Pick(Inventor.SelectionFilterEnum.kDrawingSketchedSymbolFilter, "Barcode für Skizzierte Symbole wählen.");

      SetForegroundWindow(this.Handle);

      if (oEintrag != null)
      {
        String oName;
        String oText;
        String oTyp;
        bool bKlartext;
        String sText;

        btTransferBarcodeToDrawing.Image = Properties.Resources.空白;

        oDefinition = oEintrag.Definition;

        SketchedSymbolLib.AttributeLesen(oDefinition.AttributeSets, out oName, out oText, out oTyp, out bKlartext, out sText);

        // The variables option is turned on only when a stored template text exists.
        chkUseVariables.Checked = (oText.Length > 0);
        tbBarcodeText.Text = oText;
        txtBarcodeName.Text = oName;
        // FindStringExact returns -1 for a type not in the list, which clears the selection.
        cbBarcodetype.SelectedIndex = cbBarcodetype.FindStringExact(oTyp);
        chkShowText.Checked = bKlartext;

        // The size is stored as "LENGTHxHEIGHT", e.g. "40x15" splits into "40" and "15"; any other
        // shape leaves both size fields as they were.
        String[] aTexte = sText.Split('x');

        if (aTexte.Length == 2)
        {
          txtBarcodeLength.Text = aTexte[0];
          txtHeight.Text = aTexte[1];
        }

        // The create handler reads the definition from this Tag; saving is enabled only after a
        // successful pick.
        btTransferBarcodeToDrawing.Tag = oDefinition;
        btSave.Enabled = true;
      }
    }

    private void Barcode_erzeugen_Click(object sender, EventArgs e)
    {
      // Every exit below either ends or aborts this transaction, so a failed update leaves the
      // document as it was.
      Inventor.Transaction tr = m_inventorApplication.TransactionManager.StartTransaction(m_inventorApplication.ActiveDocument, "Update");

      try
      {
        String s1;
        String barcodeText;
        int barcodeLength;
        int barcodeHeight;
        bool bKlartext;
        Inventor.SketchedSymbolDefinition symbolDefinition;

        // With variables in use, an empty resolved name aborts without a message.
        if (chkUseVariables.Checked)
        {
          btCreate.Focus();
          if (txtBarcodeName.Text.Length == 0)
          {
            tr.Abort();
            return;
          }
        }

        // The template is stored only when variables are used; otherwise an empty string is
        // written.
        String vorlage = "";
        if (chkUseVariables.Checked)
        {
          vorlage = tbBarcodeText.Text;
        }

        barcodeText = txtBarcodeName.Text.Trim();
        // Non-numeric size input throws here, and so does an empty type selection below; the catch
        // aborts the transaction and shows the exception.
        barcodeLength = Convert.ToInt32(txtBarcodeLength.Text.Trim());
        barcodeHeight = Convert.ToInt32(txtHeight.Text.Trim());
        s1 = cbBarcodetype.SelectedItem.ToString().Trim();
        bKlartext = chkShowText.Checked;

        SketchedSymbolLib.Init(m_inventorApplication);

        symbolDefinition = (Inventor.SketchedSymbolDefinition)btTransferBarcodeToDrawing.Tag;

        BarcodeLib.TYPE oType = SketchedSymbolLib.GetBarcodeType(s1);
        // An unrecognised type skips all drawing, and the transaction ends with nothing changed.
        if (oType != TYPE.UNSPECIFIED)
        {
          System.Collections.Generic.List<System.Drawing.RectangleF> rect;

          rect = SketchedSymbolLib.GetBarcodeLines(new Barcode(), oType, barcodeText, barcodeLength, barcodeHeight);

          // Example: text "123" with type "X" gives the name "Barcode 123 (X)".
          symbolDefinition.Name = "Barcode " + barcodeText + " (" + s1 + ")";

          Inventor.DrawingSketch mySketch;
          // The old fill regions, lines and text boxes are removed before the new rectangles are
          // drawn, so no earlier geometry remains; ExitEdit(true) then commits the sketch.
          symbolDefinition.Edit(out mySketch);

          foreach (Inventor.SketchFillRegion region in mySketch.SketchFillRegions)
          {
            region.Delete();
          }

          foreach (Inventor.SketchLine Gerade in mySketch.SketchLines)
          {
            Gerade.Delete();
          }

          foreach (Inventor.TextBox Text in mySketch.TextBoxes)
          {
            Text.Delete();
          }

          foreach (RectangleF oneRect in rect)
          {
            SketchedSymbolLib.CreateRectangleFilled(mySketch, oneRect, false);
          }

          // Plain text under the bars is drawn only when the show-text box is checked.
          if (bKlartext)
          {
            SketchedSymbolLib.CreateText(mySketch, barcodeText, barcodeLength);
          }

          symbolDefinition.ExitEdit(true);

          // Writes the size in the same "LENGTHxHEIGHT" form that the pick handler splits on 'x'.
          SketchedSymbolLib.AttributeSchreiben(symbolDefinition.AttributeSets, s1, barcodeText, vorlage, bKlartext,
             barcodeLength.ToString() + "x" + barcodeHeight.ToString());

          this.btExit.Focus();
        }

        tr.End();
      }
      catch (Exception ex)
      {
        tr.Abort();
        MessageBox.Show(this, ex.ToString(), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
    }

    private void btExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    private void frmBarcodeEdit_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      ITHilfe.Anzeigen(Text);
    }

    /// <summary>
    /// Setting Cancel stops the default help-button behaviour, so only the help display opens.
    /// </summary>
    private void frmBarcodeEdit_HelpButtonClicked(Object sender, CancelEventArgs e)
    {
      ITHilfe.Anzeigen(Text);
      e.Cancel = true;
    }

    private void frmBarcodeEdit_Paint(object sender, PaintEventArgs e)
    {
    }

    private void btmHelp_Click(object sender, EventArgs e)
    {
      ITHilfe.Anzeigen(Text);
    }

    /// <summary>
    /// Disposes the designer components before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

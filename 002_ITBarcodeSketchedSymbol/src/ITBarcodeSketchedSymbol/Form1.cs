/*
 * Provides a small Windows Forms toolbar that attaches to a running Inventor session and offers
 * three actions: open a form to create a barcode sketched symbol, open one to edit it, and refresh
 * the barcode symbols in the active drawing. The Inventor application reference is fetched once in
 * the constructor and shared by all handlers. A refresh resolves each symbol's stored definition
 * again. When the result differs from the stored text, it redraws the symbol's sketch from barcode
 * bars and writes the attributes back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BarcodeLib;
using ITLib;
using Inventor;
using InventorTools;

namespace ITBarcodeSketchedSymbol
{
    public class frmStart : Form // Formular aus der Klasse Form ableiten
    {
        #region Variablen

        /// <summary>
        /// Inventor application shared by all handlers. It stays null when no running instance was
        /// found, and the refresh handler then does nothing.
        /// </summary>
        private Inventor.Application ep;

        #endregion

        #region New

        public frmStart()
        {
            InitializeComponent();

            if (ep == null)
            {
                try
                {
                    // The as-cast yields null instead of throwing when the returned object is not
                    // an Inventor application; only a failing lookup reaches the catch.
                    ep = AppLauncher.GetActiveObject( "Inventor.Application" ) as Inventor.Application;
                }
                catch
                {
                    MessageBox.Show( this, "In Inventor anmelden und Environmentvariablen aussetzen!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk );
                }
            }
        }

        #endregion

        #region Methoden

        private void btn_addBarcode_Click(object sender, EventArgs e)
        {
            // The child form gets the same application reference, which may be null.
            new frmBarcodeNeu( ep ).Show();
        }

        private void btn_editBarcode_Click(object sender, EventArgs e)
        {
            new frmBarcodeEdit( ep ).Show();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            string storedText, definition, barcodeTypeName;
            bool showText;
            string size;
            int width, height;
            string text;
            BarcodeLib.TYPE type;
            List<System.Drawing.RectangleF> lines;
            string symbolName;
            DrawingSketch sketch;
            float maxHeight;

            DrawingDocument drawing = ep == null ? null : ep.ActiveDocument as DrawingDocument;
            if (drawing == null)
            {
                return;
            }
            // The try sits inside the loop, so an error on one symbol is swallowed and the loop
            // continues with the next object.
            foreach (object item in drawing.AttributeManager.FindObjects( ResourceStrings.Lookup( 20743 ), ResourceStrings.Lookup( 20751 ), Type.Missing ))
                try
                {
                    if (item is SketchedSymbolDefinition)
                    {
                        SketchedSymbolDefinition symbol = (SketchedSymbolDefinition) item;

                        SketchedSymbolLib.AttributeLesen( symbol.AttributeSets, out storedText, out definition, out barcodeTypeName, out showText, out size );
                        // The size attribute has the form width x height, for example "200x50",
                        // which gives width 200 and height 50. A value without an 'x' or with
                        // non-numeric parts throws, and that symbol is skipped.
                        string[] sizeParts = size.Split( 'x' );
                        width = Convert.ToInt32( sizeParts[0] );
                        height = Convert.ToInt32( sizeParts[1] );

                        // Symbols with an empty definition are left unchanged.
                        if (definition.Length <= 0)
                        {
                            continue;
                        }

                        // The definition is resolved against the document currently being edited,
                        // so the same definition can yield different text in different contexts.
                        text = cUmgebungsvariable.Auflösen( definition, ep, ep.ActiveEditDocument );
                        if (text.Length == 0)
                        {
                            MessageBox.Show( this,
                                             "Die Barcodedefinition von '" + symbol.Name + "' in Skizze '" + definition +
                                             "' ist ungültig!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
                            continue;
                        }

                        // The sketch is rebuilt only when the resolved text changed, which avoids
                        // an edit session on symbols that are already current.
                        if (text != storedText)
                        {
                            // Init runs before the type lookup and the bar generation.
                            SketchedSymbolLib.Init( ep );
                            type = SketchedSymbolLib.GetBarcodeType( barcodeTypeName );
                            lines = SketchedSymbolLib.GetBarcodeLines( new Barcode(), type, text, width, height );
                            // The old geometry is removed first so that the new bars do not
                            // overlap the previous barcode.
                            SketchedSymbolLib.ClearSketchedSymbolSketch( symbol );
                            symbolName = ResourceStrings.Lookup( 21150 ) + text + ResourceStrings.Lookup( 21127 ) + barcodeTypeName + ResourceStrings.Lookup( 21122 );
                            symbol.Name = symbolName;
                            // The sketch stays in edit mode until ExitEdit below, and all bars and
                            // text are added in between.
                            symbol.Edit( out sketch );
                            maxHeight = 0.0F;
                            foreach (System.Drawing.RectangleF line in lines)
                            {
                                SketchedSymbolLib.CreateRectangleFilled( sketch, line, false );

                                if (line.Height <= maxHeight)
                                {
                                    continue;
                                }

                                maxHeight = line.Height;
                            }

                            // The plain text is placed using the barcode width.
                            if (showText)
                            {
                                SketchedSymbolLib.CreateText( sketch, text, width );
                            }

                            symbol.ExitEdit( true, Type.Missing );
                            // The new text is stored and the size is written back in the same
                            // width x height form, so the next refresh compares against the
                            // current state.
                            SketchedSymbolLib.AttributeSchreiben( symbol.AttributeSets, barcodeTypeName, text, definition, showText,
                                                                  width.ToString() + "x" + height.ToString() );
                        }
                    }
                }
                catch
                {
                }
        }

        #endregion

        #region Überschriebene Form-Methoden

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        #endregion

        #region Code vom Desinger

        /// <summary>
        ///   Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        ///   Erforderliche Methode für die Designerunterstützung. Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_addBarcode = new System.Windows.Forms.Button();
            this.btn_editBarcode = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn_addBarcode
            // 
            this.btn_addBarcode.BackgroundImage = Properties.Resources.Barcode;
            this.btn_addBarcode.Location = new System.Drawing.Point( 1, 2 );
            this.btn_addBarcode.Name = "btn_addBarcode";
            this.btn_addBarcode.Size = new System.Drawing.Size( 28, 28 );
            this.btn_addBarcode.TabIndex = 0;
            this.btn_addBarcode.UseVisualStyleBackColor = true;
            this.btn_addBarcode.Click += new System.EventHandler( this.btn_addBarcode_Click );
            // 
            // btn_editBarcode
            // 
            this.btn_editBarcode.BackgroundImage = Properties.Resources.Edit;
            this.btn_editBarcode.Location = new System.Drawing.Point( 35, 2 );
            this.btn_editBarcode.Name = "btn_editBarcode";
            this.btn_editBarcode.Size = new System.Drawing.Size( 28, 28 );
            this.btn_editBarcode.TabIndex = 0;
            this.btn_editBarcode.UseVisualStyleBackColor = true;
            this.btn_editBarcode.Click += new System.EventHandler( this.btn_editBarcode_Click );
            // 
            // button3
            // 
            this.button3.BackgroundImage = Properties.Resources.info;
            this.button3.Location = new System.Drawing.Point( 69, 2 );
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size( 28, 28 );
            this.button3.TabIndex = 0;
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler( this.button3_Click );
            // 
            // frmStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size( 101, 31 );
            this.Controls.Add( this.button3 );
            this.Controls.Add( this.btn_editBarcode );
            this.Controls.Add( this.btn_addBarcode );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStart";
            this.Text = "Barcode skizzieren";
            this.ResumeLayout( false );
        }

        private Button btn_addBarcode;
        private Button btn_editBarcode;
        private Button button3;

        #endregion
    }
}

internal static class Program
{
    /// <summary>
    /// Windows Forms and COM calls into Inventor require a single-threaded apartment on the UI
    /// thread.
    /// </summary>
    [STAThread]
    private static void Main()
    {
        System.Windows.Forms.Application.EnableVisualStyles();
        System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
        // Blocks until the toolbar form is closed.
        System.Windows.Forms.Application.Run(new ITBarcodeSketchedSymbol.frmStart());
    }
}

/*
 * Opens a fixed-size modal dialog that lets the user edit a list with one entry per line, and
 * turns that list back into one comma-terminated string. Show(ref) puts the caller's text into the
 * multiline box and blocks on ShowDialog. After the dialog closes, it overwrites the caller's
 * variable with each non-empty line followed by a comma. For example, lines "A", "" and "B" give
 * "A,B,".
 */
using System ;
using System.Drawing ;
using System.Windows.Forms ;

namespace InventorTools
{
    public class frmAuswahlliste : Form
	{
		private System.ComponentModel.IContainer components ;
		private TextBox txtAusgabe ;
		private TextBox txtTabelle ;
		private Button btnc ;
		public frmAuswahlliste () {
			this.InitializeComponent() ;
		}
		/// <summary>
		/// The ref parameter carries the text both ways. The ShowDialog result is not checked, so
		/// closing the window instead of pressing OK still rewrites the caller's string from the
		/// box.
		/// </summary>
		public void Show ( ref string Textliste ) {
			this.txtAusgabe.Text = Textliste ;
			this.ShowDialog() ;
			// The text box is read after ShowDialog returns; the form is hidden, not disposed.
			Textliste = "" ;
			string[] array = this.txtAusgabe.Lines ;
			for ( int i = 0 ; i < array.Length ; i++ ) {
				string text = array[i] ;
				// Blank lines are dropped, so an empty box gives back an empty string rather than
				// a lone comma.
				if ( text.Length > 0 ) {
					Textliste = Textliste + text + "," ;
				}
			}
		}
		/// <summary>
		/// OK sets DialogResult, which ends ShowDialog and leaves the controls readable.
		/// </summary>
		private void btnc_Click ( object sender , EventArgs e ) {
			this.DialogResult = DialogResult.OK ;
		}
		protected override void Dispose ( bool disposing ) {
			if ( disposing && this.components != null ) {
				this.components.Dispose() ;
			}
			base.Dispose(disposing) ;
		}
		/// <summary>
		/// txtTabelle has no border and is read-only, so it works as a static hint under the edit
		/// box; btnc is the only button, and it is wired to btnc_Click.
		/// </summary>
		private void InitializeComponent () {
			this.txtAusgabe = new TextBox() ;
			this.txtTabelle = new TextBox() ;
			this.btnc = new Button() ;
			base.SuspendLayout() ;
			this.txtAusgabe.Location = new Point(13 , 13) ;
			this.txtAusgabe.Multiline = true ;
			this.txtAusgabe.Name = "txtAusgabe" ;
			this.txtAusgabe.ScrollBars = ScrollBars.Both ;
			this.txtAusgabe.Size = new Size(336 , 222) ;
			this.txtAusgabe.TabIndex = 0 ;
			this.txtTabelle.BorderStyle = BorderStyle.None ;
			this.txtTabelle.Location = new Point(13 , 252) ;
			this.txtTabelle.Multiline = true ;
			this.txtTabelle.Name = "txtTabelle" ;
			this.txtTabelle.ReadOnly = true ;
			this.txtTabelle.Size = new Size(176 , 26) ;
			this.txtTabelle.TabIndex = 1 ;
			this.txtTabelle.Text = "Ein Eintrag pro Zeile" ;
			this.btnc.Location = new Point(274 , 255) ;
			this.btnc.Name = "btnc" ;
			this.btnc.Size = new Size(75 , 23) ;
			this.btnc.TabIndex = 2 ;
			this.btnc.Text = "OK" ;
			this.btnc.UseVisualStyleBackColor = true ;
			this.btnc.Click += this.btnc_Click ;
			base.AutoScaleDimensions = new SizeF(96f , 96f) ;
			base.AutoScaleMode = AutoScaleMode.Dpi ;
			base.ClientSize = new Size(361 , 293) ;
			base.Controls.Add(this.btnc) ;
			base.Controls.Add(this.txtTabelle) ;
			base.Controls.Add(this.txtAusgabe) ;
			this.Font = new Font("Microsoft Sans Serif" , 8.25f , FontStyle.Regular , GraphicsUnit.Point , 0) ;
			base.FormBorderStyle = FormBorderStyle.FixedDialog ;
			base.MaximizeBox = false ;
			base.MinimizeBox = false ;
			base.Name = "frmAuswahlliste" ;
			base.StartPosition = FormStartPosition.CenterParent ;
			this.Text = "Zehn-optimales Layout" ;
			base.ShowIcon = false ;
			base.PerformLayout() ;
		}
		
    }
}

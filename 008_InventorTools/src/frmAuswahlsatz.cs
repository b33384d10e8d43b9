/*
 * Selects occurrences or constraints in the active Inventor assembly according to a criterion
 * chosen in a combo box. The select handler walks the top-level occurrences and passes each one to
 * ITAmal_auswahlliste_loop. That method tests the occurrence, adds a match to the document's
 * SelectSet, raises a counter shared by ref and reveals the match through setAusrichtung.
 * ITAmal_auswahlliste descends into subassemblies while the recursive box is checked. The passed
 * button definition stays disabled while the form lives, and the recursive flag is read from
 * settings on Load and saved on FormClosing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Inventor;

namespace InventorTools
{

	public class frmAuswahlsatz : System.Windows.Forms.Form
	{
		/// <summary>
		/// Win32 index for SetWindowLong that replaces a window's owner rather than a style value.
		/// </summary>
		public static readonly int GWL_HWNDPARENT = -8;
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		private Inventor.Application m_oApp;
		private Inventor.ButtonDefinition m_oButton;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox txtSuchtext;
		private System.Windows.Forms.Button btnAuswaehlen;
		private System.Windows.Forms.ComboBox cboKriterium;
		private System.Windows.Forms.Button btnAuswahlAufheben;
		private System.Windows.Forms.LinkLabel linkHilfe;
		private System.Windows.Forms.Label lblAnzahl;
		private System.Windows.Forms.Button btnSchliessen;
		private System.Windows.Forms.Label lblHinweis;
		private System.Windows.Forms.CheckBox chkBrowserEinklappen;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.CheckBox chkRekursiv;
		private System.Windows.Forms.ToolTip toolTip1;

		/// <summary>
		/// Builds only the controls; m_oApp and m_oButton stay null with this constructor.
		/// </summary>
		public frmAuswahlsatz() : base()
		{
			//Dieser Aufruf ist für Windows Form-Designer erforderlich.
			InitializeComponent();
		}


		public frmAuswahlsatz(Inventor.Application oApp, string sCaption, Inventor.ButtonDefinition oButton)
		{
			m_oApp = oApp;
			//Dieser Aufruf ist für den Designer erforderlich.
			InitializeComponent();

			this.Text = sCaption;
			m_oButton = oButton;
			// Stops the command from opening a second dialog; FormClosed turns it back on.
			m_oButton.Enabled = false;

			// Makes Inventor's main frame the owner, so the dialog stays above that window.
			SetWindowLong(this.Handle, GWL_HWNDPARENT, m_oApp.MainFrameHWND);

			// ActiveView throws when no view is open, so the form falls back to the application
			// window's position.
			try {
				this.Left = oApp.ActiveView.Left;
			} catch {
				this.Left = oApp.Left;
			}

			try {
				this.Top = oApp.ActiveView.Top;
			} catch {
				this.Top = oApp.Top;
			}
		}



		private void frmAuswahlsatz_Load(System.Object sender, System.EventArgs e)
		{
			// An empty result hides the info label; any other value is shown after the prefix.
			string sAsmName = InventorUtils.Invert("Auswahlsatz", ".iam");
			if (sAsmName == "")
			{
				lblInfo.Visible = false;
			}
			else
			{
				lblInfo.Text = "Auswahlssatz für: " + sAsmName;
			}

			cboKriterium.Items.Add("Name");
			cboKriterium.Items.Add("Sichtbar");
			cboKriterium.Items.Add("Unsichtbar");
			cboKriterium.Items.Add("Fixiert");
			cboKriterium.Items.Add("Nicht fixiert");
			cboKriterium.Items.Add("Adaptiv");
			cboKriterium.Items.Add("Nicht adaptiv");
			cboKriterium.Items.Add("Aktiviert");
			cboKriterium.Items.Add("Deaktiviert");
			cboKriterium.Items.Add("Flexibel");
			cboKriterium.Items.Add("Nicht flexibel");
			cboKriterium.Items.Add("Musterelement");
			cboKriterium.Items.Add("Kein Musterelement");
			cboKriterium.Items.Add("Abhängigkeit (Name)");
			cboKriterium.Text = "Name";

			// Restores the recursive choice saved by frmAuswahlsatz_FormClosing.
			chkRekursiv.Checked = Properties.Settings.Default.AuswahlssatzRekursiv;
		}



		private void btnAuswaehlen_Click(System.Object sender, System.EventArgs e)
		{
			// The active document must be an assembly, otherwise nothing is selected.
			AssemblyDocument oAsmDoc = m_oApp.ActiveDocument as AssemblyDocument;
			if (oAsmDoc == null) { return; }
			AssemblyComponentDefinition oAsmCompDef = oAsmDoc.ComponentDefinition;

			int anzahl = 0;

			// Only direct occurrences are iterated here; deeper levels come from
			// ITAmal_auswahlliste.
			foreach (ComponentOccurrence oOcc in oAsmCompDef.Occurrences)
			{
				ITAmal_auswahlliste_loop(oOcc, ref anzahl);
				if (chkRekursiv.Checked && oOcc.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
				{
					ITAmal_auswahlliste(oOcc, ref anzahl);
				}
			}

			// Constraints are searched only at the top assembly level, whatever the recursive
			// setting.
			if (cboKriterium.Text.StartsWith("Abhängigkeit"))
			{
				// Case-insensitive prefix match; an empty search text matches every constraint.
				string sSuchtext = txtSuchtext.Text.ToUpper();
				foreach (AssemblyConstraint oConstr in oAsmCompDef.Constraints)
				{
					if (oConstr.Name.ToUpper().StartsWith(sSuchtext))
					{
						m_oApp.ActiveDocument.SelectSet.Select(oConstr);
						BrowserPane oBrowserPane = null;
						foreach (BrowserPane oWindow in m_oApp.ActiveDocument.BrowserPanes)
						{
							// The model browser is found by its localized pane name.
							if (oWindow.Name == "Modell" || oWindow.Name == "Model")
							{
								oBrowserPane = oWindow;
								break;
							}
						}
						// A missing pane or node throws here and is swallowed, so the constraint
						// is still counted.
						try
						{
							oBrowserPane.GetBrowserNodeFromObject(oConstr.OccurrenceOne).Expanded = true;
							oBrowserPane.GetBrowserNodeFromObject(oConstr.OccurrenceTwo).Expanded = true;
						}
						catch
						{
						}

						anzahl = anzahl + 1;

					}
				}
			}
			lblAnzahl.Text = anzahl.ToString() + " Auswahlsätze verändert";
		}


		/// <summary>
		/// Recurses depth-first through SubOccurrences, passing the same counter so totals add up
		/// across all levels.
		/// </summary>
		private void ITAmal_auswahlliste(ComponentOccurrence oLastAsm, ref int zaehler)
		{
			foreach (ComponentOccurrence oOcc in oLastAsm.SubOccurrences)
			{
				ITAmal_auswahlliste_loop(oOcc, ref zaehler);

				// The checkbox is re-read on each iteration, so nesting depth is unlimited while
				// it is checked.
				bool rekursiv = chkRekursiv.Checked;
				if (rekursiv && oOcc.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject)
				{
					ITAmal_auswahlliste(oOcc, ref zaehler);
				}
			}
		}


		/// <summary>
		/// Tests one occurrence against the current criterion and selects it on a match; it never
		/// recurses itself.
		/// </summary>
		private void ITAmal_auswahlliste_loop(ComponentOccurrence oLastAsm, ref int zaehler)
		{
			// This check skips only this occurrence's own match; callers may still descend into
			// its children.
			if (oLastAsm.Suppressed) { return; }

			string sSelector = txtSuchtext.Text;
			string sKriterium = cboKriterium.Text;
			string sName;

			// A case the switch does not list selects nothing.
			switch (sKriterium)
			{
				case "Name":
					// Leading wildcard only, suffix match on the name before its colon: "*abc"
					// turns "Bolt_abc:1" into "Bolt_abc", which ends with "ABC", so it is
					// selected.
					if (sSelector.StartsWith("*") && !sSelector.EndsWith("*"))
					{
						sName = oLastAsm.Name;
						if (oLastAsm.Name.Contains(":"))
						{
							sName = oLastAsm.Name.Substring(0, oLastAsm.Name.IndexOf(':'));
						}
						if (!sName.ToUpper().EndsWith(sSelector.Substring(1).ToUpper())) { return; }
						m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
						zaehler = zaehler + 1;
						setAusrichtung(oLastAsm);
						return;
					}
					if (sSelector.StartsWith("*") && sSelector.EndsWith("*"))
					{
						sName = oLastAsm.Name;
						if (oLastAsm.Name.Contains(":"))
						{
							sName = oLastAsm.Name.Substring(0, oLastAsm.Name.IndexOf(':'));
						}
						// A lone "*" yields Substring(1, 0) == "", which every name contains, so
						// all occurrences are selected.
						if (!sName.ToUpper().Contains(sSelector.Substring(1, Math.Max(0, sSelector.Length - 2)).ToUpper())) { return; }
						m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
						zaehler = zaehler + 1;
						setAusrichtung(oLastAsm);
						return;
					}
					// Without a leading wildcard the full name, including any ":n" suffix, must
					// start with the text.
					if (!oLastAsm.Name.ToUpper().StartsWith(sSelector.ToUpper())) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				// Constraints are handled after the walk in btnAuswaehlen_Click, so occurrences
				// are skipped here.
				case "Abhängigkeit (Name)":
					break;
				case "Sichtbar":
					if (!oLastAsm.Visible) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Unsichtbar":
					if (oLastAsm.Visible) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Fixiert":
					if (!oLastAsm.Grounded) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Nicht fixiert":
					if (oLastAsm.Grounded) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Adaptiv":
					if (!oLastAsm.Adaptive) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Nicht adaptiv":
					if (oLastAsm.Adaptive) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Aktiviert":
					if (!oLastAsm.Enabled) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Deaktiviert":
					if (oLastAsm.Enabled) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Flexibel":
					if (!oLastAsm.Flexible) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Nicht flexibel":
					if (oLastAsm.Flexible) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Musterelement":
					if (!oLastAsm.IsPatternElement) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
				case "Kein Musterelement":
					if (oLastAsm.IsPatternElement) { return; }
					m_oApp.ActiveDocument.SelectSet.Select(oLastAsm);
					zaehler = zaehler + 1;
					setAusrichtung(oLastAsm);
					break;
			}
		}

		private void btnAuswahlAufheben_Click(object sender, EventArgs e)
		{
			// Clearing resets the counter text and re-enables the search box, whatever criterion
			// is chosen.
			m_oApp.ActiveDocument.SelectSet.Clear();

			lblAnzahl.Text = "";
			txtSuchtext.Enabled = true;

			if (chkBrowserEinklappen.Checked)
			{
				BrowserPane oBrowserPane = null;
				foreach (BrowserPane oWindow in m_oApp.ActiveDocument.BrowserPanes)
				{
					if (oWindow.Name == "Modell" || oWindow.Name == "Model")
					{
						oBrowserPane = oWindow;
						break;
					}
				}

				foreach (BrowserNode oNode in oBrowserPane.TopNode.BrowserNodes)
				{
					try
					{
						// Only the first level under TopNode is collapsed; nodes that throw are
						// left as they are.
						if (oNode.Expanded)
						{
							oNode.Expanded = false;
						}
					}
					catch
					{
					}
				}
			}
		}

		private void cboKriterium_SelectedIndexChanged(object sender, EventArgs e)
		{
			// True for both "Name" and "Abhängigkeit (Name)", the only criteria that use the
			// search text.
			if (cboKriterium.Text.Contains("Name"))
			{
				txtSuchtext.Enabled = true;
			}
			else
			{
				txtSuchtext.Enabled = false;
			}
		}


		/// <summary>
		/// Scrolls the browser node of a matched occurrence into view; pattern elements are left
		/// alone.
		/// </summary>
		private void setAusrichtung(ComponentOccurrence oOcc)
		{
			if (oOcc.IsPatternElement) { return; }
			BrowserPane activeBP = null;
			foreach (BrowserPane oWin in m_oApp.ActiveDocument.BrowserPanes)
			{
				if (oWin.Name == "Einbaupläne" || oWin.Name == "Drawings")
				{
					activeBP = oWin;
					break;
				}
			}
			// A missing pane or node throws and is ignored, so selection still succeeds.
			try { activeBP.GetBrowserNodeFromObject(oOcc).EnsureVisible(); } catch { }
		}

		/// <summary>
		/// Opens a fixed external help document through the shell's default handler.
		/// </summary>
		private void linkClose_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.gdk-online.com/UserTypePictures/GDKHomepage/Downloads/InventorTools.pdf?modified=1503467671888");
		}

		private void frmAuswahlsatz_KeyDown(object sender, KeyEventArgs e)
		{
			// Return in the search box runs the same path as the select button.
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				btnAuswaehlen.PerformClick();
			}
		}

		private void frmAuswahlsatz_Closing(object sender, CancelEventArgs e)
		{
			this.Hide();
			// The close goes ahead, so frmAuswahlsatz_FormClosed re-enables the ribbon button.
			e.Cancel = false;
		}

		private void frmAuswahlsatz_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// The title-bar help button only hides the dialog; it does not close it, so the button
			// definition stays disabled.
			this.Hide();
		}

		private void frmAuswahlsatz_FormClosed(object sender, FormClosedEventArgs e)
		{
			m_oButton.Enabled = true;
		}

		private void frmAuswahlsatz_FormClosing(object sender, FormClosingEventArgs e)
		{
			// This runs on every close attempt, so the recursive flag is saved each time the
			// dialog is closed.
			Properties.Settings.Default.AuswahlssatzRekursiv = chkRekursiv.Checked;
			Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Releases the designer container, which owns toolTip1.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer setup that wires all event handlers, including both Closing and FormClosing.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAuswahlsatz));
			this.txtSuchtext = new System.Windows.Forms.TextBox();
			this.btnAuswaehlen = new System.Windows.Forms.Button();
			this.cboKriterium = new System.Windows.Forms.ComboBox();
			this.btnAuswahlAufheben = new System.Windows.Forms.Button();
			this.linkHilfe = new System.Windows.Forms.LinkLabel();
			this.lblAnzahl = new System.Windows.Forms.Label();
			this.btnSchliessen = new System.Windows.Forms.Button();
			this.lblHinweis = new System.Windows.Forms.Label();
			this.chkBrowserEinklappen = new System.Windows.Forms.CheckBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.chkRekursiv = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// txtSuchtext
			// 
			this.txtSuchtext.Location = new System.Drawing.Point(201, 37);
			this.txtSuchtext.Name = "txtSuchtext";
			this.txtSuchtext.Size = new System.Drawing.Size(120, 20);
			this.txtSuchtext.TabIndex = 1;
			this.toolTip1.SetToolTip(this.txtSuchtext, "Suchtext, * am Anfang oder Ende als Platzhalter");
			this.txtSuchtext.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAuswahlsatz_KeyDown);
			// 
			// btnAuswaehlen
			// 
			this.btnAuswaehlen.Location = new System.Drawing.Point(12, 102);
			this.btnAuswaehlen.Name = "btnAuswaehlen";
			this.btnAuswaehlen.Size = new System.Drawing.Size(136, 38);
			this.btnAuswaehlen.TabIndex = 2;
			this.btnAuswaehlen.Text = "Auswählen";
			this.btnAuswaehlen.UseVisualStyleBackColor = true;
			this.btnAuswaehlen.Click += new System.EventHandler(this.btnAuswaehlen_Click);
			// 
			// cboKriterium
			// 
			this.cboKriterium.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboKriterium.FormattingEnabled = true;
			this.cboKriterium.Location = new System.Drawing.Point(12, 36);
			this.cboKriterium.Name = "cboKriterium";
			this.cboKriterium.Size = new System.Drawing.Size(136, 21);
			this.cboKriterium.TabIndex = 4;
			this.cboKriterium.SelectedIndexChanged += new System.EventHandler(this.cboKriterium_SelectedIndexChanged);
			// 
			// btnAuswahlAufheben
			// 
			this.btnAuswahlAufheben.Location = new System.Drawing.Point(201, 102);
			this.btnAuswahlAufheben.Name = "btnAuswahlAufheben";
			this.btnAuswahlAufheben.Size = new System.Drawing.Size(120, 38);
			this.btnAuswahlAufheben.TabIndex = 6;
			this.btnAuswahlAufheben.Text = "Auswahl aufheben";
			this.toolTip1.SetToolTip(this.btnAuswahlAufheben, "Hebt die aktuelle Auswahl auf");
			this.btnAuswahlAufheben.UseVisualStyleBackColor = true;
			this.btnAuswahlAufheben.Click += new System.EventHandler(this.btnAuswahlAufheben_Click);
			// 
			// linkHilfe
			// 
			this.linkHilfe.AutoSize = true;
			this.linkHilfe.Location = new System.Drawing.Point(12, 187);
			this.linkHilfe.Name = "linkHilfe";
			this.linkHilfe.Size = new System.Drawing.Size(112, 13);
			this.linkHilfe.TabIndex = 7;
			this.linkHilfe.TabStop = true;
			this.linkHilfe.Text = "Hilfe";
			this.linkHilfe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClose_LinkClicked);
			// 
			// lblAnzahl
			// 
			this.lblAnzahl.AutoSize = true;
			this.lblAnzahl.Location = new System.Drawing.Point(12, 166);
			this.lblAnzahl.Name = "lblAnzahl";
			this.lblAnzahl.Size = new System.Drawing.Size(16, 13);
			this.lblAnzahl.TabIndex = 5;
			this.lblAnzahl.Text = "0";
			// 
			// btnSchliessen
			// 
			this.btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSchliessen.Location = new System.Drawing.Point(375, 174);
			this.btnSchliessen.Name = "btnSchliessen";
			this.btnSchliessen.Size = new System.Drawing.Size(75, 23);
			this.btnSchliessen.TabIndex = 8;
			this.btnSchliessen.Text = "Schließen";
			this.btnSchliessen.UseVisualStyleBackColor = true;
			// 
			// lblHinweis
			// 
			this.lblHinweis.AutoSize = true;
			this.lblHinweis.ForeColor = System.Drawing.Color.Red;
			this.lblHinweis.Location = new System.Drawing.Point(111, 166);
			this.lblHinweis.Name = "lblHinweis";
			this.lblHinweis.Size = new System.Drawing.Size(212, 13);
			this.lblHinweis.TabIndex = 9;
			this.lblHinweis.Text = "Hinweis";
			this.lblHinweis.Visible = false;
			// 
			// chkBrowserEinklappen
			// 
			this.chkBrowserEinklappen.AutoSize = true;
			this.chkBrowserEinklappen.Location = new System.Drawing.Point(211, 146);
			this.chkBrowserEinklappen.Name = "chkBrowserEinklappen";
			this.chkBrowserEinklappen.Size = new System.Drawing.Size(101, 17);
			this.chkBrowserEinklappen.TabIndex = 10;
			this.chkBrowserEinklappen.Text = "Browser einklappen";
			this.toolTip1.SetToolTip(this.chkBrowserEinklappen, "Klappt den Modellbrowser beim Aufheben der Auswahl ein");
			this.chkBrowserEinklappen.UseVisualStyleBackColor = true;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(9, 9);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(153, 13);
			this.lblInfo.TabIndex = 61;
			this.lblInfo.Text = "Auswahlsatz";
			// 
			// chkRekursiv
			// 
			this.chkRekursiv.AutoSize = true;
			this.chkRekursiv.Location = new System.Drawing.Point(15, 146);
			this.chkRekursiv.Name = "chkRekursiv";
			this.chkRekursiv.Size = new System.Drawing.Size(106, 17);
			this.chkRekursiv.TabIndex = 62;
			this.chkRekursiv.Text = "Rekursiv";
			this.chkRekursiv.UseVisualStyleBackColor = true;
			// 
			// frmAuswahlsatz
			// 
			this.AcceptButton = this.btnAuswaehlen;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnSchliessen;
			this.ClientSize = new System.Drawing.Size(334, 211);
			this.Controls.Add(this.chkRekursiv);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.chkBrowserEinklappen);
			this.Controls.Add(this.lblHinweis);
			this.Controls.Add(this.btnSchliessen);
			this.Controls.Add(this.linkHilfe);
			this.Controls.Add(this.btnAuswahlAufheben);
			this.Controls.Add(this.lblAnzahl);
			this.Controls.Add(this.cboKriterium);
			this.Controls.Add(this.btnAuswaehlen);
			this.Controls.Add(this.txtSuchtext);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAuswahlsatz";
			this.Text = "Auswahlsatz";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmAuswahlsatz_Closing);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAuswahlsatz_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAuswahlsatz_FormClosed);
			this.Load += new System.EventHandler(this.frmAuswahlsatz_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmAuswahlsatz_HelpRequested);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}

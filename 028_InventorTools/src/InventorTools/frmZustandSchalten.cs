/*
 * Shows a tool window inside Inventor that splits the occurrences of the active assembly into the
 * current selection and all the others, then switches one state on the two groups in opposite
 * directions. The states are enabled, grounded, visible, opacity override, constraint suppression,
 * deletion of suppressed constraints and the rotation lock of insert constraints. A button goes
 * through StarteAktion, which filters the select set, fills the two shared ObjectCollection
 * fields, opens a transaction and starts the BackgroundWorker. The worker handles the non-selected
 * group first and the selected group second; RunWorkerCompleted can then delete inconsistent or
 * redundant constraints and ends the transaction, so one run is one undo step. Other buttons
 * record and restore the Flexible flag of subassemblies, clear Adaptive, and start external
 * level-of-detail programs. Checkbox, slider, window position and panel state are kept in the
 * application settings.
 */
#region Using-Anweisungen

using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Inventor;
using ITLib;

#endregion



namespace InventorTools
{
	/// <summary>
	/// Form zum Zustand schalten
	/// </summary>
	public class frmZustandSchalten : System.Windows.Forms.Form
	{
		#region Variablen
		/// <summary>
		/// Win32 import used once, in the constructor, to give this form an owner window. It
		/// returns the previous value, which is ignored here.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
		/// <summary>
		/// Index für Api-Funktion SetWindowLong
		/// </summary>
		public static readonly int GWL_HWNDPARENT = -8;
		/// <summary>
		/// Inventor session passed to the second constructor. The designer constructor leaves it
		/// null, so every Inventor-based handler needs the second constructor.
		/// </summary>
		private Inventor.Application invApp = null;
		/// <summary>
		/// Ribbon button that opened this form. It is disabled while the form exists and enabled
		/// again in FormClosed, so only one instance is open through it.
		/// </summary>
		private Inventor.ButtonDefinition buttonDefinition;
		/// <summary>
		/// Select set of the active document. StarteAktion strips it down to occurrences and
		/// occurrence proxies before the collect methods compare against it.
		/// </summary>
		private Inventor.SelectSet selectSet;
		/// <summary>
		/// Occurrences matched to the selection in the last run. StarteAktion reuses and clears
		/// this collection rather than creating a new one each time.
		/// </summary>
		private Inventor.ObjectCollection ausgewählteVorkommen;
		/// <summary>
		/// Every non-virtual occurrence that was not matched to the selection. LöscheAbhängigkeiten
		/// also reads it after the worker finishes.
		/// </summary>
		private Inventor.ObjectCollection andereVorkommen;
		/// <summary>
		/// Undo transaction opened in StarteAktion and ended in
		/// backgroundWorker_RunWorkerCompleted. Only one can be open at a time because StarteAktion
		/// refuses to start while the worker is busy.
		/// </summary>
		private Inventor.Transaction transaction = null;
		/// <summary>
		/// Selects the branch in StarteAktion and SchalteVorkommen. Go by those branches rather
		/// than the names: SetLocked/ClearLocked switch Enabled, SetSuppressed/ClearSuppressed
		/// switch Grounded, Sichtbar/ClearVisible switch Visible, SetOffset/ResetOffset switch the
		/// opacity override, and Activate/DeactivateConstraints switch constraint suppression.
		/// </summary>
		private enum FormAction
		{
			SetLocked,
			ClearLocked,
			SetSuppressed,
			ClearSuppressed,
			Sichtbar,
			ClearVisible,
			SetOffset,
			ResetOffset,
			ActivateConstraints,
			DeactivateConstraints,
			DeleteConstraints,
			DeleteConstraintsOnly,
			ToggleInsert,
			DeleteInsert
		}
		/// <summary>
		/// Start values only. frmZustandSchalten_Load overwrites both heights with values measured
		/// from the laid-out form.
		/// </summary>
		private int hoeheAufgeklappt = 342;
		private int hoeheZugeklappt = 99;


		#endregion

		/// <summary>
		/// Sollte der Designer mal aktiviert werden
		/// </summary>
		public frmZustandSchalten()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Standard-Konstruktor
		/// </summary>
		public frmZustandSchalten(Inventor.Application oApp, string sCaption, Inventor.ButtonDefinition oButton)
		{
			// Stored before InitializeComponent so that the Inventor session is in place before
			// any control event can run.
			invApp = oApp;
			InitializeComponent();
			this.toolTip.SetToolTip(this.btnRedSetOn, "Nicht gewählte Komponenten aktivieren, gewählte deaktivieren");
			this.toolTip.SetToolTip(this.btnUnGround, "Nicht gewählte Komponenten deaktivieren, gewählte aktivieren");
			this.toolTip.SetToolTip(this.btnGround, "Nicht gewählte Komponenten fixieren, gewählte lösen");
			this.toolTip.SetToolTip(this.btnGroundAufheben, "Nicht gewählte Komponenten lösen, gewählte fixieren");
			this.toolTip.SetToolTip(this.Sichtbar, "Nicht gewählte Komponenten einblenden, gewählte ausblenden");
			this.toolTip.SetToolTip(this.btnUnsichtbar, "Nicht gewählte Komponenten ausblenden, gewählte einblenden");
			this.toolTip.SetToolTip(this.btnTransparentSetzen, "Nicht gewählte Komponenten transparent darstellen");
			this.toolTip.SetToolTip(this.btnTransparentAufheben, "Gewählte Komponenten transparent darstellen");
			this.toolTip.SetToolTip(this.btnVisIconified, "Abhängigkeiten der nicht gewählten Komponenten unterdrücken, die der gewählten aktivieren");
			this.toolTip.SetToolTip(this.btnInvisIconified, "Abhängigkeiten der nicht gewählten Komponenten aktivieren, die der gewählten unterdrücken");
			this.toolTip.SetToolTip(this.btnEinfügenSetzen, "Drehung der Einfügen-Abhängigkeiten nicht gewählter Komponenten sperren, gewählter freigeben");
			this.toolTip.SetToolTip(this.btnEinfügenAufheben, "Drehung der Einfügen-Abhängigkeiten nicht gewählter Komponenten freigeben, gewählter sperren");
			this.toolTip.SetToolTip(this.cbNurInhaltscenter, "Nur Normteile im Inhaltscenter finden statt alles durchsuchen");
			string sTipp = "Abhängigkeiten mit diesem Status nach dem Schalten löschen";
			this.toolTip.SetToolTip(this.lblAbhängLöschen, sTipp);
			this.toolTip.SetToolTip(this.cbAbhängLöschenInkonsitente, sTipp);
			this.toolTip.SetToolTip(this.cbAbhängLöschenRedundante, sTipp);
			// Checkbox and slider states come back from the settings saved in
			// frmZustandSchalten_FormClosing.
			this.cbRekursiv.Checked = InventorTools.Properties.Settings.Default.ZustandSchaltenRekursiv;
			this.cbAbhängLöschenInkonsitente.Checked = InventorTools.Properties.Settings.Default.ZustandSchaltenAbhängLöschenInkonsitente;
			this.cbAbhängLöschenRedundante.Checked = InventorTools.Properties.Settings.Default.ZustandSchaltenAbhängLöschenRedundante;
			this.cbNurInhaltscenter.Checked = InventorTools.Properties.Settings.Default.ZustandSchaltenNurInhaltscenter;
			this.trackBarTransparenz.Value = InventorTools.Properties.Settings.Default.ZustandSchaltenTransparenz;
			this.Text = sCaption;
			buttonDefinition = oButton;
			buttonDefinition.Enabled = false;
			// Reading Handle creates the window handle here in the constructor. GWL_HWNDPARENT
			// makes Inventor's main frame the owner, so the form stays above Inventor and
			// minimizes with it.
			SetWindowLong(this.Handle, GWL_HWNDPARENT, invApp.MainFrameHWND);
			// Startposition festlegen
			System.Drawing.Point point = InventorTools.Properties.Settings.Default.ZustandSchaltenLetztePos;
			// An empty point means no position has been saved yet. The form is then placed at the
			// top-left of the active view, or at the application window when reading the view
			// throws, for example when there is no active view.
			if (point.IsEmpty)
			{
				try
				{
					this.Top = oApp.ActiveView.Top;
				}
				catch
				{
					this.Top = oApp.Top;
				}
				try
				{
					this.Left = oApp.ActiveView.Left;
				}
				catch
				{
					this.Left = oApp.Left;
				}
				// The early return skips the saved-position check below, which only applies when a
				// point was stored.
				return;
			}
			point = InventorTools.Properties.Settings.Default.ZustandSchaltenLetztePos;
			bool bWo = false;
			System.Windows.Forms.Screen[] screens = System.Windows.Forms.Screen.AllScreens;
			// The saved point is accepted only if it lies inside the bounds of a connected screen,
			// so a monitor that has since been removed cannot leave the form off-screen.
			for (int i = 0; i < screens.Length; i++)
			{
				System.Drawing.Rectangle bounds = screens[i].Bounds;
				if (bounds.Contains(point))
				{
					bWo = true;
					break;
				}
			}
			if (!bWo) // Aus Sicherheitsgründen nicht komplett oben links
				point = new System.Drawing.Point(oApp.Left + 100, oApp.Top + 100);
			this.Location = point;
		}
		#region Events

		private void frmZustandSchalten_Load(object sender, EventArgs e)
		{
			// Missing language items read as an empty string, and an empty value hides the label.
			// Otherwise the label shows the item value in parentheses.
			string sWert = ItLanguageItem.ItLanguageItemExists("Label136") ? ItLanguageItem.ItLanguageItemFromLanguage("Label136") : "";
			if (sWert == "")
				this.lblInfo.Visible = false;
			else
				this.lblInfo.Text = "IlogicSpy-Datei starten \t (" + sWert + ")";
			// The cast assumes the active document is an assembly. Level-of-detail names are
			// listed only when the language item Tip168 is non-empty; otherwise the combo box is
			// disabled.
			Inventor.LevelOfDetailRepresentations levelOfDetailRepresentations = ((Inventor.AssemblyDocument)invApp.ActiveDocument).ComponentDefinition.RepresentationsManager.LevelOfDetailRepresentations;
			if ((ItLanguageItem.ItLanguageItemExists("Tip168") ? ItLanguageItem.ItLanguageItemFromLanguage("Tip168") : "") == "")
				this.cbLod.Enabled = false;
			else
			{
				for (int i = 1; i <= levelOfDetailRepresentations.Count; i++)
					this.cbLod.Items.Add(levelOfDetailRepresentations[i].Name);
			}
			// Heights are measured after layout. The collapsed height is the splitter distance
			// plus the chrome outside the split container; for example, a Height of 430 with a
			// split container of 388 gives 181 + 42 = 223.
			this.hoeheAufgeklappt = this.Height;
			this.hoeheZugeklappt = this.splitContainer.SplitterDistance + (this.Height - this.splitContainer.Height);
			// Restores the expanded or collapsed state last saved by btnHilfe_Click, along with
			// the matching arrow image.
			if (InventorTools.Properties.Settings.Default.ZustandSchaltenIstAufgeklappt)
			{
				this.splitContainer.Panel2Collapsed = false;
				this.Height = hoeheAufgeklappt;
				this.btnHilfe.Image = InventorTools.Properties.Resources.ImageResource100;
			}
			else
			{
				this.splitContainer.Panel2Collapsed = true;
				this.Height = hoeheZugeklappt;
				this.btnHilfe.Image = InventorTools.Properties.Resources.ImageResource010;
			}
		}

		/// <summary>
		/// Each button handler below only maps its button to one FormAction. StarteAktion does the
		/// work.
		/// </summary>
		private void btnRedSetOn_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.SetLocked);
		}

		private void btnUnGround_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.ClearLocked);
		}

		private void btnGround_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.SetSuppressed);
		}

		private void btnGroundAufheben_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.ClearSuppressed);
		}

		private void Sichtbar_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.Sichtbar);
		}

		private void btnUnsichtbar_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.ClearVisible);
		}

		private void btnTransparentSetzen_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.SetOffset);
		}

		private void btnTransparentAufheben_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.ResetOffset);
		}

		private void btnVisIconified_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.ActivateConstraints);
		}

		private void btnInvisIconified_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.DeactivateConstraints);
		}

		private void btnAbstandHeben_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.DeleteConstraints);
		}

		private void btnEinfügenSetzen_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.ToggleInsert);
		}

		private void btnEinfügenAufheben_Click(object sender, System.EventArgs e)
		{
			this.StarteAktion(frmZustandSchalten.FormAction.DeleteInsert);
		}

		/// <summary>
		/// Runs on the UI thread. Clicks while the worker is busy are ignored, so the shared
		/// collections and the transaction are never rebuilt during a run.
		/// </summary>
		private void StarteAktion(frmZustandSchalten.FormAction aktion)
		{
			if (!this.backgroundWorker.IsBusy)
			{
				// The collections are created once through TransientObjects and then cleared on
				// later runs, so a new run never keeps entries from the previous one.
				if (this.ausgewählteVorkommen == null)
					this.ausgewählteVorkommen = invApp.TransientObjects.CreateObjectCollection();
				else
					this.ausgewählteVorkommen.Clear();
				if (this.andereVorkommen == null)
					this.andereVorkommen = invApp.TransientObjects.CreateObjectCollection();
				else
					this.andereVorkommen.Clear();
				this.selectSet = this.invApp.ActiveDocument.SelectSet;
				// Walking backwards keeps removal safe: removing item i shifts only later items,
				// and those have already been visited. Anything other than an occurrence or an
				// occurrence proxy is dropped from the user's selection.
				for (int i = this.selectSet.Count; i >= 1; i--)
				{
					object obj = this.selectSet[i];
					if (!IstTyp(obj, Inventor.ObjectTypeEnum.kComponentOccurrenceObject))
					{
						if (!IstTyp(obj, Inventor.ObjectTypeEnum.kComponentOccurrenceProxyObject))
						{
							this.selectSet.Remove(obj);
						}
					}
				}
				// sTyp becomes the undo label of the transaction. The switch also chooses between
				// flat and recursive collection: only Enabled, the constraint actions and the
				// insert actions honour cbRekursiv.
				string sTyp = "Beschreibung";
				switch (aktion)
				{
					case frmZustandSchalten.FormAction.SetSuppressed:
						sTyp = "Zustand kleinstes Detaillevel";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.ClearSuppressed:
						sTyp = "Zustand Standarddetaillevel";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.SetLocked:
						sTyp = "Grundkomponeten aufheben";
						if (this.cbRekursiv.Checked)
							this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)this.invApp.ActiveDocument, this.ausgewählteVorkommen, this.andereVorkommen);
						else
							this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.ClearLocked:
						sTyp = "Grundkomponeten setzen";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.Sichtbar:
						sTyp = "Änderungen in Sicht umwandeln";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.ClearVisible:
						sTyp = "Änderungen in unsichtbar umwandeln";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.SetOffset:
						sTyp = "Änderungen in nicht projiziert umwandeln";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.ResetOffset:
						sTyp = "Änderungen in nicht projiziert umwandeln";
						this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.ActivateConstraints:
						sTyp = "Zustand redundante AE heben verringert auf";
						if (this.cbRekursiv.Checked)
							this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)this.invApp.ActiveDocument, this.ausgewählteVorkommen, this.andereVorkommen);
						else
							this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.DeactivateConstraints:
						sTyp = "Zustand redundante AE zur Validierung heben";
						if (this.cbRekursiv.Checked)
							this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)this.invApp.ActiveDocument, this.ausgewählteVorkommen, this.andereVorkommen);
						else
							this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.DeleteConstraints:
					case frmZustandSchalten.FormAction.DeleteConstraintsOnly:
						sTyp = "Zustand Pause von EE neu setzen bzw. revidieren";
						if (this.cbRekursiv.Checked)
							this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)this.invApp.ActiveDocument, this.ausgewählteVorkommen, this.andereVorkommen);
						else
							this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.ToggleInsert:
						sTyp = "Zustand Einsetzen setzen verringern";
						if (this.cbRekursiv.Checked)
							this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)this.invApp.ActiveDocument, this.ausgewählteVorkommen, this.andereVorkommen);
						else
							this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					case frmZustandSchalten.FormAction.DeleteInsert:
						sTyp = "Zustand Einsetzen aufheben bzw. revidieren";
						if (this.cbRekursiv.Checked)
							this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)this.invApp.ActiveDocument, this.ausgewählteVorkommen, this.andereVorkommen);
						else
							this.SammleVorkommen(this.ausgewählteVorkommen, this.andereVorkommen);
						break;
					// An unhandled action leaves without a transaction or worker start.
					default:
						return;
				}
				// Opened before the worker starts, so every change made by the worker and by the
				// later constraint deletion falls into this one undo step.
				this.transaction = this.invApp.TransactionManager.StartTransaction(this.invApp.ActiveDocument, sTyp);

				object[] backgroundArguments = new object[5];
				backgroundArguments[0] = aktion;
				backgroundArguments[1] = this.ausgewählteVorkommen;
				backgroundArguments[2] = this.andereVorkommen;
				// The slider runs from 20 to 80 and is read as percent transparency, so 80 becomes
				// an opacity of 1.0 - 0.8 = 0.2 and 20 becomes 0.8.
				backgroundArguments[3] = 1.0 - this.trackBarTransparenz.Value / 100.0;
				backgroundArguments[4] = this.cbNurInhaltscenter.Checked;
				this.btnStop.Enabled = true;
				// One step per collected entry. Suppressed occurrences report no progress, so the
				// bar can stop short until RunWorkerCompleted fills it.
				this.progressBar.Maximum = this.ausgewählteVorkommen.Count + this.andereVorkommen.Count;
				this.progressBar.Minimum = 0;
				this.progressBar.Step = 1;
				this.progressBar.Value = 0;
				// Sets the bar's color state through ModifyProgressBarColor before the run.
				// backgroundWorker_RunWorkerCompleted sets state 2 when the run is cancelled.
				ModifyProgressBarColor.SetState(this.progressBar, 1);
				this.backgroundWorker.RunWorkerAsync(backgroundArguments);
			}
		}

		/// <summary>
		/// Runs on the worker thread. The collections, opacity and checkbox value travel in the
		/// argument array, and WendeAktionAn's true result (cancellation seen) is reported back
		/// through e.Cancel.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			object[] arguments = (object[])e.Argument;
			e.Cancel = this.WendeAktionAn((frmZustandSchalten.FormAction)arguments[0], (Inventor.ObjectCollection)arguments[1], (Inventor.ObjectCollection)arguments[2], (double)arguments[3], (bool)arguments[4]);
		}

		/// <summary>
		/// Walks the occurrences of baugruppe and sorts each into ausgewählte or andere, then
		/// descends into subassembly documents while cbRekursiv is checked. Virtual components are
		/// skipped, and any exception skips only the occurrence that caused it.
		/// </summary>
		private void SammleVorkommenRekursiv(Inventor.AssemblyDocument baugruppe, Inventor.ObjectCollection ausgewählte, Inventor.ObjectCollection andere)
		{
			object proxyObjekt = null;
			// While a subassembly is edited in place, ActiveOccurrence is set. Each occurrence is
			// then turned into a proxy in that context, so it is addressed from the top-level
			// assembly.
			Inventor.ComponentOccurrence aktivesVorkommen = ((Inventor.AssemblyDocument)this.invApp.ActiveEditDocument).ComponentDefinition.ActiveOccurrence;
			foreach (Inventor.ComponentOccurrence vorkommen in baugruppe.ComponentDefinition.Occurrences)
			{
				try
				{
					if (vorkommen.Definition.Type == Inventor.ObjectTypeEnum.kVirtualComponentDefinitionObject)
						continue;
					Inventor.ComponentOccurrenceProxy proxy = null;
					if (aktivesVorkommen != null)
					{
						aktivesVorkommen.CreateGeometryProxy(vorkommen, out proxyObjekt);
						proxy = (Inventor.ComponentOccurrenceProxy)proxyObjekt;
					}
					bool bGefunden = false;
					// A selection matches when it is the occurrence itself, or a proxy whose
					// NativeObject is the occurrence. In the proxy case the context proxy is
					// stored when one exists, otherwise the selected proxy.
					foreach (object obj in this.selectSet)
					{
						Inventor.ComponentOccurrence gewählt = (Inventor.ComponentOccurrence)obj;
						if (object.Equals(vorkommen, gewählt))
						{
							ausgewählte.Add(gewählt);
							bGefunden = true;
							break;
						}
						if (IstTyp(obj, Inventor.ObjectTypeEnum.kComponentOccurrenceProxyObject))
						{
							Inventor.ComponentOccurrenceProxy gewählterProxy = (Inventor.ComponentOccurrenceProxy)obj;
							if (object.Equals(vorkommen, gewählterProxy.NativeObject))
							{
								ausgewählte.Add(proxy ?? gewählterProxy);
								bGefunden = true;
								break;
							}
						}
					}
					// Unmatched occurrences go to andere, as their proxy when one was built.
					if (!bGefunden)
					{
						if (proxy != null)
							andere.Add(proxy);
						else
							andere.Add(vorkommen);
					}
					// The recursive call gets the subassembly's own document but the same
					// collections, so nested occurrences join the same two groups.
					if (this.cbRekursiv.Checked && vorkommen.DefinitionDocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
						this.SammleVorkommenRekursiv((Inventor.AssemblyDocument)vorkommen.Definition.Document, ausgewählte, andere);
				}
				catch
				{
					// ignored
				}
			}
		}

		/// <summary>
		/// Flat variant. It lists the occurrences of the document being edited, and the active
		/// occurrence for proxies is taken from the active document. A selection matches by
		/// equality with the occurrence or with its context proxy; there is no NativeObject
		/// comparison here.
		/// </summary>
		private void SammleVorkommen(Inventor.ObjectCollection ausgewählte, Inventor.ObjectCollection andere)
		{
			object proxyObjekt = null;
			Inventor.ComponentOccurrence aktivesVorkommen = ((Inventor.AssemblyDocument)this.invApp.ActiveDocument).ComponentDefinition.ActiveOccurrence;
			foreach (Inventor.ComponentOccurrence vorkommen in ((Inventor.AssemblyDocument)this.invApp.ActiveEditDocument).ComponentDefinition.Occurrences)
			{
				try
				{
					if (vorkommen.Definition.Type == Inventor.ObjectTypeEnum.kVirtualComponentDefinitionObject)
						continue;
					Inventor.ComponentOccurrenceProxy proxy = null;
					if (aktivesVorkommen != null)
					{
						aktivesVorkommen.CreateGeometryProxy(vorkommen, out proxyObjekt);
						proxy = (Inventor.ComponentOccurrenceProxy)proxyObjekt;
					}
					bool bGefunden = false;
					foreach (object obj in this.selectSet)
					{
						Inventor.ComponentOccurrence gewählt = (Inventor.ComponentOccurrence)obj;
						if (object.Equals(vorkommen, gewählt))
						{
							ausgewählte.Add(gewählt);
							bGefunden = true;
							break;
						}
						if (proxy != null && object.Equals(proxy, gewählt))
						{
							ausgewählte.Add(proxy);
							bGefunden = true;
							break;
						}
					}
					if (!bGefunden)
					{
						if (proxy != null)
							andere.Add(proxy);
						else
							andere.Add(vorkommen);
					}
				}
				catch
				{
					// ignored
				}
			}
		}

		/// <summary>
		/// True when the late-bound Type property of objekt equals typ.
		/// </summary>
		private static bool IstTyp(object objekt, Inventor.ObjectTypeEnum typ)
		{
			return typ == ObjektTyp(objekt);
		}

		private static Inventor.ObjectTypeEnum ObjektTyp(object objekt)
		{
			// Reads the COM Type property through reflection, so it works on any Inventor object
			// exposing Type without a cast. It throws when objekt has no such property.
			return (Inventor.ObjectTypeEnum)objekt.GetType().InvokeMember("Type", BindingFlags.GetProperty, null, objekt, null);
		}

		/// <summary>
		/// The non-selected group is switched first with bAndere true, then the selection with
		/// false. Returns true as soon as either pass sees a cancellation, and in that case the
		/// second pass does not start.
		/// </summary>
		private bool WendeAktionAn(frmZustandSchalten.FormAction aktion, Inventor.ObjectCollection ausgewählte, Inventor.ObjectCollection andere, double opazität, bool nurNormteile)
		{
			if (this.SchalteSammlung(aktion, andere, true, opazität, nurNormteile))
				return true;
			if (this.SchalteSammlung(aktion, ausgewählte, false, opazität, nurNormteile))
				return true;
			return false;
		}

		private bool SchalteSammlung(frmZustandSchalten.FormAction aktion, Inventor.ObjectCollection sammlung, bool bAndere, double opazität, bool nurNormteile)
		{
			foreach (object obj in sammlung)
			{
				// Cancellation is checked once per entry, so a stop takes effect only between two
				// occurrences.
				if (this.backgroundWorker.CancellationPending)
					return true;
				if (obj is Inventor.ComponentOccurrence)
				{
					Inventor.ComponentOccurrence vorkommen = (Inventor.ComponentOccurrence)obj;
					// Suppressed occurrences are skipped without a progress report, because their
					// properties are not meant to be edited.
					if (vorkommen.Suppressed)
						continue;
					this.SchalteVorkommen(aktion, vorkommen, bAndere, opazität, nurNormteile);
				}
				// Only ReportProgress is called from the worker. The progress bar itself is
				// updated by backgroundWorker_ProgressChanged on the UI thread.
				this.backgroundWorker.ReportProgress(0);
			}
			return false;
		}

		private void SchalteVorkommen(frmZustandSchalten.FormAction aktion, Inventor.ComponentOccurrence vorkommen, bool bAndere, double opazität, bool nurNormteile)
		{
			// Each pair computes its target as (aktion == first member) == bAndere. For
			// SetSuppressed this grounds the other occurrences (true == true) and frees the
			// selected ones (true == false); ClearSuppressed gives the reverse. Writes are made
			// only when the value differs.
			switch (aktion)
			{
				case frmZustandSchalten.FormAction.SetSuppressed:
				case frmZustandSchalten.FormAction.ClearSuppressed:
					bool bFixiert = (aktion == frmZustandSchalten.FormAction.SetSuppressed) == bAndere;
					if (vorkommen.Grounded != bFixiert)
						vorkommen.Grounded = bFixiert;
					break;
				case frmZustandSchalten.FormAction.SetLocked:
				case frmZustandSchalten.FormAction.ClearLocked:
					bool bAktiv = (aktion == frmZustandSchalten.FormAction.SetLocked) == bAndere;
					if (vorkommen.Enabled != bAktiv)
						vorkommen.Enabled = bAktiv;
					break;
				case frmZustandSchalten.FormAction.Sichtbar:
				case frmZustandSchalten.FormAction.ClearVisible:
					bool bSichtbar = (aktion == frmZustandSchalten.FormAction.Sichtbar) == bAndere;
					if (vorkommen.Visible != bSichtbar)
						vorkommen.Visible = bSichtbar;
					break;
				case frmZustandSchalten.FormAction.SetOffset:
				case frmZustandSchalten.FormAction.ResetOffset:
					// Matching group: the override is written only when it is more than 0.01 away
					// from the slider opacity. Other group: the override is reset to -1.0, unless
					// the current value is already at or below -0.01.
					if ((aktion == frmZustandSchalten.FormAction.SetOffset) == bAndere)
					{
						if (Math.Abs(vorkommen.OverrideOpacity - opazität) > 0.01)
							vorkommen.OverrideOpacity = opazität;
					}
					else if (vorkommen.OverrideOpacity > -0.01)
					{
						vorkommen.OverrideOpacity = -1.0;
					}
					break;
				case frmZustandSchalten.FormAction.ActivateConstraints:
				case frmZustandSchalten.FormAction.DeactivateConstraints:
					// ActivateConstraints suppresses every constraint of the other occurrences and
					// unsuppresses those of the selected ones. DeactivateConstraints does the
					// reverse.
					bool bUnterdrückt = (aktion == frmZustandSchalten.FormAction.ActivateConstraints) == bAndere;
					foreach (Inventor.AssemblyConstraint abhängigkeit in vorkommen.Constraints)
					{
						if (abhängigkeit.Suppressed != bUnterdrückt)
							abhängigkeit.Suppressed = bUnterdrückt;
					}
					break;
				case frmZustandSchalten.FormAction.DeleteConstraints:
				case frmZustandSchalten.FormAction.DeleteConstraintsOnly:
					// Both groups lose every constraint that is currently suppressed. Nothing else
					// is changed.
					foreach (Inventor.AssemblyConstraint abhängigkeit in vorkommen.Constraints)
					{
						if (abhängigkeit.Suppressed)
							abhängigkeit.Delete();
					}
					break;
				case frmZustandSchalten.FormAction.ToggleInsert:
					// Only insert constraints are touched. With nurNormteile, a constraint is kept
					// out unless at least one of its two occurrences passes IstNormteil. Other
					// occurrences get rotation locked, selected ones unlocked.
					foreach (Inventor.AssemblyConstraint abhängigkeit in vorkommen.Constraints)
					{
						if (!(abhängigkeit is Inventor.InsertConstraint))
							continue;
						if (nurNormteile && !this.IstNormteil(abhängigkeit.OccurrenceOne) && !this.IstNormteil(abhängigkeit.OccurrenceTwo))
							continue;
						this.SetzeDrehungGesperrt((Inventor.InsertConstraint)abhängigkeit, bAndere);
					}
					break;
				case frmZustandSchalten.FormAction.DeleteInsert:
					// Reverse of ToggleInsert and without the standard-part filter: other
					// occurrences are unlocked, selected ones locked.
					foreach (Inventor.AssemblyConstraint abhängigkeit in vorkommen.Constraints)
					{
						if (abhängigkeit is Inventor.InsertConstraint)
							this.SetzeDrehungGesperrt((Inventor.InsertConstraint)abhängigkeit, !bAndere);
					}
					break;
			}
		}

		/// <summary>
		/// LockRotation is changed by rebuilding the constraint with ConvertToInsertConstraint2,
		/// passing the same entities, axis direction and distance expression. Constraints already
		/// in the wanted state are left alone.
		/// </summary>
		private void SetzeDrehungGesperrt(Inventor.InsertConstraint einfügen, bool bGesperrt)
		{
			if (einfügen.LockRotation != bGesperrt)
				einfügen.ConvertToInsertConstraint2(einfügen.EntityOne, einfügen.EntityTwo, einfügen.AxesOpposed, einfügen.Distance.Expression, bGesperrt, null, null);
		}

		/// <summary>
		/// Only part occurrences can qualify: either the part is a Content Center member, or its
		/// document has a property set with the name given here. Assemblies always return false.
		/// </summary>
		private bool IstNormteil(Inventor.ComponentOccurrence vorkommen)
		{
			Inventor.PartComponentDefinition definition;
			object index = null;
			if (vorkommen.DefinitionDocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
			{
				definition = (Inventor.PartComponentDefinition)vorkommen.Definition;
				if (definition.IsContentMember)
					return true;
				if (((Inventor.PartDocument)definition.Document).PropertySets.PropertySetExists("Stuff", out index))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Runs on the UI thread once per ReportProgress. PerformStep adds the Step of 1 set in
		/// StarteAktion, and the label shows value / maximum.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			this.progressBar.PerformStep();
			this.lblFortschritt.Text = this.progressBar.Value.ToString() + " / " + this.progressBar.Maximum.ToString();
		}

		/// <summary>
		/// Runs on the UI thread after the worker ends, cancelled or not. The optional deletions
		/// happen before transaction.End, so they belong to the same undo step as the switching.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			if (e.Cancelled)
				ModifyProgressBarColor.SetState(this.progressBar, 2);
			else
				this.progressBar.Value = this.progressBar.Maximum;
			if (this.cbAbhängLöschenInkonsitente.Checked)
				this.LöscheAbhängigkeiten(Inventor.HealthStatusEnum.kInconsistentHealth);
			if (this.cbAbhängLöschenRedundante.Checked)
				this.LöscheAbhängigkeiten(Inventor.HealthStatusEnum.kRedundantHealth);
			this.btnStop.Enabled = false;
			this.transaction.End();
		}

		/// <summary>
		/// Only the non-selected occurrences are checked, and suppressed ones are skipped. Every
		/// constraint of theirs whose HealthStatus equals status is deleted.
		/// </summary>
		private void LöscheAbhängigkeiten(Inventor.HealthStatusEnum status)
		{
			foreach (object obj in this.andereVorkommen)
			{
				if (obj is Inventor.ComponentOccurrence)
				{
					Inventor.ComponentOccurrence vorkommen = (Inventor.ComponentOccurrence)obj;
					if (vorkommen.Suppressed)
						continue;
					foreach (Inventor.AssemblyConstraint abhängigkeit in vorkommen.Constraints)
					{
						if (abhängigkeit.HealthStatus == status)
							abhängigkeit.Delete();
					}
				}
			}
		}

		/// <summary>
		/// Only requests cancellation. The worker stops at its next per-item check, and
		/// RunWorkerCompleted still ends the transaction.
		/// </summary>
		private void btnStop_Click(object sender, System.EventArgs e)
		{
			this.backgroundWorker.CancelAsync();
		}

		/// <summary>
		/// Toggles the lower panel between the two heights measured in frmZustandSchalten_Load,
		/// swaps the arrow image and saves the state right away.
		/// </summary>
		private void btnHilfe_Click(object sender, EventArgs e)
		{
			if (!this.splitContainer.Panel2Collapsed)
			{
				this.splitContainer.Panel2Collapsed = true;
				this.Height = hoeheZugeklappt;
				this.btnHilfe.Image = InventorTools.Properties.Resources.ImageResource010;
				InventorTools.Properties.Settings.Default.ZustandSchaltenIstAufgeklappt = false;
			}
			else
			{
				this.splitContainer.Panel2Collapsed = false;
				this.Height = hoeheAufgeklappt;
				this.btnHilfe.Image = InventorTools.Properties.Resources.ImageResource100;
				InventorTools.Properties.Settings.Default.ZustandSchaltenIstAufgeklappt = true;
			}
			InventorTools.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// For each unsuppressed top-level occurrence that has sub-occurrences and is Flexible, its
		/// name is stored as attribute Occ1, Occ2, … and Flexible is cleared. All of this runs in
		/// one transaction.
		/// </summary>
		private void btnShowChanged_Click(object sender, System.EventArgs e)
		{
			Inventor.AssemblyComponentDefinition definition = ((Inventor.AssemblyDocument)this.invApp.ActiveDocument).ComponentDefinition;
			Inventor.Transaction t = this.invApp.TransactionManager.StartTransaction(this.invApp.ActiveDocument, "Ansicht erzeugen Show Changed");
			Inventor.AttributeSets attributeSets = definition.AttributeSets;
			Inventor.AttributeSet attributeSet = null;
			// An existing attribute set is emptied from the last index down, so each Delete leaves
			// the indices still to visit unchanged. Only the names stored by this run remain.
			if (attributeSets.NameIsUsed["Ansichtsmanagement"])
			{
				attributeSet = attributeSets["Ansichtsmanagement"];
				for (int i = attributeSet.Count; i >= 1; i--)
					attributeSet[i].Delete();
			}
			else
			{
				attributeSet = attributeSets.Add("Ansichtsmanagement", false);
			}
			int nummer = 1;
			this.progressBar.Maximum = definition.Occurrences.Count;
			this.progressBar.Minimum = 0;
			// Step is unused here because Value is set directly. Skipped or failing occurrences
			// leave the bar short until it is set to the maximum at the end.
			this.progressBar.Step = this.progressBar.Maximum / 10;
			this.progressBar.Value = 0;
			foreach (Inventor.ComponentOccurrence vorkommen in definition.Occurrences)
			{
				try
				{
					if (vorkommen.Suppressed)
						continue;
					if (vorkommen.SubOccurrences.Count > 0)
					{
						if (vorkommen.Flexible)
						{
							attributeSet.Add("Occ" + nummer.ToString(), Inventor.ValueTypeEnum.kStringType, vorkommen.Name);
							nummer++;
							vorkommen.Flexible = false;
						}
					}
					this.progressBar.Value = this.progressBar.Value + 1;
					this.lblFortschritt.Text = this.progressBar.Value.ToString() + " / " + this.progressBar.Maximum.ToString();
				}
				catch
				{
					// ignored
				}
			}
			t.End();
			this.progressBar.Value = this.progressBar.Maximum;
		}

		/// <summary>
		/// Restores Flexible = true for each occurrence named in an attribute whose name starts
		/// with Occ. Names that no longer exist fail quietly in the inner catch.
		/// </summary>
		private void btnChamgeInactiv_Click(object sender, System.EventArgs e)
		{
			Inventor.AssemblyComponentDefinition definition = ((Inventor.AssemblyDocument)this.invApp.ActiveDocument).ComponentDefinition;
			Inventor.Transaction t = this.invApp.TransactionManager.StartTransaction(this.invApp.ActiveDocument, "Gespeicherten Zustand wiederherstellen");
			Inventor.AttributeSets attributeSets = definition.AttributeSets;
			Inventor.AttributeSet attributeSet = null;
			Inventor.Attribute attribut = null;
			// Without stored attributes the transaction is aborted rather than ended, so no empty
			// undo step is left, and a message is shown.
			if (!attributeSets.NameIsUsed["Ansichtsmanagement"])
			{
				t.Abort();
				MessageBox.Show("Es ist kein gespeicherter Zustand vorhanden.", "Ansichtsmanagement entfernen");
				return;
			}
			attributeSet = attributeSets["Ansichtsmanagement"];
			if (attributeSet.Count == 0)
			{
				t.Abort();
				MessageBox.Show("Es ist kein gespeicherter Zustand vorhanden.", "Ansichtsmanagement entfernen");
				return;
			}
			this.progressBar.Maximum = attributeSet.Count;
			this.progressBar.Minimum = 0;
			this.progressBar.Step = this.progressBar.Maximum / 10;
			this.progressBar.Value = 0;
			for (int i = 1; i <= attributeSet.Count; i++)
			{
				try
				{
					attribut = attributeSet[i];
					if (attribut.Name.StartsWith("Occ"))
					{
						string sName = (string)attribut.Value;
						try
						{
							definition.Occurrences.ItemByName[sName].Flexible = true;
						}
						catch
						{
							// ignored
						}
					}
					this.progressBar.Value = this.progressBar.Value + 1;
					this.lblFortschritt.Text = this.progressBar.Value.ToString() + " / " + this.progressBar.Maximum.ToString();
				}
				catch
				{
					// ignored
				}
			}
			t.End();
			this.progressBar.Value = this.progressBar.Maximum;
		}

		/// <summary>
		/// Clears Adaptive on every unsuppressed top-level occurrence of the active assembly inside
		/// one transaction. Occurrences that throw are skipped.
		/// </summary>
		private void btnZuruecksetzen_Click(object sender, System.EventArgs e)
		{
			Inventor.AssemblyComponentDefinition definition = ((Inventor.AssemblyDocument)this.invApp.ActiveDocument).ComponentDefinition;
			Inventor.Transaction t = this.invApp.TransactionManager.StartTransaction(this.invApp.ActiveDocument, "Zurücksetzen");
			this.progressBar.Maximum = definition.Occurrences.Count;
			this.progressBar.Minimum = 0;
			this.progressBar.Step = this.progressBar.Maximum / 10;
			this.progressBar.Value = 0;
			foreach (Inventor.ComponentOccurrence vorkommen in definition.Occurrences)
			{
				try
				{
					if (vorkommen.Suppressed)
						continue;
					vorkommen.Adaptive = false;
					this.progressBar.Value = this.progressBar.Value + 1;
					this.lblFortschritt.Text = this.progressBar.Value.ToString() + " / " + this.progressBar.Maximum.ToString();
				}
				catch
				{
					// ignored
				}
			}
			t.End();
			this.progressBar.Value = this.progressBar.Maximum;
		}

		private void btnLodStarten_Click(object sender, System.EventArgs e)
		{
			// An empty Label147 item starts LodAnzeige without arguments. Otherwise LodWechsel
			// gets the combo box text in quotes, so names with spaces stay one argument.
			string sModus = ItLanguageItem.ItLanguageItemExists("Label147") ? ItLanguageItem.ItLanguageItemFromLanguage("Label147") : "";
			string sPfad = StandardAddInServer.binfilesPath;
			System.Diagnostics.Process process;
			if (sModus == "")
				process = System.Diagnostics.Process.Start(sPfad + "LodAnzeige.exe");
			else
				process = System.Diagnostics.Process.Start(sPfad + "LodWechsel.exe", "\"" + this.cbLod.Text + "\"");
			// Waits on the UI thread, so the form does not respond until the started program
			// exits.
			process.WaitForExit();
		}

		/// <summary>
		/// Snaps the slider to tens. A remainder of 3 to 7 sets the rounded value, which fires this
		/// handler again; for example 44 becomes 40 and 47 becomes 50. Remainders 0–2 and 8–9 only
		/// pick the image, so 48 shows the 50% image.
		/// </summary>
		private void trackBarTransparenz_ValueChanged(object sender, System.EventArgs e)
		{
			int wert = this.trackBarTransparenz.Value;
			int gerundet = (int)((wert + 5.0) / 10.0);
			if (wert % 10 > 2 && wert % 10 < 8)
			{
				this.trackBarTransparenz.Value = gerundet * 10;
				return;
			}
			int prozent = gerundet * 10;
			string sSchlüssel = prozent.ToString() + "%";
			// The key matches the image list names from 20% to 80%, which is the slider's range.
			this.pictureBoxTransparent.Image = this.imageList.Images[sSchlüssel];
		}

		private void lnkHilfe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("https://hilfe.example/zustand-schalten");
		}

		private void btnSchliessen_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void frmZustandSchalten_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			ITHilfe.Anzeigen(this.Name);
			// Cancelling the event stops the title-bar help button from entering the default help
			// mode after the help page is shown.
			e.Cancel = true;
		}

		private void frmZustandSchalten_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ITHilfe.Anzeigen(this.Name);
		}

		private void frmZustandSchalten_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Re-enables the ribbon button disabled in the constructor, so the command can open
			// the form again.
			buttonDefinition.Enabled = true;
		}

		private void btnCloseForm_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Saves the checkbox states, slider value and window location. The constructor reads them
		/// on the next opening.
		/// </summary>
		private void frmZustandSchalten_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			InventorTools.Properties.Settings.Default.ZustandSchaltenRekursiv = this.cbRekursiv.Checked;
			InventorTools.Properties.Settings.Default.ZustandSchaltenAbhängLöschenInkonsitente = this.cbAbhängLöschenInkonsitente.Checked;
			InventorTools.Properties.Settings.Default.ZustandSchaltenAbhängLöschenRedundante = this.cbAbhängLöschenRedundante.Checked;
			InventorTools.Properties.Settings.Default.ZustandSchaltenNurInhaltscenter = this.cbNurInhaltscenter.Checked;
			InventorTools.Properties.Settings.Default.ZustandSchaltenTransparenz = this.trackBarTransparenz.Value;
			InventorTools.Properties.Settings.Default.ZustandSchaltenLetztePos = this.Location;
			InventorTools.Properties.Settings.Default.Save();
		}
		#endregion Events

		#region Windows Form Designer generated code
		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the component container, which owns toolTip and imageList.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Designer
		/// <summary>
		/// Container created in InitializeComponent and handed to toolTip and imageList, so Dispose
		/// releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnUnGround;
		private System.Windows.Forms.Button btnGround;
		private System.Windows.Forms.Button btnGroundAufheben;
		private System.Windows.Forms.Button btnRedSetOn;
		private System.Windows.Forms.Button Sichtbar;
		private System.Windows.Forms.Button btnUnsichtbar;
		private System.Windows.Forms.LinkLabel lnkHilfe;
		private System.Windows.Forms.Button btnSchliessen;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnVisIconified;
		private System.Windows.Forms.Button btnInvisIconified;
		private System.Windows.Forms.Label lbTitle;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnShowChanged;
		private System.Windows.Forms.Button btnChamgeInactiv;
		private System.Windows.Forms.Button btnZuruecksetzen;
		private System.Windows.Forms.Button btnLodStarten;
		private System.Windows.Forms.Label lblFortschritt;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ComboBox cbLod;
		private System.Windows.Forms.Label lblAktiv;
		private System.Windows.Forms.Label lblFixiert;
		private System.Windows.Forms.Label lblSichtbar;
		private System.Windows.Forms.Label lblAbhängigkeiten;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.Button btnHilfe;
		private System.Windows.Forms.Label lblTransparenz;
		private System.Windows.Forms.Button btnTransparentAufheben;
		private System.Windows.Forms.Button btnTransparentSetzen;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Label llblStandardAddInServer;
		private System.Windows.Forms.TrackBar trackBarTransparenz;
		private System.Windows.Forms.PictureBox pictureBoxTransparent;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.TableLayoutPanel tblLayoutPanel;
		private System.Windows.Forms.Button btnStop;
		/// <summary>
		/// Set up in InitializeComponent with progress reporting and cancellation enabled. Its
		/// three handlers carry one run from StarteAktion to the end of the transaction.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.Label lblLod;
		private System.Windows.Forms.Button btnCloseForm;
		private System.Windows.Forms.Label lblAbbrechen;
		private System.Windows.Forms.CheckBox cbRekursiv;
		private System.Windows.Forms.Label lblAbhLöschen;
		private System.Windows.Forms.Button btnAbstandHeben;
		private System.Windows.Forms.Button btnEinfügenAufheben;
		private System.Windows.Forms.Button btnEinfügenSetzen;
		private System.Windows.Forms.Label lblEinfügen;
		private System.Windows.Forms.CheckBox cbAbhängLöschenInkonsitente;
		private System.Windows.Forms.CheckBox cbNurInhaltscenter;
		private System.Windows.Forms.Label lblAbhängLöschen;
		private System.Windows.Forms.CheckBox cbAbhängLöschenRedundante;
		private System.Windows.Forms.Label lblHilfe;
		private System.Windows.Forms.Panel pnlLod;


		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmZustandSchalten));
			this.btnUnGround = new System.Windows.Forms.Button();
			this.btnGround = new System.Windows.Forms.Button();
			this.btnGroundAufheben = new System.Windows.Forms.Button();
			this.btnRedSetOn = new System.Windows.Forms.Button();
			this.Sichtbar = new System.Windows.Forms.Button();
			this.btnUnsichtbar = new System.Windows.Forms.Button();
			this.lnkHilfe = new System.Windows.Forms.LinkLabel();
			this.btnSchliessen = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnVisIconified = new System.Windows.Forms.Button();
			this.btnInvisIconified = new System.Windows.Forms.Button();
			this.lbTitle = new System.Windows.Forms.Label();
			this.lblMessage = new System.Windows.Forms.Label();
			this.btnShowChanged = new System.Windows.Forms.Button();
			this.btnChamgeInactiv = new System.Windows.Forms.Button();
			this.btnZuruecksetzen = new System.Windows.Forms.Button();
			this.btnLodStarten = new System.Windows.Forms.Button();
			this.lblFortschritt = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.cbLod = new System.Windows.Forms.ComboBox();
			this.lblAktiv = new System.Windows.Forms.Label();
			this.lblFixiert = new System.Windows.Forms.Label();
			this.lblSichtbar = new System.Windows.Forms.Label();
			this.lblAbhängigkeiten = new System.Windows.Forms.Label();
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.cbNurInhaltscenter = new System.Windows.Forms.CheckBox();
			this.lblAbhängLöschen = new System.Windows.Forms.Label();
			this.cbRekursiv = new System.Windows.Forms.CheckBox();
			this.btnStop = new System.Windows.Forms.Button();
			this.tblLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.btnEinfügenAufheben = new System.Windows.Forms.Button();
			this.btnEinfügenSetzen = new System.Windows.Forms.Button();
			this.lblEinfügen = new System.Windows.Forms.Label();
			this.btnTransparentAufheben = new System.Windows.Forms.Button();
			this.lblTransparenz = new System.Windows.Forms.Label();
			this.btnTransparentSetzen = new System.Windows.Forms.Button();
			this.lblAbhLöschen = new System.Windows.Forms.Label();
			this.btnAbstandHeben = new System.Windows.Forms.Button();
			this.btnHilfe = new System.Windows.Forms.Button();
			this.cbAbhängLöschenRedundante = new System.Windows.Forms.CheckBox();
			this.cbAbhängLöschenInkonsitente = new System.Windows.Forms.CheckBox();
			this.pnlLod = new System.Windows.Forms.Panel();
			this.lblLod = new System.Windows.Forms.Label();
			this.lblHilfe = new System.Windows.Forms.Label();
			this.btnCloseForm = new System.Windows.Forms.Button();
			this.lblAbbrechen = new System.Windows.Forms.Label();
			this.pictureBoxTransparent = new System.Windows.Forms.PictureBox();
			this.trackBarTransparenz = new System.Windows.Forms.TrackBar();
			this.llblStandardAddInServer = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.tblLayoutPanel.SuspendLayout();
			this.pnlLod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTransparent)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTransparenz)).BeginInit();
			this.SuspendLayout();
			// 
			// btnUnGround
			// 
			this.btnUnGround.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnUnGround.Location = new System.Drawing.Point(54, 40);
			this.btnUnGround.Name = "btnUnGround";
			this.btnUnGround.Size = new System.Drawing.Size(28, 25);
			this.btnUnGround.TabIndex = 8;
			this.btnUnGround.Text = "U";
			this.btnUnGround.UseVisualStyleBackColor = true;
			this.btnUnGround.Click += new System.EventHandler(this.btnUnGround_Click);
			// 
			// btnGround
			// 
			this.btnGround.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnGround.Location = new System.Drawing.Point(122, 40);
			this.btnGround.Name = "btnGround";
			this.btnGround.Size = new System.Drawing.Size(28, 25);
			this.btnGround.TabIndex = 10;
			this.btnGround.Text = "S";
			this.btnGround.UseVisualStyleBackColor = true;
			this.btnGround.Click += new System.EventHandler(this.btnGround_Click);
			// 
			// btnGroundAufheben
			// 
			this.btnGroundAufheben.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnGroundAufheben.Location = new System.Drawing.Point(156, 40);
			this.btnGroundAufheben.Name = "btnGroundAufheben";
			this.btnGroundAufheben.Size = new System.Drawing.Size(28, 25);
			this.btnGroundAufheben.TabIndex = 11;
			this.btnGroundAufheben.Text = "U";
			this.btnGroundAufheben.UseVisualStyleBackColor = true;
			this.btnGroundAufheben.Click += new System.EventHandler(this.btnGroundAufheben_Click);
			// 
			// btnRedSetOn
			// 
			this.btnRedSetOn.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRedSetOn.Location = new System.Drawing.Point(20, 40);
			this.btnRedSetOn.Name = "btnRedSetOn";
			this.btnRedSetOn.Size = new System.Drawing.Size(28, 25);
			this.btnRedSetOn.TabIndex = 7;
			this.btnRedSetOn.Text = "S";
			this.btnRedSetOn.UseVisualStyleBackColor = true;
			this.btnRedSetOn.Click += new System.EventHandler(this.btnRedSetOn_Click);
			// 
			// Sichtbar
			// 
			this.Sichtbar.Dock = System.Windows.Forms.DockStyle.Right;
			this.Sichtbar.Location = new System.Drawing.Point(224, 40);
			this.Sichtbar.Name = "Sichtbar";
			this.Sichtbar.Size = new System.Drawing.Size(28, 25);
			this.Sichtbar.TabIndex = 12;
			this.Sichtbar.Text = "S";
			this.Sichtbar.UseVisualStyleBackColor = true;
			this.Sichtbar.Click += new System.EventHandler(this.Sichtbar_Click);
			// 
			// btnUnsichtbar
			// 
			this.btnUnsichtbar.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnUnsichtbar.Location = new System.Drawing.Point(258, 40);
			this.btnUnsichtbar.Name = "btnUnsichtbar";
			this.btnUnsichtbar.Size = new System.Drawing.Size(28, 25);
			this.btnUnsichtbar.TabIndex = 13;
			this.btnUnsichtbar.Text = "U";
			this.btnUnsichtbar.UseVisualStyleBackColor = true;
			this.btnUnsichtbar.Click += new System.EventHandler(this.btnUnsichtbar_Click);
			// 
			// lnkHilfe
			// 
			this.lnkHilfe.AutoSize = true;
			this.lnkHilfe.Location = new System.Drawing.Point(594, 121);
			this.lnkHilfe.Name = "lnkHilfe";
			this.lnkHilfe.Size = new System.Drawing.Size(128, 15);
			this.lnkHilfe.TabIndex = 8;
			this.lnkHilfe.TabStop = true;
			this.lnkHilfe.Text = "Online-Hilfe";
			this.lnkHilfe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHilfe_LinkClicked);
			// 
			// btnSchliessen
			// 
			this.btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSchliessen.Location = new System.Drawing.Point(599, 157);
			this.btnSchliessen.Name = "btnSchliessen";
			this.btnSchliessen.Size = new System.Drawing.Size(119, 31);
			this.btnSchliessen.TabIndex = 10;
			this.btnSchliessen.Text = "Schließen";
			this.btnSchliessen.UseVisualStyleBackColor = true;
			this.btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(16, 86);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(276, 15);
			this.progressBar.TabIndex = 0;
			// 
			// btnVisIconified
			// 
			this.btnVisIconified.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnVisIconified.Location = new System.Drawing.Point(428, 40);
			this.btnVisIconified.Name = "btnVisIconified";
			this.btnVisIconified.Size = new System.Drawing.Size(28, 25);
			this.btnVisIconified.TabIndex = 16;
			this.btnVisIconified.Text = "S";
			this.btnVisIconified.UseVisualStyleBackColor = true;
			this.btnVisIconified.Click += new System.EventHandler(this.btnVisIconified_Click);
			// 
			// btnInvisIconified
			// 
			this.btnInvisIconified.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnInvisIconified.Location = new System.Drawing.Point(462, 40);
			this.btnInvisIconified.Name = "btnInvisIconified";
			this.btnInvisIconified.Size = new System.Drawing.Size(28, 25);
			this.btnInvisIconified.TabIndex = 17;
			this.btnInvisIconified.Text = "U";
			this.btnInvisIconified.UseVisualStyleBackColor = true;
			this.btnInvisIconified.Click += new System.EventHandler(this.btnInvisIconified_Click);
			// 
			// lbTitle
			// 
			this.lbTitle.AutoSize = true;
			this.lbTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lbTitle.Location = new System.Drawing.Point(7, 59);
			this.lbTitle.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.lbTitle.Name = "lbTitle";
			this.lbTitle.Size = new System.Drawing.Size(82, 21);
			this.lbTitle.TabIndex = 4;
			this.lbTitle.Text = "LbAdditive";
			// 
			// lblMessage
			// 
			this.lblMessage.AutoSize = true;
			this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMessage.Location = new System.Drawing.Point(9, 3);
			this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(74, 21);
			this.lblMessage.TabIndex = 2;
			this.lblMessage.Text = "Message";
			// 
			// btnShowChanged
			// 
			this.btnShowChanged.Location = new System.Drawing.Point(16, 30);
			this.btnShowChanged.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.btnShowChanged.Name = "btnShowChanged";
			this.btnShowChanged.Size = new System.Drawing.Size(72, 23);
			this.btnShowChanged.TabIndex = 3;
			this.btnShowChanged.Text = "Ansicht erstellen für Differenz zum Gespeicherten";
			this.btnShowChanged.UseVisualStyleBackColor = true;
			this.btnShowChanged.Click += new System.EventHandler(this.btnShowChanged_Click);
			// 
			// btnChamgeInactiv
			// 
			this.btnChamgeInactiv.Location = new System.Drawing.Point(99, 30);
			this.btnChamgeInactiv.Name = "btnChamgeInactiv";
			this.btnChamgeInactiv.Size = new System.Drawing.Size(114, 23);
			this.btnChamgeInactiv.TabIndex = 6;
			this.btnChamgeInactiv.Text = "Ändern von Gespeichertem zu Aktivem";
			this.btnChamgeInactiv.UseVisualStyleBackColor = true;
			this.btnChamgeInactiv.Click += new System.EventHandler(this.btnChamgeInactiv_Click);
			// 
			// btnZuruecksetzen
			// 
			this.btnZuruecksetzen.Location = new System.Drawing.Point(16, 86);
			this.btnZuruecksetzen.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.btnZuruecksetzen.Name = "btnZuruecksetzen";
			this.btnZuruecksetzen.Size = new System.Drawing.Size(72, 23);
			this.btnZuruecksetzen.TabIndex = 5;
			this.btnZuruecksetzen.Text = "Ansicht erstellen für Differenz zum Gespeicherten";
			this.btnZuruecksetzen.UseVisualStyleBackColor = true;
			this.btnZuruecksetzen.Click += new System.EventHandler(this.btnZuruecksetzen_Click);
			// 
			// btnLodStarten
			// 
			this.btnLodStarten.Location = new System.Drawing.Point(220, 26);
			this.btnLodStarten.Name = "btnLodStarten";
			this.btnLodStarten.Size = new System.Drawing.Size(72, 23);
			this.btnLodStarten.TabIndex = 1;
			this.btnLodStarten.Text = "Starten";
			this.btnLodStarten.UseVisualStyleBackColor = true;
			this.btnLodStarten.Click += new System.EventHandler(this.btnLodStarten_Click);
			// 
			// lblFortschritt
			// 
			this.lblFortschritt.AutoSize = true;
			this.lblFortschritt.Location = new System.Drawing.Point(13, 112);
			this.lblFortschritt.Name = "lblFortschritt";
			this.lblFortschritt.Size = new System.Drawing.Size(24, 15);
			this.lblFortschritt.TabIndex = 1;
			this.lblFortschritt.Text = "0 / 0";
			this.lblFortschritt.Visible = false;
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(10, 173);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(167, 15);
			this.lblInfo.TabIndex = 9;
			this.lblInfo.Text = "IlogicSpy-Datei starten";
			// 
			// cbLod
			// 
			this.cbLod.FormattingEnabled = true;
			this.cbLod.Location = new System.Drawing.Point(8, 27);
			this.cbLod.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
			this.cbLod.Name = "cbLod";
			this.cbLod.Size = new System.Drawing.Size(201, 23);
			this.cbLod.TabIndex = 0;
			// 
			// lblAktiv
			// 
			this.lblAktiv.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tblLayoutPanel.SetColumnSpan(this.lblAktiv, 2);
			this.lblAktiv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAktiv.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblAktiv.Location = new System.Drawing.Point(3, 0);
			this.lblAktiv.Name = "lblAktiv";
			this.lblAktiv.Size = new System.Drawing.Size(96, 37);
			this.lblAktiv.TabIndex = 0;
			this.lblAktiv.Text = "Aktiv";
			this.lblAktiv.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblFixiert
			// 
			this.lblFixiert.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tblLayoutPanel.SetColumnSpan(this.lblFixiert, 2);
			this.lblFixiert.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblFixiert.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblFixiert.Location = new System.Drawing.Point(105, 0);
			this.lblFixiert.Name = "lblFixiert";
			this.lblFixiert.Size = new System.Drawing.Size(96, 37);
			this.lblFixiert.TabIndex = 1;
			this.lblFixiert.Text = "Fixiert";
			this.lblFixiert.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblSichtbar
			// 
			this.lblSichtbar.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tblLayoutPanel.SetColumnSpan(this.lblSichtbar, 2);
			this.lblSichtbar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblSichtbar.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblSichtbar.Location = new System.Drawing.Point(204, 0);
			this.lblSichtbar.Margin = new System.Windows.Forms.Padding(0);
			this.lblSichtbar.Name = "lblSichtbar";
			this.lblSichtbar.Size = new System.Drawing.Size(102, 37);
			this.lblSichtbar.TabIndex = 2;
			this.lblSichtbar.Text = "Sichtbar";
			this.lblSichtbar.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblAbhängigkeiten
			// 
			this.lblAbhängigkeiten.BackColor = System.Drawing.SystemColors.ControlDark;
			this.tblLayoutPanel.SetColumnSpan(this.lblAbhängigkeiten, 2);
			this.lblAbhängigkeiten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAbhängigkeiten.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAbhängigkeiten.Location = new System.Drawing.Point(408, 0);
			this.lblAbhängigkeiten.Margin = new System.Windows.Forms.Padding(0);
			this.lblAbhängigkeiten.Name = "lblAbhängigkeiten";
			this.lblAbhängigkeiten.Size = new System.Drawing.Size(102, 37);
			this.lblAbhängigkeiten.TabIndex = 4;
			this.lblAbhängigkeiten.Text = "Abhängigkeiten";
			this.lblAbhängigkeiten.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// splitContainer
			// 
			this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer.Location = new System.Drawing.Point(7, 7);
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer.Panel1
			// 
			this.splitContainer.Panel1.Controls.Add(this.cbNurInhaltscenter);
			this.splitContainer.Panel1.Controls.Add(this.lblAbhängLöschen);
			this.splitContainer.Panel1.Controls.Add(this.cbRekursiv);
			this.splitContainer.Panel1.Controls.Add(this.btnStop);
			this.splitContainer.Panel1.Controls.Add(this.tblLayoutPanel);
			this.splitContainer.Panel1.Controls.Add(this.btnHilfe);
			this.splitContainer.Panel1.Controls.Add(this.progressBar);
			this.splitContainer.Panel1.Controls.Add(this.lblFortschritt);
			this.splitContainer.Panel1.Controls.Add(this.cbAbhängLöschenRedundante);
			this.splitContainer.Panel1.Controls.Add(this.cbAbhängLöschenInkonsitente);
			// 
			// splitContainer.Panel2
			// 
			this.splitContainer.Panel2.Controls.Add(this.pnlLod);
			this.splitContainer.Panel2.Controls.Add(this.lblHilfe);
			this.splitContainer.Panel2.Controls.Add(this.btnCloseForm);
			this.splitContainer.Panel2.Controls.Add(this.lblAbbrechen);
			this.splitContainer.Panel2.Controls.Add(this.pictureBoxTransparent);
			this.splitContainer.Panel2.Controls.Add(this.trackBarTransparenz);
			this.splitContainer.Panel2.Controls.Add(this.llblStandardAddInServer);
			this.splitContainer.Panel2.Controls.Add(this.btnSchliessen);
			this.splitContainer.Panel2.Controls.Add(this.lblInfo);
			this.splitContainer.Panel2.Controls.Add(this.lblMessage);
			this.splitContainer.Panel2.Controls.Add(this.btnChamgeInactiv);
			this.splitContainer.Panel2.Controls.Add(this.btnZuruecksetzen);
			this.splitContainer.Panel2.Controls.Add(this.lnkHilfe);
			this.splitContainer.Panel2.Controls.Add(this.btnShowChanged);
			this.splitContainer.Panel2.Controls.Add(this.lbTitle);
			this.splitContainer.Size = new System.Drawing.Size(728, 388);
			this.splitContainer.SplitterDistance = 181;
			this.splitContainer.SplitterWidth = 5;
			this.splitContainer.TabIndex = 0;
			// 
			// cbNurInhaltscenter
			// 
			this.cbNurInhaltscenter.AutoSize = true;
			this.cbNurInhaltscenter.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbNurInhaltscenter.Location = new System.Drawing.Point(316, 107);
			this.cbNurInhaltscenter.Name = "cbNurInhaltscenter";
			this.cbNurInhaltscenter.Size = new System.Drawing.Size(213, 19);
			this.cbNurInhaltscenter.TabIndex = 3;
			this.cbNurInhaltscenter.Text = "Nur Normteile aus dem Inhaltscenter";
			this.cbNurInhaltscenter.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbNurInhaltscenter.UseVisualStyleBackColor = true;
			// 
			// lblAbhängLöschen
			// 
			this.lblAbhängLöschen.AutoSize = true;
			this.lblAbhängLöschen.Location = new System.Drawing.Point(313, 132);
			this.lblAbhängLöschen.Name = "lblAbhängLöschen";
			this.lblAbhängLöschen.Size = new System.Drawing.Size(138, 15);
			this.lblAbhängLöschen.TabIndex = 17;
			this.lblAbhängLöschen.Text = "Abhängigkeiten löschen:";
			// 
			// cbRekursiv
			// 
			this.cbRekursiv.AutoSize = true;
			this.cbRekursiv.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRekursiv.Location = new System.Drawing.Point(316, 82);
			this.cbRekursiv.Name = "cbRekursiv";
			this.cbRekursiv.Size = new System.Drawing.Size(403, 19);
			this.cbRekursiv.TabIndex = 2;
			this.cbRekursiv.Text = "Rekursiv (Unterbaugruppen einbeziehen)";
			this.cbRekursiv.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.cbRekursiv.UseVisualStyleBackColor = true;
			// 
			// btnStop
			// 
			this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnStop.Enabled = false;
			this.btnStop.Location = new System.Drawing.Point(205, 112);
			this.btnStop.Name = "btnStop";
			this.btnStop.Size = new System.Drawing.Size(87, 27);
			this.btnStop.TabIndex = 5;
			this.btnStop.Text = "Stopp";
			this.btnStop.UseVisualStyleBackColor = true;
			this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
			// 
			// tblLayoutPanel
			// 
			this.tblLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tblLayoutPanel.ColumnCount = 14;
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.142858F));
			this.tblLayoutPanel.Controls.Add(this.btnEinfügenAufheben, 13, 1);
			this.tblLayoutPanel.Controls.Add(this.btnEinfügenSetzen, 12, 1);
			this.tblLayoutPanel.Controls.Add(this.lblEinfügen, 12, 0);
			this.tblLayoutPanel.Controls.Add(this.lblAktiv, 0, 0);
			this.tblLayoutPanel.Controls.Add(this.btnTransparentAufheben, 7, 1);
			this.tblLayoutPanel.Controls.Add(this.lblTransparenz, 6, 0);
			this.tblLayoutPanel.Controls.Add(this.btnTransparentSetzen, 6, 1);
			this.tblLayoutPanel.Controls.Add(this.btnInvisIconified, 9, 1);
			this.tblLayoutPanel.Controls.Add(this.btnVisIconified, 8, 1);
			this.tblLayoutPanel.Controls.Add(this.lblFixiert, 2, 0);
			this.tblLayoutPanel.Controls.Add(this.lblSichtbar, 4, 0);
			this.tblLayoutPanel.Controls.Add(this.lblAbhängigkeiten, 8, 0);
			this.tblLayoutPanel.Controls.Add(this.btnRedSetOn, 0, 1);
			this.tblLayoutPanel.Controls.Add(this.btnUnGround, 1, 1);
			this.tblLayoutPanel.Controls.Add(this.btnGround, 2, 1);
			this.tblLayoutPanel.Controls.Add(this.btnUnsichtbar, 5, 1);
			this.tblLayoutPanel.Controls.Add(this.Sichtbar, 4, 1);
			this.tblLayoutPanel.Controls.Add(this.btnGroundAufheben, 3, 1);
			this.tblLayoutPanel.Controls.Add(this.lblAbhLöschen, 10, 0);
			this.tblLayoutPanel.Controls.Add(this.btnAbstandHeben, 10, 1);
			this.tblLayoutPanel.Location = new System.Drawing.Point(6, 3);
			this.tblLayoutPanel.Name = "tblLayoutPanel";
			this.tblLayoutPanel.RowCount = 2;
			this.tblLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
			this.tblLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tblLayoutPanel.Size = new System.Drawing.Size(719, 68);
			this.tblLayoutPanel.TabIndex = 16;
			// 
			// btnEinfügenAufheben
			// 
			this.btnEinfügenAufheben.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnEinfügenAufheben.Location = new System.Drawing.Point(666, 40);
			this.btnEinfügenAufheben.Name = "btnEinfügenAufheben";
			this.btnEinfügenAufheben.Size = new System.Drawing.Size(28, 25);
			this.btnEinfügenAufheben.TabIndex = 0;
			this.btnEinfügenAufheben.Text = "U";
			this.btnEinfügenAufheben.UseVisualStyleBackColor = true;
			this.btnEinfügenAufheben.Click += new System.EventHandler(this.btnEinfügenAufheben_Click);
			// 
			// btnEinfügenSetzen
			// 
			this.btnEinfügenSetzen.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEinfügenSetzen.Location = new System.Drawing.Point(632, 40);
			this.btnEinfügenSetzen.Name = "btnEinfügenSetzen";
			this.btnEinfügenSetzen.Size = new System.Drawing.Size(28, 25);
			this.btnEinfügenSetzen.TabIndex = 19;
			this.btnEinfügenSetzen.Text = "S";
			this.btnEinfügenSetzen.UseVisualStyleBackColor = true;
			this.btnEinfügenSetzen.Click += new System.EventHandler(this.btnEinfügenSetzen_Click);
			// 
			// lblEinfügen
			// 
			this.lblEinfügen.AutoSize = true;
			this.lblEinfügen.BackColor = System.Drawing.SystemColors.ControlDark;
			this.tblLayoutPanel.SetColumnSpan(this.lblEinfügen, 2);
			this.lblEinfügen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblEinfügen.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.lblEinfügen.Location = new System.Drawing.Point(612, 0);
			this.lblEinfügen.Margin = new System.Windows.Forms.Padding(0);
			this.lblEinfügen.Name = "lblEinfügen";
			this.lblEinfügen.Size = new System.Drawing.Size(107, 37);
			this.lblEinfügen.TabIndex = 6;
			this.lblEinfügen.Text = "Einfügen";
			this.lblEinfügen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnTransparentAufheben
			// 
			this.btnTransparentAufheben.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnTransparentAufheben.Location = new System.Drawing.Point(360, 40);
			this.btnTransparentAufheben.Name = "btnTransparentAufheben";
			this.btnTransparentAufheben.Size = new System.Drawing.Size(28, 25);
			this.btnTransparentAufheben.TabIndex = 15;
			this.btnTransparentAufheben.Text = "U";
			this.btnTransparentAufheben.UseVisualStyleBackColor = true;
			this.btnTransparentAufheben.Click += new System.EventHandler(this.btnTransparentAufheben_Click);
			// 
			// lblTransparenz
			// 
			this.lblTransparenz.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tblLayoutPanel.SetColumnSpan(this.lblTransparenz, 2);
			this.lblTransparenz.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTransparenz.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblTransparenz.Location = new System.Drawing.Point(306, 0);
			this.lblTransparenz.Margin = new System.Windows.Forms.Padding(0);
			this.lblTransparenz.Name = "lblTransparenz";
			this.lblTransparenz.Size = new System.Drawing.Size(102, 37);
			this.lblTransparenz.TabIndex = 3;
			this.lblTransparenz.Text = "Transparent";
			this.lblTransparenz.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnTransparentSetzen
			// 
			this.btnTransparentSetzen.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnTransparentSetzen.Location = new System.Drawing.Point(326, 40);
			this.btnTransparentSetzen.Name = "btnTransparentSetzen";
			this.btnTransparentSetzen.Size = new System.Drawing.Size(28, 25);
			this.btnTransparentSetzen.TabIndex = 14;
			this.btnTransparentSetzen.Text = "S";
			this.btnTransparentSetzen.UseVisualStyleBackColor = true;
			this.btnTransparentSetzen.Click += new System.EventHandler(this.btnTransparentSetzen_Click);
			// 
			// lblAbhLöschen
			// 
			this.lblAbhLöschen.AutoSize = true;
			this.lblAbhLöschen.BackColor = System.Drawing.SystemColors.ControlDark;
			this.tblLayoutPanel.SetColumnSpan(this.lblAbhLöschen, 2);
			this.lblAbhLöschen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAbhLöschen.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F);
			this.lblAbhLöschen.Location = new System.Drawing.Point(510, 0);
			this.lblAbhLöschen.Margin = new System.Windows.Forms.Padding(0);
			this.lblAbhLöschen.Name = "lblAbhLöschen";
			this.lblAbhLöschen.Size = new System.Drawing.Size(102, 37);
			this.lblAbhLöschen.TabIndex = 5;
			this.lblAbhLöschen.Text = "Unterdrückte löschen";
			this.lblAbhLöschen.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnAbstandHeben
			// 
			this.btnAbstandHeben.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tblLayoutPanel.SetColumnSpan(this.btnAbstandHeben, 2);
			this.btnAbstandHeben.Location = new System.Drawing.Point(527, 40);
			this.btnAbstandHeben.Name = "btnAbstandHeben";
			this.btnAbstandHeben.Size = new System.Drawing.Size(67, 25);
			this.btnAbstandHeben.TabIndex = 18;
			this.btnAbstandHeben.Text = "> - <";
			this.btnAbstandHeben.UseVisualStyleBackColor = true;
			this.btnAbstandHeben.Click += new System.EventHandler(this.btnAbstandHeben_Click);
			// 
			// btnHilfe
			// 
			this.btnHilfe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnHilfe.Image = InventorTools.Properties.Resources.ImageResource100;
			this.btnHilfe.Location = new System.Drawing.Point(0, 156);
			this.btnHilfe.Name = "btnHilfe";
			this.btnHilfe.Size = new System.Drawing.Size(728, 22);
			this.btnHilfe.TabIndex = 15;
			this.btnHilfe.UseVisualStyleBackColor = true;
			this.btnHilfe.Click += new System.EventHandler(this.btnHilfe_Click);
			// 
			// cbAbhängLöschenRedundante
			// 
			this.cbAbhängLöschenRedundante.Image = InventorTools.Properties.Resources.ImageResource071;
			this.cbAbhängLöschenRedundante.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cbAbhängLöschenRedundante.Location = new System.Drawing.Point(579, 124);
			this.cbAbhängLöschenRedundante.Name = "cbAbhängLöschenRedundante";
			this.cbAbhängLöschenRedundante.Size = new System.Drawing.Size(107, 32);
			this.cbAbhängLöschenRedundante.TabIndex = 4;
			this.cbAbhängLöschenRedundante.Text = "Redundante";
			this.cbAbhängLöschenRedundante.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbAbhängLöschenRedundante.UseVisualStyleBackColor = true;
			// 
			// cbAbhängLöschenInkonsitente
			// 
			this.cbAbhängLöschenInkonsitente.Image = InventorTools.Properties.Resources.ImageResource042;
			this.cbAbhängLöschenInkonsitente.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cbAbhängLöschenInkonsitente.Location = new System.Drawing.Point(457, 124);
			this.cbAbhängLöschenInkonsitente.Name = "cbAbhängLöschenInkonsitente";
			this.cbAbhängLöschenInkonsitente.Size = new System.Drawing.Size(116, 32);
			this.cbAbhängLöschenInkonsitente.TabIndex = 4;
			this.cbAbhängLöschenInkonsitente.Text = "Inkonsistente";
			this.cbAbhängLöschenInkonsitente.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.cbAbhängLöschenInkonsitente.UseVisualStyleBackColor = true;
			// 
			// pnlLod
			// 
			this.pnlLod.Controls.Add(this.lblLod);
			this.pnlLod.Controls.Add(this.cbLod);
			this.pnlLod.Controls.Add(this.btnLodStarten);
			this.pnlLod.Location = new System.Drawing.Point(6, 118);
			this.pnlLod.Name = "pnlLod";
			this.pnlLod.Size = new System.Drawing.Size(306, 52);
			this.pnlLod.TabIndex = 19;
			this.pnlLod.Visible = false;
			// 
			// lblLod
			// 
			this.lblLod.AutoSize = true;
			this.lblLod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.lblLod.Location = new System.Drawing.Point(1, 0);
			this.lblLod.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.lblLod.Name = "lblLod";
			this.lblLod.Size = new System.Drawing.Size(216, 21);
			this.lblLod.TabIndex = 16;
			this.lblLod.Text = "Detailgenauigkeit";
			// 
			// lblHilfe
			// 
			this.lblHilfe.AutoSize = true;
			this.lblHilfe.Location = new System.Drawing.Point(607, 100);
			this.lblHilfe.Name = "lblHilfe";
			this.lblHilfe.Size = new System.Drawing.Size(102, 15);
			this.lblHilfe.TabIndex = 18;
			this.lblHilfe.Text = "Hilfe";
			// 
			// btnCloseForm
			// 
			this.btnCloseForm.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnCloseForm.Location = new System.Drawing.Point(210, 86);
			this.btnCloseForm.Name = "btnCloseForm";
			this.btnCloseForm.Size = new System.Drawing.Size(197, 23);
			this.btnCloseForm.TabIndex = 17;
			this.btnCloseForm.Text = "Schließen";
			this.btnCloseForm.UseVisualStyleBackColor = true;
			this.btnCloseForm.Visible = false;
			this.btnCloseForm.Click += new System.EventHandler(this.btnCloseForm_Click);
			// 
			// lblAbbrechen
			// 
			this.lblAbbrechen.AutoSize = true;
			this.lblAbbrechen.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Strikeout);
			this.lblAbbrechen.Location = new System.Drawing.Point(201, 59);
			this.lblAbbrechen.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
			this.lblAbbrechen.Name = "lblAbbrechen";
			this.lblAbbrechen.Size = new System.Drawing.Size(131, 21);
			this.lblAbbrechen.TabIndex = 16;
			this.lblAbbrechen.Text = "Abbrechen";
			this.lblAbbrechen.Visible = false;
			// 
			// pictureBoxTransparent
			// 
			this.pictureBoxTransparent.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxTransparent.Image")));
			this.pictureBoxTransparent.Location = new System.Drawing.Point(354, 73);
			this.pictureBoxTransparent.Name = "pictureBoxTransparent";
			this.pictureBoxTransparent.Size = new System.Drawing.Size(85, 85);
			this.pictureBoxTransparent.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBoxTransparent.TabIndex = 15;
			this.pictureBoxTransparent.TabStop = false;
			// 
			// trackBarTransparenz
			// 
			this.trackBarTransparenz.LargeChange = 10;
			this.trackBarTransparenz.Location = new System.Drawing.Point(336, 27);
			this.trackBarTransparenz.Maximum = 80;
			this.trackBarTransparenz.Minimum = 20;
			this.trackBarTransparenz.Name = "trackBarTransparenz";
			this.trackBarTransparenz.Size = new System.Drawing.Size(121, 45);
			this.trackBarTransparenz.SmallChange = 10;
			this.trackBarTransparenz.TabIndex = 14;
			this.trackBarTransparenz.TickFrequency = 10;
			this.trackBarTransparenz.Value = 80;
			this.trackBarTransparenz.ValueChanged += new System.EventHandler(this.trackBarTransparenz_ValueChanged);
			// 
			// llblStandardAddInServer
			// 
			this.llblStandardAddInServer.AutoSize = true;
			this.llblStandardAddInServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.llblStandardAddInServer.Location = new System.Drawing.Point(320, 3);
			this.llblStandardAddInServer.Name = "llblStandardAddInServer";
			this.llblStandardAddInServer.Size = new System.Drawing.Size(153, 21);
			this.llblStandardAddInServer.TabIndex = 11;
			this.llblStandardAddInServer.Text = "StandardAddInServer";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "20%");
			this.imageList.Images.SetKeyName(1, "30%");
			this.imageList.Images.SetKeyName(2, "40%");
			this.imageList.Images.SetKeyName(3, "50%");
			this.imageList.Images.SetKeyName(4, "60%");
			this.imageList.Images.SetKeyName(5, "70%");
			this.imageList.Images.SetKeyName(6, "80%");
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// frmZustandSchalten
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnSchliessen;
			this.ClientSize = new System.Drawing.Size(742, 399);
			this.Controls.Add(this.splitContainer);
			this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmZustandSchalten";
			this.Padding = new System.Windows.Forms.Padding(7);
			this.Text = "Hauptansicht";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.frmZustandSchalten_HelpButtonClicked);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmZustandSchalten_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmZustandSchalten_FormClosed);
			this.Load += new System.EventHandler(this.frmZustandSchalten_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.frmZustandSchalten_HelpRequested);
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel1.PerformLayout();
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
			this.splitContainer.ResumeLayout(false);
			this.tblLayoutPanel.ResumeLayout(false);
			this.tblLayoutPanel.PerformLayout();
			this.pnlLod.ResumeLayout(false);
			this.pnlLod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTransparent)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBarTransparenz)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion Designer
		#endregion
	}
}

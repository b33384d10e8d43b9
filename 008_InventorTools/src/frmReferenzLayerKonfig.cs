/*
 * Lets the user put the curves of component occurrences, selected in the model browser of an
 * Inventor drawing, onto an existing layer or a newly created layer, or give those curves their
 * own colour, line weight and line type. On load the form lists the layers in use and the line
 * types, then restores its last control states from a single settings string. OK, the selection
 * button, or the Shown event when chkOhneDialog is checked, collects the selected occurrence nodes
 * into _occurrenceNodes. LayerZuweisen then validates the chosen option and hands each node to
 * SetLayer or StyleBohrungen, which walk up the browser tree to the enclosing drawing view. OK
 * also writes the control states back to the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Inventor;

namespace InventorTools
{
	/// <summary>
	/// Layerzuweisung für ausgewählte Exemplare in Zeichnungsansichten
	/// </summary>
	public partial class frmReferenzLayerKonfig : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Win32 index for SetWindowLong that replaces a top-level window's owner, so the form
		/// becomes owned by Inventor's main frame and stays in front of it.
		/// </summary>
		public static readonly int GWL_HWNDPARENT = -8;
		
		/// <summary>
		/// The 32-bit int parameter receives Inventor's MainFrameHWND in the constructor.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
		
		/// <summary>
		/// Die Inventor-Anwendung, welche beim Erstellen der Form übergeben wird
		/// </summary>
		private Inventor.Application _inventorApp;
		/// <summary>
		/// Aktive Zeichnung
		/// </summary>
		private DrawingDocument _drawingDocument;
		/// <summary>
		/// Die im Browser ausgewählten Knoten von Exemplaren
		/// </summary>
		private List<Inventor.BrowserNode> _occurrenceNodes;
		/// <summary>
		/// Höhe des Clientbereichs im ausgeklappten Zustand
		/// </summary>
		private int _expandedHeight;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Settings keys are the controls' Name values set in InitializeComponent, and several of
		/// them differ from the field names (rbVorhandenerLayer is named RadioButton3), so renaming
		/// a Name orphans its saved value.
		/// </summary>
		private System.Windows.Forms.RadioButton rbVorhandenerLayer;
		private System.Windows.Forms.RadioButton rbLayerEigenschaften;
		private System.Windows.Forms.Label lblHinweis;
		private System.Windows.Forms.ComboBox cbLayer;
		private System.Windows.Forms.Button btnFarbe;
		private System.Windows.Forms.NumericUpDown nudLinienstaerke;
		private System.Windows.Forms.ComboBox cbLinientyp;
		private System.Windows.Forms.Button btnAbbrechen;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.ColorDialog dlgFarbe;
		private System.Windows.Forms.TextBox txtLayerName;
		private System.Windows.Forms.Label lblLayerName;
		private System.Windows.Forms.Panel pnlEigenschaften;
		private System.Windows.Forms.RadioButton rbNeuerLayer;
		private System.Windows.Forms.RadioButton rbEigenschaftenAendern;
		private System.Windows.Forms.ToolTip tipHinweise;
		private System.Windows.Forms.Panel pnlLinienstaerke;
		private System.Windows.Forms.RadioButton rbLinienstaerkeStandard;
		private System.Windows.Forms.RadioButton rbLinienstaerkeWert;
		private System.Windows.Forms.Panel pnlFarbe;
		private System.Windows.Forms.RadioButton rbFarbeStandard;
		private System.Windows.Forms.RadioButton rbFarbeWert;
		private System.Windows.Forms.PictureBox picVorschau;
		private System.Windows.Forms.CheckBox chkLinientyp;
		private System.Windows.Forms.CheckBox chkLinienstaerke;
		private System.Windows.Forms.CheckBox chkFarbe;
		private System.Windows.Forms.Label lblLinientyp;
		private System.Windows.Forms.Label lblLinienstaerke;
		private System.Windows.Forms.Label lblFarbe;
		private System.Windows.Forms.Label lblWert;
		private System.Windows.Forms.Label lblEigenschaft;
		private System.Windows.Forms.Label lblAendern;
		private System.Windows.Forms.CheckBox chkOhneDialog;
		private System.Windows.Forms.Button btnAuswahl;
		private System.Windows.Forms.Button btnErweitert;
		private System.Windows.Forms.Button btnBefehl;

		
		/// <summary>
		/// Konstruktor der Klasse Konfigurationsform für Referenzlayer
		/// </summary>
		/// <param name="_inventorapp">Inventorapplikation übergeben</param>
		public frmReferenzLayerKonfig(Inventor.Application _inventorapp)
		{
			
			//This call is required by the Windows Form Designer.
			this.InitializeComponent();

			// The Visible flag of rbLinienstaerkeStandard also decides whether a "Standard" entry
			// is offered in cbLinientyp; Load and AktualisiereSteuerelemente test it for that.
			rbLinienstaerkeStandard.Visible = false;
			_inventorApp = _inventorapp;
			// Reading Handle creates the window handle, so this has to follow InitializeComponent.
			SetWindowLong(this.Handle, GWL_HWNDPARENT, _inventorApp.MainFrameHWND);
			// ActiveView can throw, for example when no view is open; the form then falls back to
			// the application window's position.
			try {
				this.Left = _inventorApp.ActiveView.Left;
			} catch (Exception) {
				this.Left = _inventorApp.Left;
			}
			try {
				this.Top = _inventorApp.ActiveView.Top;
			} catch (Exception) {
				this.Top = _inventorApp.Top;
			}
		}
		
		
		/// <summary>
		/// Layerliste und Linientypen laden, letzte Einstellungen wiederherstellen
		/// </summary>
		private void frmReferenzLayerKonfig_Load(object sender, System.EventArgs e)
		{
			// Everything below needs a DrawingDocument; other document types get a message and the
			// form closes.
			if (_inventorApp.ActiveDocumentType == DocumentTypeEnum.kDrawingDocumentObject) {
				_drawingDocument = (DrawingDocument)_inventorApp.ActiveDocument;
				// Only layers with InUse set are listed, so an unused layer cannot be picked here
				// and must be created through the new-layer option.
				foreach (Layer oLayer in _drawingDocument.StylesManager.Layers) {
					if (oLayer.InUse) {
						cbLayer.Items.Add(oLayer.Name);
					}
				}
				
				// AktualisiereSteuerelemente inserts and removes the same "Standard" entry under
				// this test.
				if (rbLinienstaerkeStandard.Visible) {
					cbLinientyp.Items.Add("Standard");
				}
				
				string[] lArray = Enum.GetNames(typeof(LineTypeEnum));
				for (int i = 0; i < (lArray.Length); i++) {
					string lString = lArray[i];
					// Drops the leading character and the trailing "LineType": "kDashedLineType"
					// has length 15, so Substring(1, 15 - 8 - 1 = 6) gives "Dashed". LayerZuweisen
					// rebuilds the enum name as "k" + item + "LineType", so each enum name must
					// follow this pattern.
					string lString2 = lString.Substring(1, lString.Length - "LineType".Length - 1);
					cbLinientyp.Items.Add(lString2);
				}
				// Controls are set up first; restoring the radio buttons in LadeKonfiguration
				// fires their CheckedChanged handlers, which run AktualisiereSteuerelemente again
				// with the loaded state.
				AktualisiereSteuerelemente();
				LadeKonfiguration();
				btnErweitert.Tag = "ausgeklappt";
				btnErweitert.Text = "<<";
				// The full height is captured before any collapse, because btnErweitert_Click
				// restores exactly this value.
				_expandedHeight = this.ClientSize.Height;
				// Tag is "ausgeklappt" at this point, so the click collapses the form when an
				// existing layer is chosen.
				if (rbVorhandenerLayer.Checked) {
					btnErweitert.PerformClick();
				}
			} else {
				MessageBox.Show(this, "Diese Funktion kann nur in einer Zeichnung ausgeführt werden.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				this.Close();
			}
		}
		
		/// <summary>
		/// Erweiterte Einstellungen ein- bzw. ausblenden
		/// </summary>
		private void btnErweitert_Click(object sender, System.EventArgs e)
		{
			// The button's Tag holds the expanded/collapsed state; the text only mirrors it.
			if ((string)btnErweitert.Tag == "ausgeklappt") {
				btnErweitert.Tag = "eingeklappt";
				btnErweitert.Text = ">>";
				// Shrinks the client area to 9 pixels below the button: with the button at y 54
				// and height 24, the height becomes 78 + 9 = 87 before DPI scaling.
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, btnErweitert.Bottom + 9);
			} else {
				btnErweitert.Tag = "ausgeklappt";
				btnErweitert.Text = "<<";
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, _expandedHeight);
			}
		}
		
		/// <summary>
		/// Einstellungen ohne Dialog sofort auf die ausgewählten Exemplare anwenden
		/// </summary>
		private void frmReferenzLayerKonfig_Shown(object sender, System.EventArgs e)
		{
			// With chkOhneDialog checked, the saved settings are applied to the current selection
			// as soon as the form appears; without selected occurrences the form stays open.
			if (chkOhneDialog.Checked) {
				if (_occurrenceNodes == null) {
					_occurrenceNodes = new List<Inventor.BrowserNode>();
				} else {
					_occurrenceNodes.Clear();
				}
				BrowserPane lPane = _drawingDocument.BrowserPanes.ActivePane;
				// Only the pane named "Modell" is searched; with any other active pane the list
				// stays empty.
				if (lPane.Name == "Modell") {
					SammleAusgewaehlteExemplare(_occurrenceNodes, lPane.TopNode.BrowserNodes);
				}
				// The form closes after LayerZuweisen even if that method stopped with a
				// validation message.
				if (_occurrenceNodes.Count > 0) {
					LayerZuweisen();
					this.Close();
				}
			}
		}
		
		/// <summary>
		/// Löst den OK-Button aus
		/// </summary>
		private void btnAuswahl_Click(object sender, System.EventArgs e)
		{
			btnOK.PerformClick();
		}
		
		/// <summary>
		/// Einstellungen auf die ausgewählten Exemplare anwenden und speichern
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Occurrences are collected only when something is selected; otherwise
			// _occurrenceNodes keeps its earlier content or stays null.
			if (_inventorApp.ActiveDocument.SelectSet.Count > 0) {
				if (_occurrenceNodes == null) {
					_occurrenceNodes = new List<Inventor.BrowserNode>();
				} else {
					_occurrenceNodes.Clear();
				}
				BrowserPane lPane = _drawingDocument.BrowserPanes.ActivePane;
				if (lPane.Name == "Modell") {
					SammleAusgewaehlteExemplare(_occurrenceNodes, lPane.TopNode.BrowserNodes);
				}
				LayerZuweisen();
			}
			// The settings are saved whether or not anything was applied.
			SpeichereKonfiguration();
		}
		
		/// <summary>
		/// Layer bzw. Eigenschaften ermitteln und auf die ausgewählten Exemplare anwenden
		/// </summary>
		private void LayerZuweisen()
		{
			// These start values mean "leave unchanged" to StyleBohrungen: null colour, weight -1
			// and kDefaultLineType.
			Inventor.Color lColor = null;
			double lLinienstaerke = -1;
			Inventor.LineTypeEnum lLinienTyp = Inventor.LineTypeEnum.kDefaultLineType;
			
			// Reached with an empty list when nothing selected in the "Modell" pane is a component
			// occurrence.
			if (_occurrenceNodes.Count <= 0) {
				MessageBox.Show(this, "Es sind keine Exemplare ausgewählt.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
				return;
			}
			
			Inventor.Layer lLayer = null;
			// rbVorhandenerLayer and rbLayerEigenschaften share the form as container, while
			// rbNeuerLayer and rbEigenschaftenAendern are grouped inside pnlEigenschaften, so the
			// else branch covers "change properties".
			if (rbVorhandenerLayer.Checked) {
				if (cbLayer.SelectedIndex == -1) {
					MessageBox.Show(this, "Bitte einen Layer auswählen.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return;
				}
				try {
					// The Layers indexer throws for an unknown name; the list was filled on load,
					// so the layer may have been removed since.
					lLayer = _drawingDocument.StylesManager.Layers[cbLayer.SelectedItem.ToString()];
				} catch (Exception) {
					MessageBox.Show(this, "Der Layer \"" + cbLayer.SelectedItem.ToString() + "\" ist in der Zeichnung nicht vorhanden.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return;
				}
			} else if (rbNeuerLayer.Checked) {
				if (string.IsNullOrEmpty(txtLayerName.Text)) {
					MessageBox.Show(this, "Bitte einen Layernamen eingeben.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return;
				}
				try {
					// If a layer with this name already exists it is used as is, and the colour,
					// weight and type in the form are ignored.
					lLayer = _drawingDocument.StylesManager.Layers[txtLayerName.Text];
				} catch (Exception) {
					// This text is the placeholder btnFarbe_Click and SetzeWert set when no colour
					// has been picked.
					if (btnFarbe.Text == "Zusammenbauauswählen") {
						MessageBox.Show(this, "Bitte eine Farbe auswählen.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						return;
					}
					lColor = _inventorApp.TransientObjects.CreateColor(btnFarbe.BackColor.R, btnFarbe.BackColor.G, btnFarbe.BackColor.B, 1.0);
					// The control shows millimetres; dividing by 10 gives centimetres, Inventor's
					// internal length unit, so 0.35 becomes 0.035.
					lLinienstaerke = (double)nudLinienstaerke.Value / 10;
					if (cbLinientyp.SelectedIndex == -1) {
						MessageBox.Show(this, "Bitte einen Linientyp auswählen.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						return;
					}
					lLinienTyp = (Inventor.LineTypeEnum)System.Enum.Parse(typeof(Inventor.LineTypeEnum), "k" + cbLinientyp.SelectedItem.ToString() + "LineType");
					// The new layer is a copy of the first entry of the 1-based layer collection
					// under the typed name; its colour, weight and line type are then overwritten.
					lLayer = (Inventor.Layer)_drawingDocument.StylesManager.Layers[1].Copy(txtLayerName.Text);
					lLayer.Color = lColor;
					lLayer.LineWeight = lLinienstaerke;
					lLayer.LineType = lLinienTyp;
				}
			} else {
				// Counts the checked properties so that a run changing nothing is refused.
				int numselect = 0;
				if (chkFarbe.Checked) {
					if (btnFarbe.Text == "Zusammenbauauswählen") {
						MessageBox.Show(this, "Bitte eine Farbe auswählen.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						return;
					}
					if (rbFarbeStandard.Checked) {
						// null is also the value StyleBohrungen reads as "do not change the
						// colour".
						lColor = null;
					} else {
						lColor = _inventorApp.TransientObjects.CreateColor(btnFarbe.BackColor.R, btnFarbe.BackColor.G, btnFarbe.BackColor.B, 1.0);
					}
					numselect += 1;
				}
				
				if (chkLinienstaerke.Checked) {
					if (rbLinienstaerkeStandard.Checked) {
						// 0 passes the >= 0 test in StyleBohrungen, so a weight of 0 is written to
						// the curves.
						lLinienstaerke = 0;
					} else {
						lLinienstaerke = (double)nudLinienstaerke.Value / 10;
					}
					numselect += 1;
				}
				
				if (chkLinientyp.Checked) {
					if (cbLinientyp.SelectedIndex == -1) {
						MessageBox.Show(this, "Bitte einen Linientyp auswählen.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
						return;
					}
					// "Standard" maps to kDefaultLineType, which StyleBohrungen skips.
					if (cbLinientyp.SelectedItem.ToString() == "Standard") {
						lLinienTyp = Inventor.LineTypeEnum.kDefaultLineType;
					} else {
						lLinienTyp = (Inventor.LineTypeEnum)System.Enum.Parse(typeof(Inventor.LineTypeEnum), "k" + cbLinientyp.SelectedItem.ToString() + "LineType");
					}
					numselect += 1;
				}
				if ((numselect == 0)) {
					MessageBox.Show(this, "Es wurde keine zu ändernde Eigenschaft ausgewählt.", this.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return;
				}
			}
			
			// A non-null lLayer sends every node to SetLayer; otherwise the collected property
			// values are applied.
			foreach (Inventor.BrowserNode _entity in _occurrenceNodes) {
				AktualisiereExemplar(_entity, lLayer, lColor, lLinienstaerke, lLinienTyp);
			}
		}
		
		/// <summary>
		/// Ausgewählte Browserknoten von Exemplaren rekursiv sammeln
		/// </summary>
		/// <param name="nodes">Liste, in die die Knoten eingetragen werden</param>
		/// <param name="browserNodes">Die zu durchsuchenden Browserknoten</param>
		private void SammleAusgewaehlteExemplare(List<Inventor.BrowserNode> nodes, Inventor.BrowserNodesEnumerator browserNodes)
		{
			// Depth-first walk; children are searched even when their parent is not selected, and
			// a selected parent and a selected child are both added.
			foreach (Inventor.BrowserNode oNode in browserNodes) {
				if (oNode.Selected) {
					// as yields null for nodes of other types, such as views or sheets, which are
					// skipped.
					Inventor.ComponentOccurrence oOcc = oNode.NativeObject as Inventor.ComponentOccurrence;
					if (oOcc != null) {
						nodes.Add(oNode);
					}
				}
				if (oNode.BrowserNodes.Count > 0) {
					SammleAusgewaehlteExemplare(nodes, oNode.BrowserNodes);
				}
			}
		}
		
		/// <summary>
		/// Layer oder Eigenschaften am Exemplar aktualisieren
		/// </summary>
		/// <param name="ibModel">Der Browserknoten des Exemplars</param>
		/// <param name="layer">Den neuen Layer</param>
		/// <param name="farbe">Die neue Farbe</param>
		/// <param name="abstand">Die neue Linienstärke</param>
		/// <param name="linienTyp">Der neue Linientyp</param>
		private void AktualisiereExemplar(Inventor.BrowserNode ibModel, Inventor.Layer layer, Inventor.Color farbe, double abstand, Inventor.LineTypeEnum linienTyp)
		{
			// A layer takes precedence; the property values are used only when no layer was
			// determined.
			if (!(layer == null)) {
				SetLayer(ibModel, layer);
			} else {
				StyleBohrungen(ibModel, farbe, abstand, linienTyp);
			}
		}
		
		/// <summary>
		/// Alle Kurven des Exemplars in seiner Zeichnungsansicht auf den Layer legen
		/// </summary>
		/// <param name="oBrowserNode">Der Browserknoten des Exemplars</param>
		/// <param name="oLayerIn">der Layer, auf den geändert werden soll</param>
		private void SetLayer(Inventor.BrowserNode oBrowserNode, Inventor.Layer oLayerIn)
		{
			
			Inventor.ComponentOccurrence oCompOcc = (ComponentOccurrence)oBrowserNode.NativeObject;
			Inventor.DrawingView oDrawingView = null;
			// Climbs from the occurrence's parent node until it reaches the node of the drawing
			// view that shows it.
			BrowserNode oBrowserNodeNext = (Inventor.BrowserNode)oBrowserNode.Parent;
			while (!(oBrowserNodeNext.NativeObject is Inventor.DrawingView))
			{
				oBrowserNodeNext = (Inventor.BrowserNode)oBrowserNodeNext.Parent;
				if (oBrowserNodeNext == null)
				{
					break;
				}
			}
			if (oBrowserNodeNext != null)
			{
				oDrawingView = (Inventor.DrawingView)oBrowserNodeNext.NativeObject;
			}
			
			// Collects every segment of each curve the view draws for this occurrence, because
			// ChangeLayer takes segments in a collection.
			Inventor.ObjectCollection oCurvesCollection = _inventorApp.TransientObjects.CreateObjectCollection(System.Type.Missing);
			foreach (Inventor.DrawingCurve oCurve in oDrawingView.get_DrawingCurves(oCompOcc))
			{
				foreach (Inventor.DrawingCurveSegment oDCSeg in oCurve.Segments)
				{
					oCurvesCollection.Add(oDCSeg);
				}
			}
			// ChangeLayer is called only when the view draws at least one curve for the
			// occurrence.
			if (oCurvesCollection.Count > 0)
			{
				_drawingDocument.ActiveSheet.ChangeLayer(oCurvesCollection, oLayerIn);
			}
		}
		
		/// <summary>
		/// Farbe, Linienstärke und Linientyp der Kurven des Exemplars in seiner Zeichnungsansicht ändern
		/// </summary>
		/// <param name="oBrowserNode">Der Browserknoten des Exemplars</param>
		/// <param name="farbe">Die neue Farbe, null: nicht ändern</param>
		/// <param name="linienstaerke">Die neue Linienstärke, -1: nicht ändern</param>
		/// <param name="linienTyp">Der neue Linientyp, kDefaultLineType: nicht ändern</param>
		private void StyleBohrungen(Inventor.BrowserNode oBrowserNode, Inventor.Color farbe, double linienstaerke, Inventor.LineTypeEnum linienTyp)
		{
			Inventor.ComponentOccurrence oCompOcc = (ComponentOccurrence)oBrowserNode.NativeObject;
			// Same upward search as SetLayer, but without an enclosing view the node is skipped
			// silently.
			BrowserNode oBrowserNodeNext = (Inventor.BrowserNode)oBrowserNode.Parent;
			while (oBrowserNodeNext != null && !(oBrowserNodeNext.NativeObject is Inventor.DrawingView)) {
				oBrowserNodeNext = (Inventor.BrowserNode)oBrowserNodeNext.Parent;
			}
			if (oBrowserNodeNext == null) {
				return;
			}
			// Each change is applied only when its value differs from the "unchanged" sentinel set
			// in LayerZuweisen.
			foreach (Inventor.DrawingCurve oCurve in ((Inventor.DrawingView)oBrowserNodeNext.NativeObject).get_DrawingCurves(oCompOcc)) {
				if (farbe != null) {
					oCurve.Color = farbe;
				}
				if (linienstaerke >= 0) {
					oCurve.LineWeight = linienstaerke;
				}
				if (linienTyp != Inventor.LineTypeEnum.kDefaultLineType) {
					oCurve.LineType = linienTyp;
				}
			}
		}
		
		/// <summary>
		/// Befehl für die Auswahl zweimal ausführen, dazwischen die Auswahl wiederherstellen
		/// </summary>
		private void btnBefehl_Click(object sender, System.EventArgs e)
		{
			// btnBefehl is hidden in InitializeComponent, so this runs only if it is made visible.
			if (_inventorApp.ActiveDocument.SelectSet.Count > 0) {
				if (_occurrenceNodes == null) {
					_occurrenceNodes = new List<Inventor.BrowserNode>();
				} else {
					_occurrenceNodes.Clear();
				}
				BrowserPane lPane = _drawingDocument.BrowserPanes.ActivePane;
				if (lPane.Name == "Modell") {
					SammleAusgewaehlteExemplare(_occurrenceNodes, lPane.TopNode.BrowserNodes);
				}
				
				if (_occurrenceNodes.Count > 0) {
					foreach (Inventor.BrowserNode _entity in _occurrenceNodes) {
						if (!(_entity.NativeObject is Inventor.ComponentOccurrence)) {
							return;
						}
					}
					// The current selection is copied first, so the same selection can be restored
					// before the command runs a second time.
					Inventor.ObjectCollection vgs = _inventorApp.TransientObjects.CreateObjectCollection(System.Type.Missing);
					foreach (object lObjekt in _inventorApp.ActiveDocument.SelectSet) {
						vgs.Add(lObjekt);
					}
					
					// Looks up the command by its internal name in the control definitions and
					// runs it directly.
					Inventor.ControlDefinition lPaG = _inventorApp.CommandManager.ControlDefinitions["PackAndGo"];
					lPaG.Execute();
					// ObjectCollection is 1-based; a single object is restored with Select,
					// several with SelectMultiple.
					if (vgs.Count == 1) {
						_inventorApp.ActiveDocument.SelectSet.Select(vgs[1]);
					} else {
						_inventorApp.ActiveDocument.SelectSet.SelectMultiple(vgs);
					}
					lPaG.Execute();
				}
			}
		}
		
		private void rbVorhandenerLayer_CheckedChanged(object sender, System.EventArgs e)
		{
			AktualisiereSteuerelemente();
		}
		
		private void rbNeuerLayer_CheckedChanged(object sender, System.EventArgs e)
		{
			AktualisiereSteuerelemente();
		}
		
		/// <summary>
		/// Steuerelemente je nach gewählter Option freigeben oder sperren
		/// </summary>
		private void AktualisiereSteuerelemente()
		{
			// Existing-layer mode: only the layer list is usable and the whole properties panel is
			// locked.
			if (rbVorhandenerLayer.Checked) {
				cbLayer.Enabled = true;
				pnlEigenschaften.Enabled = false;
				return;
			}
			
			cbLayer.Enabled = false;
			pnlEigenschaften.Enabled = true;
			txtLayerName.Enabled = rbNeuerLayer.Checked;
			// A new layer always gets all three properties, so the value options are forced and
			// the per-property checkboxes are locked.
			if (rbNeuerLayer.Checked) {
				rbFarbeWert.Checked = true;
				rbFarbeStandard.Enabled = false;
				rbLinienstaerkeWert.Checked = true;
				rbLinienstaerkeStandard.Enabled = false;
				chkFarbe.Enabled = false;
				chkLinienstaerke.Enabled = false;
				chkLinientyp.Enabled = false;
				if (rbLinienstaerkeStandard.Visible) {
					cbLinientyp.Items.Remove("Standard");
				}
				// Clears the line type so the user must choose one; LayerZuweisen refuses an empty
				// choice.
				cbLinientyp.SelectedIndex = -1;
				return;
			}
			
			// Property mode: each property can be checked individually and may use its Standard
			// option.
			rbFarbeStandard.Enabled = true;
			rbLinienstaerkeStandard.Enabled = true;
			chkFarbe.Enabled = true;
			chkLinienstaerke.Enabled = true;
			chkLinientyp.Enabled = true;
			// "Standard" goes first in the list and is inserted only once; the selection is reset
			// because indices shift.
			if (rbLinienstaerkeStandard.Visible) {
				if (!cbLinientyp.Items.Contains("Standard")) {
					cbLinientyp.Items.Insert(0, "Standard");
				}
				cbLinientyp.SelectedIndex = -1;
			}
		}
		
		/// <summary>
		/// Farbe über den Farbdialog auswählen
		/// </summary>
		private void btnFarbe_Click(object sender, System.EventArgs e)
		{
			// Cancelling resets the button to the no-colour placeholder, even if a colour was
			// chosen before.
			if (dlgFarbe.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
				btnFarbe.Text = "Zusammenbauauswählen";
				btnFarbe.BackColor = System.Drawing.SystemColors.Control;
				return;
			}
			btnFarbe.Text = "";
			// The chosen colour lives only in BackColor, which LayerZuweisen and
			// SpeichereKonfiguration read back.
			btnFarbe.BackColor = dlgFarbe.Color;
		}
		
		/// <summary>
		/// Closes without calling SpeichereKonfiguration, so changed options are not saved.
		/// </summary>
		private void btnAbbrechen_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		
		private void frmReferenzLayerKonfig_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}
		
		/// <summary>
		/// Layerkonfiguration speichern
		/// </summary>
		private void SpeichereKonfiguration()
		{
			
			// Each control's Name must be unique here, because a duplicate key makes the
			// Dictionary initializer throw. The colour is stored as an ARGB integer or as the
			// placeholder text.
			var key2 = new Dictionary<string, object>(){
					{rbVorhandenerLayer.Name, rbVorhandenerLayer.Checked},
					{cbLayer.Name, cbLayer.SelectedIndex == -1 ? "" : cbLayer.SelectedItem.ToString()},
					{rbLayerEigenschaften.Name, rbLayerEigenschaften.Checked},
					{rbNeuerLayer.Name, rbNeuerLayer.Checked},
					{txtLayerName.Name, txtLayerName.Text},
					{rbEigenschaftenAendern.Name, rbEigenschaftenAendern.Checked},
					{chkFarbe.Name, chkFarbe.Checked},
					{chkLinienstaerke.Name, chkLinienstaerke.Checked},
					{chkLinientyp.Name, chkLinientyp.Checked},
					{rbFarbeWert.Name, rbFarbeWert.Checked},
					{btnFarbe.Name, btnFarbe.Text == "Zusammenbauauswählen" ? "Zusammenbauauswählen" : btnFarbe.BackColor.ToArgb().ToString()},
					{rbFarbeStandard.Name, rbFarbeStandard.Checked},
					{rbLinienstaerkeWert.Name, rbLinienstaerkeWert.Checked},
					{nudLinienstaerke.Name, nudLinienstaerke.Value},
					{rbLinienstaerkeStandard.Name, rbLinienstaerkeStandard.Checked},
					{cbLinientyp.Name, cbLinientyp.SelectedIndex == -1 ? "" : cbLinientyp.SelectedItem.ToString()},
					{chkOhneDialog.Name, chkOhneDialog.Checked} };
			// Builds one "Name@value" line per control, for example "CheckBox2@True", with each
			// line ended by Environment.NewLine.
			string myKey2 = "";
			foreach (var myKeyValues in key2) {
				myKey2 = myKey2 + myKeyValues.Key + "@" + myKeyValues.Value.ToString() + System.Environment.NewLine;
			}
			
			// Settings are written to disk only when the string has changed.
			if ((InventorTools.Properties.Settings.Default.ExemplarEinfaerbenKonfiguration != myKey2)) {
				InventorTools.Properties.Settings.Default.ExemplarEinfaerbenKonfiguration = myKey2;
				InventorTools.Properties.Settings.Default.Save();
			}
		}
		
		/// <summary>
		/// Layerkonfiguration aus vorheriger Ausführung laden
		/// </summary>
		private void LadeKonfiguration()
		{
			string myKey2 = InventorTools.Properties.Settings.Default.ExemplarEinfaerbenKonfiguration;
			// Nothing is restored on the first run, so the designer defaults remain.
			if (string.IsNullOrEmpty(myKey2)) {
				return;
			}
			// Splitting on both newline characters with RemoveEmptyEntries keeps "\r\n" from
			// producing empty entries.
			string[] mysplit = myKey2.Split(System.Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
			
			// The order matters: setting the radio buttons triggers AktualisiereSteuerelemente,
			// which may reset rbFarbeWert and cbLinientyp, so those are restored only afterwards.
			this.SetzeWert(rbVorhandenerLayer, mysplit);
			this.SetzeWert(cbLayer, mysplit);
			this.SetzeWert(rbLayerEigenschaften, mysplit);
			this.SetzeWert(rbNeuerLayer, mysplit);
			this.SetzeWert(txtLayerName, mysplit);
			this.SetzeWert(rbEigenschaftenAendern, mysplit);
			this.SetzeWert(chkFarbe, mysplit);
			this.SetzeWert(chkLinienstaerke, mysplit);
			this.SetzeWert(chkLinientyp, mysplit);
			this.SetzeWert(rbFarbeWert, mysplit);
			this.SetzeWert(btnFarbe, mysplit);
			this.SetzeWert(rbFarbeStandard, mysplit);
			this.SetzeWert(rbLinienstaerkeWert, mysplit);
			this.SetzeWert(nudLinienstaerke, mysplit);
			this.SetzeWert(rbLinienstaerkeStandard, mysplit);
			this.SetzeWert(cbLinientyp, mysplit);
			this.SetzeWert(chkOhneDialog, mysplit);
		}
		
		/// <summary>
		/// Gespeicherten Wert eines Steuerelements einstellen
		/// </summary>
		/// <param name="mysControl">Das einzustellende Steuerelement</param>
		/// <param name="mysplit">das Array mit den Werten für alle Elemente</param>
		private void SetzeWert(System.Windows.Forms.Control mysControl, string[] mysplit)
		{
			// Scans all saved lines for the one whose key equals the control's Name; without a
			// match the control is left unchanged.
			for (int i = 0; i < mysplit.Length; i++) {
				// Splits at every '@', so a layer name containing '@' is restored only up to its
				// first '@'.
				string[] valuen = mysplit[i].Split(new char[] {'@'});
				if ((mysControl.Name != valuen[0])) {
					continue;
				}
				// CheckBox and RadioButton derive from ButtonBase, not Button, so the Button
				// branch below only sees real buttons such as btnFarbe.
				if (mysControl is System.Windows.Forms.CheckBox) {
					((System.Windows.Forms.CheckBox)mysControl).Checked = Convert.ToBoolean(valuen[1]);
					return;
				}
				if (mysControl is System.Windows.Forms.RadioButton) {
					((System.Windows.Forms.RadioButton)mysControl).Checked = Convert.ToBoolean(valuen[1]);
					return;
				}
				if (mysControl is System.Windows.Forms.TextBox) {
					mysControl.Text = valuen[1];
					return;
				}
				if (mysControl is System.Windows.Forms.NumericUpDown) {
					((System.Windows.Forms.NumericUpDown)mysControl).Value = Convert.ToDecimal(valuen[1]);
					return;
				}
				// The value is either the placeholder text or the integer from ToArgb, turned back
				// into a colour with FromArgb.
				if (mysControl is System.Windows.Forms.Button) {
					if ((valuen[1] == "Zusammenbauauswählen")) {
						mysControl.Text = "Zusammenbauauswählen";
						mysControl.BackColor = System.Drawing.SystemColors.Control;
						return;
					}
					mysControl.Text = "";
					mysControl.BackColor = System.Drawing.Color.FromArgb(Convert.ToInt32(valuen[1]));
					return;
				}
				if (mysControl is System.Windows.Forms.ComboBox) {
					var TempUBcomboLINIE = (System.Windows.Forms.ComboBox)mysControl;
					// An empty string stands for "nothing selected".
					if ((valuen[1] == "")) {
						TempUBcomboLINIE.SelectedIndex = -1;
						return;
					}
					// A saved item is selected only if it is still listed, for example a layer
					// that is still in use; otherwise the current selection stays.
					if (TempUBcomboLINIE.Items.Contains(valuen[1])) {
						TempUBcomboLINIE.SelectedItem = valuen[1];
					}
				}
				// Stops at the first matching line, even for a control type not handled above.
				return;
			}
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's component container, which holds the tooltip, before the
			// base form disposes the controls.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form-Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReferenzLayerKonfig));
			this.rbVorhandenerLayer = new System.Windows.Forms.RadioButton();
			this.rbLayerEigenschaften = new System.Windows.Forms.RadioButton();
			this.lblHinweis = new System.Windows.Forms.Label();
			this.cbLayer = new System.Windows.Forms.ComboBox();
			this.btnFarbe = new System.Windows.Forms.Button();
			this.nudLinienstaerke = new System.Windows.Forms.NumericUpDown();
			this.cbLinientyp = new System.Windows.Forms.ComboBox();
			this.btnAbbrechen = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.dlgFarbe = new System.Windows.Forms.ColorDialog();
			this.txtLayerName = new System.Windows.Forms.TextBox();
			this.lblLayerName = new System.Windows.Forms.Label();
			this.pnlEigenschaften = new System.Windows.Forms.Panel();
			this.lblWert = new System.Windows.Forms.Label();
			this.lblEigenschaft = new System.Windows.Forms.Label();
			this.lblAendern = new System.Windows.Forms.Label();
			this.lblLinientyp = new System.Windows.Forms.Label();
			this.lblLinienstaerke = new System.Windows.Forms.Label();
			this.lblFarbe = new System.Windows.Forms.Label();
			this.chkLinientyp = new System.Windows.Forms.CheckBox();
			this.chkLinienstaerke = new System.Windows.Forms.CheckBox();
			this.chkFarbe = new System.Windows.Forms.CheckBox();
			this.pnlLinienstaerke = new System.Windows.Forms.Panel();
			this.rbLinienstaerkeStandard = new System.Windows.Forms.RadioButton();
			this.rbLinienstaerkeWert = new System.Windows.Forms.RadioButton();
			this.pnlFarbe = new System.Windows.Forms.Panel();
			this.rbFarbeStandard = new System.Windows.Forms.RadioButton();
			this.rbFarbeWert = new System.Windows.Forms.RadioButton();
			this.rbNeuerLayer = new System.Windows.Forms.RadioButton();
			this.rbEigenschaftenAendern = new System.Windows.Forms.RadioButton();
			this.tipHinweise = new System.Windows.Forms.ToolTip(this.components);
			this.chkOhneDialog = new System.Windows.Forms.CheckBox();
			this.btnErweitert = new System.Windows.Forms.Button();
			this.btnBefehl = new System.Windows.Forms.Button();
			this.picVorschau = new System.Windows.Forms.PictureBox();
			this.btnAuswahl = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudLinienstaerke)).BeginInit();
			this.pnlEigenschaften.SuspendLayout();
			this.pnlLinienstaerke.SuspendLayout();
			this.pnlFarbe.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picVorschau)).BeginInit();
			this.SuspendLayout();
			// 
			// rbVorhandenerLayer
			// 
			this.rbVorhandenerLayer.AutoSize = true;
			this.rbVorhandenerLayer.Checked = true;
			this.rbVorhandenerLayer.Location = new System.Drawing.Point(15, 31);
			this.rbVorhandenerLayer.Name = "RadioButton3";
			this.rbVorhandenerLayer.Size = new System.Drawing.Size(174, 17);
			this.rbVorhandenerLayer.TabIndex = 1;
			this.rbVorhandenerLayer.TabStop = true;
			this.rbVorhandenerLayer.Text = "Symbollinientypänderung";
			this.tipHinweise.SetToolTip(this.rbVorhandenerLayer, "Bereits verwendeten Layer auswählen");
			this.rbVorhandenerLayer.UseVisualStyleBackColor = true;
			this.rbVorhandenerLayer.CheckedChanged += new System.EventHandler(this.rbVorhandenerLayer_CheckedChanged);
			// 
			// rbLayerEigenschaften
			// 
			this.rbLayerEigenschaften.AutoSize = true;
			this.rbLayerEigenschaften.Location = new System.Drawing.Point(12, 92);
			this.rbLayerEigenschaften.Name = "rbLayerEigenschaften";
			this.rbLayerEigenschaften.Size = new System.Drawing.Size(209, 17);
			this.rbLayerEigenschaften.TabIndex = 3;
			this.rbLayerEigenschaften.Text = "Neuen Layer oder Eigenschaften";
			this.tipHinweise.SetToolTip(this.rbLayerEigenschaften, "Neuen Layer erstellen oder Eigenschaften ändern");
			this.rbLayerEigenschaften.UseVisualStyleBackColor = true;
			// 
			// lblHinweis
			// 
			this.lblHinweis.AutoSize = true;
			this.lblHinweis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblHinweis.Location = new System.Drawing.Point(12, 9);
			this.lblHinweis.Name = "lblHinweis";
			this.lblHinweis.Size = new System.Drawing.Size(368, 13);
			this.lblHinweis.TabIndex = 0;
			this.lblHinweis.Text = "Layer für die ausgewählten Exemplare festlegen:";
			// 
			// cbLayer
			// 
			this.cbLayer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLayer.FormattingEnabled = true;
			this.cbLayer.Location = new System.Drawing.Point(34, 54);
			this.cbLayer.Name = "GroupBox1";
			this.cbLayer.Size = new System.Drawing.Size(278, 21);
			this.cbLayer.TabIndex = 2;
			this.tipHinweise.SetToolTip(this.cbLayer, "Bereits verwendeten Layer auswählen");
			// 
			// btnFarbe
			// 
			this.btnFarbe.Location = new System.Drawing.Point(20, 2);
			this.btnFarbe.Name = "Button3";
			this.btnFarbe.Size = new System.Drawing.Size(23, 23);
			this.btnFarbe.TabIndex = 1;
			this.btnFarbe.Text = "Zusammenbauauswählen";
			this.tipHinweise.SetToolTip(this.btnFarbe, "Farbe auswählen");
			this.btnFarbe.UseVisualStyleBackColor = true;
			this.btnFarbe.Click += new System.EventHandler(this.btnFarbe_Click);
			// 
			// nudLinienstaerke
			// 
			this.nudLinienstaerke.DecimalPlaces = 2;
			this.nudLinienstaerke.Increment = new decimal(new int[] {5, 0, 0, 131072});
			this.nudLinienstaerke.Location = new System.Drawing.Point(20, 5);
			this.nudLinienstaerke.Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.nudLinienstaerke.Minimum = new decimal(new int[] {18, 0, 0, 131072});
			this.nudLinienstaerke.Name = "NumericUpDown5";
			this.nudLinienstaerke.Size = new System.Drawing.Size(56, 20);
			this.nudLinienstaerke.TabIndex = 1;
			this.nudLinienstaerke.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nudLinienstaerke.Value = new decimal(new int[] {35, 0, 0, 131072});
			// 
			// cbLinientyp
			// 
			this.cbLinientyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLinientyp.FormattingEnabled = true;
			this.cbLinientyp.Location = new System.Drawing.Point(120, 162);
			this.cbLinientyp.Name = "ComboBox5";
			this.cbLinientyp.Size = new System.Drawing.Size(167, 21);
			this.cbLinientyp.TabIndex = 13;
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAbbrechen.Location = new System.Drawing.Point(305, 311);
			this.btnAbbrechen.Name = "Button2";
			this.btnAbbrechen.Size = new System.Drawing.Size(75, 23);
			this.btnAbbrechen.TabIndex = 5;
			this.btnAbbrechen.Text = "Abbrechen";
			this.tipHinweise.SetToolTip(this.btnAbbrechen, "Änderungen werden nicht gespeichert");
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new System.EventHandler(this.btnAbbrechen_Click);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(221, 311);
			this.btnOK.Name = "Button1";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// txtLayerName
			// 
			this.txtLayerName.Location = new System.Drawing.Point(49, 20);
			this.txtLayerName.Name = "TextBox13";
			this.txtLayerName.Size = new System.Drawing.Size(154, 20);
			this.txtLayerName.TabIndex = 2;
			this.txtLayerName.Text = "Neuer Layer";
			// 
			// lblLayerName
			// 
			this.lblLayerName.AutoSize = true;
			this.lblLayerName.Location = new System.Drawing.Point(-2, 23);
			this.lblLayerName.Name = "Label7";
			this.lblLayerName.Size = new System.Drawing.Size(35, 13);
			this.lblLayerName.TabIndex = 1;
			this.lblLayerName.Text = "Auswahl:";
			// 
			// pnlEigenschaften
			// 
			this.pnlEigenschaften.Controls.Add(this.lblWert);
			this.pnlEigenschaften.Controls.Add(this.lblEigenschaft);
			this.pnlEigenschaften.Controls.Add(this.lblAendern);
			this.pnlEigenschaften.Controls.Add(this.lblLinientyp);
			this.pnlEigenschaften.Controls.Add(this.lblLinienstaerke);
			this.pnlEigenschaften.Controls.Add(this.lblFarbe);
			this.pnlEigenschaften.Controls.Add(this.chkLinientyp);
			this.pnlEigenschaften.Controls.Add(this.chkLinienstaerke);
			this.pnlEigenschaften.Controls.Add(this.chkFarbe);
			this.pnlEigenschaften.Controls.Add(this.pnlLinienstaerke);
			this.pnlEigenschaften.Controls.Add(this.pnlFarbe);
			this.pnlEigenschaften.Controls.Add(this.rbNeuerLayer);
			this.pnlEigenschaften.Controls.Add(this.lblLayerName);
			this.pnlEigenschaften.Controls.Add(this.cbLinientyp);
			this.pnlEigenschaften.Controls.Add(this.rbEigenschaftenAendern);
			this.pnlEigenschaften.Controls.Add(this.txtLayerName);
			this.pnlEigenschaften.Location = new System.Drawing.Point(31, 116);
			this.pnlEigenschaften.Name = "pChildWin";
			this.pnlEigenschaften.Size = new System.Drawing.Size(349, 185);
			this.pnlEigenschaften.TabIndex = 13;
			// 
			// lblWert
			// 
			this.lblWert.AutoSize = true;
			this.lblWert.Location = new System.Drawing.Point(117, 85);
			this.lblWert.Name = "Label5";
			this.lblWert.Size = new System.Drawing.Size(30, 13);
			this.lblWert.TabIndex = 6;
			this.lblWert.Text = "Faktor";
			// 
			// lblEigenschaft
			// 
			this.lblEigenschaft.AutoSize = true;
			this.lblEigenschaft.Location = new System.Drawing.Point(46, 85);
			this.lblEigenschaft.Name = "lblEigenschaft";
			this.lblEigenschaft.Size = new System.Drawing.Size(63, 13);
			this.lblEigenschaft.TabIndex = 5;
			this.lblEigenschaft.Text = "Eigenschaft";
			// 
			// lblAendern
			// 
			this.lblAendern.AutoSize = true;
			this.lblAendern.Location = new System.Drawing.Point(0, 85);
			this.lblAendern.Name = "lblAendern";
			this.lblAendern.Size = new System.Drawing.Size(41, 13);
			this.lblAendern.TabIndex = 4;
			this.lblAendern.Text = "Ändern";
			// 
			// lblLinientyp
			// 
			this.lblLinientyp.AutoSize = true;
			this.lblLinientyp.Location = new System.Drawing.Point(46, 165);
			this.lblLinientyp.Name = "lblLinientyp";
			this.lblLinientyp.Size = new System.Drawing.Size(49, 13);
			this.lblLinientyp.TabIndex = 12;
			this.lblLinientyp.Text = "Linientyp";
			// 
			// lblLinienstaerke
			// 
			this.lblLinienstaerke.AutoSize = true;
			this.lblLinienstaerke.Location = new System.Drawing.Point(46, 134);
			this.lblLinienstaerke.Name = "lblLinienstaerke";
			this.lblLinienstaerke.Size = new System.Drawing.Size(64, 13);
			this.lblLinienstaerke.TabIndex = 10;
			this.lblLinienstaerke.Text = "Linienstärke";
			// 
			// lblFarbe
			// 
			this.lblFarbe.AutoSize = true;
			this.lblFarbe.Location = new System.Drawing.Point(46, 106);
			this.lblFarbe.Name = "lblFarbe";
			this.lblFarbe.Size = new System.Drawing.Size(34, 13);
			this.lblFarbe.TabIndex = 8;
			this.lblFarbe.Text = "Farbe";
			// 
			// chkLinientyp
			// 
			this.chkLinientyp.AutoSize = true;
			this.chkLinientyp.Location = new System.Drawing.Point(14, 164);
			this.chkLinientyp.Name = "CheckBox4";
			this.chkLinientyp.Size = new System.Drawing.Size(15, 14);
			this.chkLinientyp.TabIndex = 11;
			this.chkLinientyp.UseVisualStyleBackColor = true;
			// 
			// chkLinienstaerke
			// 
			this.chkLinienstaerke.AutoSize = true;
			this.chkLinienstaerke.Location = new System.Drawing.Point(14, 133);
			this.chkLinienstaerke.Name = "CheckBox1";
			this.chkLinienstaerke.Size = new System.Drawing.Size(15, 14);
			this.chkLinienstaerke.TabIndex = 9;
			this.chkLinienstaerke.UseVisualStyleBackColor = true;
			// 
			// chkFarbe
			// 
			this.chkFarbe.AutoSize = true;
			this.chkFarbe.Location = new System.Drawing.Point(14, 106);
			this.chkFarbe.Name = "CheckBox2";
			this.chkFarbe.Size = new System.Drawing.Size(15, 14);
			this.chkFarbe.TabIndex = 7;
			this.chkFarbe.UseVisualStyleBackColor = true;
			// 
			// pnlLinienstaerke
			// 
			this.pnlLinienstaerke.Controls.Add(this.rbLinienstaerkeStandard);
			this.pnlLinienstaerke.Controls.Add(this.rbLinienstaerkeWert);
			this.pnlLinienstaerke.Controls.Add(this.nudLinienstaerke);
			this.pnlLinienstaerke.Location = new System.Drawing.Point(120, 129);
			this.pnlLinienstaerke.Margin = new System.Windows.Forms.Padding(0);
			this.pnlLinienstaerke.Name = "pnlLinienstaerke";
			this.pnlLinienstaerke.Size = new System.Drawing.Size(178, 26);
			this.pnlLinienstaerke.TabIndex = 14;
			// 
			// rbLinienstaerkeStandard
			// 
			this.rbLinienstaerkeStandard.AutoSize = true;
			this.rbLinienstaerkeStandard.Location = new System.Drawing.Point(84, 5);
			this.rbLinienstaerkeStandard.Name = "rbLinienstaerkeStandard";
			this.rbLinienstaerkeStandard.Size = new System.Drawing.Size(83, 17);
			this.rbLinienstaerkeStandard.TabIndex = 2;
			this.rbLinienstaerkeStandard.TabStop = true;
			this.rbLinienstaerkeStandard.Text = "Standard";
			this.tipHinweise.SetToolTip(this.rbLinienstaerkeStandard, "Standard-Linienstärke verwenden");
			this.rbLinienstaerkeStandard.UseVisualStyleBackColor = true;
			// 
			// rbLinienstaerkeWert
			// 
			this.rbLinienstaerkeWert.AutoSize = true;
			this.rbLinienstaerkeWert.Checked = true;
			this.rbLinienstaerkeWert.Location = new System.Drawing.Point(0, 7);
			this.rbLinienstaerkeWert.Name = "rbLinienstaerkeWert";
			this.rbLinienstaerkeWert.Size = new System.Drawing.Size(14, 13);
			this.rbLinienstaerkeWert.TabIndex = 0;
			this.rbLinienstaerkeWert.TabStop = true;
			this.rbLinienstaerkeWert.UseVisualStyleBackColor = true;
			// 
			// pnlFarbe
			// 
			this.pnlFarbe.Controls.Add(this.rbFarbeStandard);
			this.pnlFarbe.Controls.Add(this.rbFarbeWert);
			this.pnlFarbe.Controls.Add(this.btnFarbe);
			this.pnlFarbe.Location = new System.Drawing.Point(120, 101);
			this.pnlFarbe.Margin = new System.Windows.Forms.Padding(0);
			this.pnlFarbe.Name = "pnlFarbe";
			this.pnlFarbe.Size = new System.Drawing.Size(178, 26);
			this.pnlFarbe.TabIndex = 13;
			// 
			// rbFarbeStandard
			// 
			this.rbFarbeStandard.AutoSize = true;
			this.rbFarbeStandard.Location = new System.Drawing.Point(84, 5);
			this.rbFarbeStandard.Name = "rbFarbeStandard";
			this.rbFarbeStandard.Size = new System.Drawing.Size(83, 17);
			this.rbFarbeStandard.TabIndex = 2;
			this.rbFarbeStandard.Text = "Standard";
			this.tipHinweise.SetToolTip(this.rbFarbeStandard, "Standardfarbe verwenden");
			this.rbFarbeStandard.UseVisualStyleBackColor = true;
			// 
			// rbFarbeWert
			// 
			this.rbFarbeWert.AutoSize = true;
			this.rbFarbeWert.Checked = true;
			this.rbFarbeWert.Location = new System.Drawing.Point(0, 7);
			this.rbFarbeWert.Name = "rbFarbeWert";
			this.rbFarbeWert.Size = new System.Drawing.Size(14, 13);
			this.rbFarbeWert.TabIndex = 0;
			this.rbFarbeWert.TabStop = true;
			this.tipHinweise.SetToolTip(this.rbFarbeWert, "Farbe auswählen");
			this.rbFarbeWert.UseVisualStyleBackColor = true;
			// 
			// rbNeuerLayer
			// 
			this.rbNeuerLayer.AutoSize = true;
			this.rbNeuerLayer.Location = new System.Drawing.Point(0, 0);
			this.rbNeuerLayer.Name = "rbNeuerLayer";
			this.rbNeuerLayer.Size = new System.Drawing.Size(178, 17);
			this.rbNeuerLayer.TabIndex = 0;
			this.rbNeuerLayer.Text = "Neuen Layer erstellen";
			this.rbNeuerLayer.UseVisualStyleBackColor = true;
			this.rbNeuerLayer.CheckedChanged += new System.EventHandler(this.rbNeuerLayer_CheckedChanged);
			// 
			// rbEigenschaftenAendern
			// 
			this.rbEigenschaftenAendern.AutoSize = true;
			this.rbEigenschaftenAendern.Checked = true;
			this.rbEigenschaftenAendern.Location = new System.Drawing.Point(0, 51);
			this.rbEigenschaftenAendern.Name = "rbEigenschaftenAendern";
			this.rbEigenschaftenAendern.Size = new System.Drawing.Size(222, 17);
			this.rbEigenschaftenAendern.TabIndex = 3;
			this.rbEigenschaftenAendern.TabStop = true;
			this.rbEigenschaftenAendern.Text = "Eigenschaften ändern";
			this.rbEigenschaftenAendern.UseVisualStyleBackColor = true;
			// 
			// chkOhneDialog
			// 
			this.chkOhneDialog.AutoSize = true;
			this.chkOhneDialog.Location = new System.Drawing.Point(12, 311);
			this.chkOhneDialog.Name = "RadioButton2";
			this.chkOhneDialog.Size = new System.Drawing.Size(101, 17);
			this.chkOhneDialog.TabIndex = 4;
			this.chkOhneDialog.Text = "Bestätigungshaken";
			this.tipHinweise.SetToolTip(this.chkOhneDialog, "Bestätigungshaken vor jedem Ändern");
			this.chkOhneDialog.UseVisualStyleBackColor = true;
			// 
			// btnErweitert
			// 
			this.btnErweitert.Location = new System.Drawing.Point(348, 54);
			this.btnErweitert.Name = "btnErweitert";
			this.btnErweitert.Size = new System.Drawing.Size(32, 24);
			this.btnErweitert.TabIndex = 3;
			this.btnErweitert.Text = "<<";
			this.tipHinweise.SetToolTip(this.btnErweitert, "Erweiterte Einstellungen ein-/ausblenden");
			this.btnErweitert.UseVisualStyleBackColor = true;
			this.btnErweitert.Click += new System.EventHandler(this.btnErweitert_Click);
			// 
			// btnBefehl
			// 
			this.btnBefehl.BackgroundImage = InventorTools.Properties.Resources.ၑ;
			this.btnBefehl.Location = new System.Drawing.Point(348, 25);
			this.btnBefehl.Name = "Button9";
			this.btnBefehl.Size = new System.Drawing.Size(24, 24);
			this.btnBefehl.TabIndex = 15;
			this.btnBefehl.UseVisualStyleBackColor = true;
			this.btnBefehl.Visible = false;
			this.btnBefehl.Click += new System.EventHandler(this.btnBefehl_Click);
			// 
			// picVorschau
			// 
			this.picVorschau.Image = ((System.Drawing.Image)(resources.GetObject("PictureBox5.Image")));
			this.picVorschau.Location = new System.Drawing.Point(290, 92);
			this.picVorschau.Name = "PictureBox5";
			this.picVorschau.Size = new System.Drawing.Size(90, 117);
			this.picVorschau.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picVorschau.TabIndex = 14;
			this.picVorschau.TabStop = false;
			// 
			// btnAuswahl
			// 
			this.btnAuswahl.BackgroundImage = InventorTools.Properties.Resources.bge;
			this.btnAuswahl.Location = new System.Drawing.Point(318, 54);
			this.btnAuswahl.Name = "btnAuswahl";
			this.btnAuswahl.Size = new System.Drawing.Size(24, 24);
			this.btnAuswahl.TabIndex = 4;
			this.btnAuswahl.UseVisualStyleBackColor = true;
			this.btnAuswahl.Click += new System.EventHandler(this.btnAuswahl_Click);
			// 
			// frmReferenzLayerKonfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.btnAbbrechen;
			this.ClientSize = new System.Drawing.Size(406, 339);
			this.Controls.Add(this.btnBefehl);
			this.Controls.Add(this.picVorschau);
			this.Controls.Add(this.btnAuswahl);
			this.Controls.Add(this.rbLayerEigenschaften);
			this.Controls.Add(this.btnErweitert);
			this.Controls.Add(this.chkOhneDialog);
			this.Controls.Add(this.lblHinweis);
			this.Controls.Add(this.rbVorhandenerLayer);
			this.Controls.Add(this.cbLayer);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.pnlEigenschaften);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReferenzLayerKonfig";
			this.Text = "Referenzlayer-Konfiguration";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmReferenzLayerKonfig_FormClosing);
			this.Load += new System.EventHandler(this.frmReferenzLayerKonfig_Load);
			this.Shown += new System.EventHandler(this.frmReferenzLayerKonfig_Shown);
			((System.ComponentModel.ISupportInitialize)(this.nudLinienstaerke)).EndInit();
			this.pnlEigenschaften.ResumeLayout(false);
			this.pnlEigenschaften.PerformLayout();
			this.pnlLinienstaerke.ResumeLayout(false);
			this.pnlLinienstaerke.PerformLayout();
			this.pnlFarbe.ResumeLayout(false);
			this.pnlFarbe.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picVorschau)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		

		#endregion
	}
	
}

/*
 * Edits an ordered list of file-name rewrite rules and applies them to paths. Each rule is a row
 * in an eight-column ListView holding type, position, count, search text, ignore-case flag,
 * replacement, only-file-name flag and a base-path regex. Rules are imported from and exported to
 * an xlsx sheet through OpenXmlImportHelper and OpenXmlExportHelper, and the last path used is
 * kept in Settings. The input fields change with the chosen rule type, and the accept button
 * either appends a row or replaces the selected one. The static AusAltMachNeu runs the rows of a
 * DataTable in order through ErsatzwertAnwenden, which rewrites each backslash-separated part of
 * the path. Counter replacements are looked up in the static Dateierweiterungen list, which
 * AlleDatenImDatagridObenRichtig rebuilds, and btn_RegelnSpeichern.Tag marks whether there are
 * unsaved changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using InventorTools;
using ITKomponentenErsetzenMehrereRegeleditor.Properties;

namespace ITKomponentenErsetzenMehrereRegeleditor
{
	public class frmKompErsetzMehrfachRegeleditor : Form
	{
		private Label lblRegelwerkHauptfenster;

		/// <summary>
		/// When set, btnÖffnen uses the file dialog of this Inventor application instead of a
		/// Windows Forms OpenFileDialog.
		/// </summary>
		private Inventor.Application m_inventorApplication;

		/// <summary>
		/// Static, so it is shared by every instance of the form. It is set to true after each
		/// successful save and is never reset in this class.
		/// </summary>
		public static bool ÄnderungErfolgt;

		/// <summary>
		/// Location of txtSucheNach as laid out by the designer, captured in Load. It is restored
		/// for rule types that show no position field.
		/// </summary>
		private Point Defaultposition;

		/// <summary>
		/// Location for txtSucheNach just right of numPosition when both are shown. With the
		/// designer values this is 199 + 45 + 12 = 256 on the x axis, at the search box's own y.
		/// </summary>
		private Point PositionNebenZahlfeld;

		/// <summary>
		/// Static counter entries, matched by their Label. They are shared between instances and
		/// read by the static ErsatzwertAnwenden. AlleDatenImDatagridObenRichtig clears and refills
		/// the list on each call, so counters restart from their initial state.
		/// </summary>
		private static List<RuleEntry> Dateierweiterungen;

		private IContainer components;

		private GroupBox grpErsetzungsregeln;

		private GroupBox grpReihenfolge;

		private Button btnLoeschen;

		private Button btnNachOben;

		private Button btnNachUnten;

		private Button btnÖffnen;

		private GroupBox grpEinzelneRegeln;

		private Button btnRegelUebernehmen;

		private Button btnAnwenden;

		private Label lblBasispfad;

		private ComboBox cboRegelArt;

		private TextBox txtBasispfad;

		private CheckBox chkGrossKleinIgnorieren;

		private Label lblErsetzenDurch;

		private CheckBox chkNurDateiname;

		private Label lblHinweis;

		private NumericUpDown numPosition;

		private TextBox txtErsetzenDurch;

		private NumericUpDown numAnzahl;

		private TextBox txtSucheNach;

		private ListView lviewErsetzungsregeln;

		private ColumnHeader colTyp;

		private ColumnHeader colPosition;

		private ColumnHeader colAnzahl;

		private ColumnHeader colSuchText;

		private ColumnHeader colGrossKlein;

		private ColumnHeader colErsetzung;

		private ColumnHeader colNurDateiname;

		private ColumnHeader colBasispfad;

		private Button btnTesten;

		private Button btnAbbrechen;

		private Label lblRegelwerk;

		private PictureBox picLogo;

		/// <summary>
		/// The Tag of this button doubles as the unsaved-changes marker. Edits put a resource
		/// string into it, and loading or saving resets it to an empty string. FormClosing asks
		/// before closing only when the Tag equals resource string 13873.
		/// </summary>
		public Button btn_RegelnSpeichern;

		private Button btnAlleLoeschen;

		private ToolTip toolTip;

		private Button btnHilfe;

		/// <summary>
		/// Raised by OnXlsxChanged after a rule set has been written to a file.
		/// </summary>
		public event EventHandler XlsxChanged;

		/// <summary>
		/// Regeleditor. Constructor
		/// </summary>
		public frmKompErsetzMehrfachRegeleditor()
		{
			this.InitializeComponent();
			// A new editor starts with no unsaved changes.
			this.btn_RegelnSpeichern.Tag = "";
		}

		/// <summary>
		/// Regeleditor. Constructor
		/// </summary>
		/// <param name="lblRegelwerkHauptfenster">Label des Hauptfensters</param>
		/// <param name="_oApp">Inventor-Anwendung</param>
		public frmKompErsetzMehrfachRegeleditor(Label lblRegelwerkHauptfenster, Inventor.Application _oApp = null)
		{
			this.InitializeComponent();
			this.btn_RegelnSpeichern.Tag = "";
			this.lblRegelwerkHauptfenster = this.lblRegelwerk;
			// Without an application the field stays null, and the standard open dialog is used.
			if (_oApp != null)
			{
				this.m_inventorApplication = _oApp;
			}
		}

		/// <summary>
		/// Wird beim Starten des Fensters aufgerufen.
		/// </summary>
		/// <param name="sender">Das gestartete Fenster</param>
		/// <param name="e">Argumente</param>
		private void frmKompErsetzMehrfachRegeleditor_Load(object sender, EventArgs e)
		{
			// File.Exists is false for an empty or missing setting, so the list then starts empty.
			if (File.Exists(Settings.Default.ZuletztVerwendetesRegelwerk))
			{
				try
				{
					DataTable dtErsetzungsregeln = frmKompErsetzMehrfachRegeleditor.ErsetzungsregelnImportieren(Settings.Default.ZuletztVerwendetesRegelwerk);
					this.DatagridviewAktualisieren(dtErsetzungsregeln, this.lviewErsetzungsregeln);
					this.lblRegelwerk.Text = ResourceStrings.GetString(16251) + Settings.Default.ZuletztVerwendetesRegelwerk;
				}
				catch (Exception ex)
				{
					// An unreadable sheet only produces a message. The form still opens with an
					// empty list.
					MessageBoxEx.Show(ResourceStrings.GetString(16146) + ex.GetType().ToString() + ResourceStrings.GetString(16165) + ex.Message, ResourceStrings.GetString(16166));
				}
			}
			// Both positions are captured here, after InitializeComponent has laid out the
			// controls. cboRegelArt_SelectedIndexChanged moves txtSucheNach between them.
			this.Defaultposition = this.txtSucheNach.Location;
			this.PositionNebenZahlfeld = new Point(this.numPosition.Right + 12, this.txtSucheNach.Location.Y);
		}

		/// <summary>
		/// Passt die Eingabefelder an die gewählte Regelart an.
		/// </summary>
		/// <param name="sender">Auswahlfeld</param>
		/// <param name="e">Argumente</param>
		private void cboRegelArt_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Every branch sets which inputs are shown or enabled for one rule type, and the label
			// text of the replacement field. Each accepted type must match one of these branches:
			// any other item throws. Setting cboRegelArt.SelectedItem in the list's selection
			// handler also runs this method, before the row's values are copied in.
			string typ = (string)this.cboRegelArt.SelectedItem;
			// Text-based types show the search box at its default place, allow case-insensitive
			// matching and hide both number fields.
			if (typ == ResourceStrings.GetString(16082) || typ == ResourceStrings.GetString(16076) || typ == ResourceStrings.GetString(16120) || typ == ResourceStrings.GetString(16017))
			{
				this.txtSucheNach.Visible = true;
				this.txtSucheNach.Enabled = true;
				this.txtSucheNach.Location = this.Defaultposition;
				this.chkGrossKleinIgnorieren.Enabled = true;
				this.numPosition.Visible = false;
				this.numAnzahl.Visible = false;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14825);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(16012) || typ == ResourceStrings.GetString(16039))
			{
				this.txtSucheNach.Visible = false;
				this.txtSucheNach.Location = this.Defaultposition;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = false;
				this.numAnzahl.Visible = false;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14731);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(15964))
			{
				this.txtSucheNach.Visible = true;
				this.txtSucheNach.Enabled = true;
				this.txtSucheNach.Location = this.PositionNebenZahlfeld;
				this.chkGrossKleinIgnorieren.Enabled = true;
				this.numPosition.Visible = true;
				this.numAnzahl.Visible = false;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14825);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(15947))
			{
				this.txtSucheNach.Visible = false;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = true;
				this.numAnzahl.Visible = false;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14754);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(15981))
			{
				this.txtSucheNach.Visible = false;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = false;
				this.numAnzahl.Visible = true;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14679);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(15896))
			{
				this.txtSucheNach.Visible = false;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = false;
				this.numAnzahl.Visible = true;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14679);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(15926))
			{
				this.txtSucheNach.Visible = false;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = true;
				this.numAnzahl.Visible = true;
				this.lblErsetzenDurch.Text = ResourceStrings.GetString(14679);
				this.txtErsetzenDurch.Enabled = true;
				this.txtBasispfad.Enabled = true;
			}
			else if (typ == ResourceStrings.GetString(15919))
			{
				this.txtSucheNach.Enabled = false;
				this.txtSucheNach.Location = this.Defaultposition;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = false;
				this.numAnzahl.Visible = false;
				this.lblErsetzenDurch.Text = "";
				this.txtErsetzenDurch.Enabled = true;
				this.chkNurDateiname.Checked = true;
				this.txtBasispfad.Enabled = false;
			}
			else if (typ == ResourceStrings.GetString(14799))
			{
				this.txtSucheNach.Enabled = false;
				this.txtSucheNach.Location = this.Defaultposition;
				this.chkGrossKleinIgnorieren.Enabled = false;
				this.numPosition.Visible = false;
				this.numAnzahl.Visible = false;
				this.lblErsetzenDurch.Text = "";
				this.txtErsetzenDurch.Enabled = false;
				this.txtBasispfad.Enabled = false;
			}
			else
			{
				throw new Exception();
			}
		}

		/// <summary>
		/// Übernimmt die eingegebene Regel in die Liste.
		/// </summary>
		/// <param name="sender">Schaltfläche</param>
		/// <param name="e">Argumente</param>
		private void btnRegelUebernehmen_Click(object sender, EventArgs e)
		{
			// Nothing can be added or replaced until a rule type is chosen.
			if (this.cboRegelArt.SelectedItem == null)
			{
				return;
			}
			// For every type except the one named by 14663, an empty replacement needs
			// confirmation. No is the default button, and choosing it aborts without changing the
			// list.
			if (this.cboRegelArt.SelectedItem.ToString() != ResourceStrings.GetString(14663))
			{
				if (this.txtErsetzenDurch.Text.Length == 0 && MessageBoxEx.Show(this, ResourceStrings.GetString(14689), this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
			}
			// For this type, a replacement that starts with 14650 but does not end with 14625 only
			// shows a warning. The row is still added.
			if (this.cboRegelArt.SelectedItem.ToString() == ResourceStrings.GetString(14618))
			{
				if (this.txtErsetzenDurch.Text.StartsWith(ResourceStrings.GetString(14650)))
				{
					if (!this.txtErsetzenDurch.Text.EndsWith(ResourceStrings.GetString(14625)))
					{
						MessageBoxEx.Show(this, ResourceStrings.GetString(14627), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
					}
				}
			}
			// The row text is the type, followed by seven subitems in column order. Columns a type
			// does not use receive the placeholder string 15356.
			ListViewItem listViewItem = new ListViewItem();
			listViewItem.Text = (string)this.cboRegelArt.SelectedItem;
			string typ = listViewItem.Text;
			// Flags are stored as the text 15334 or 15355. The selection handler reads them back
			// by comparing with 15008, and AusAltMachNeu compares with 14308.
			string gross = this.chkGrossKleinIgnorieren.Checked ? ResourceStrings.GetString(15334) : ResourceStrings.GetString(15355);
			string nurDatei = this.chkNurDateiname.Checked ? ResourceStrings.GetString(15334) : ResourceStrings.GetString(15355);
			if (typ == ResourceStrings.GetString(14563) || typ == ResourceStrings.GetString(14493) || typ == ResourceStrings.GetString(14473) || typ == ResourceStrings.GetString(14502))
			{
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtSucheNach.Text);
				listViewItem.SubItems.Add(gross);
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				listViewItem.SubItems.Add(nurDatei);
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(14429) || typ == ResourceStrings.GetString(14452))
			{
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				listViewItem.SubItems.Add(nurDatei);
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(14445))
			{
				// The decimal value of the number field is stored as text, for example "3".
				// Reading it back uses Convert.ToDecimal.
				listViewItem.SubItems.Add(this.numPosition.Value.ToString());
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtSucheNach.Text);
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				listViewItem.SubItems.Add(nurDatei);
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(14360))
			{
				listViewItem.SubItems.Add(this.numPosition.Value.ToString());
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				listViewItem.SubItems.Add(nurDatei);
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(14386) || typ == ResourceStrings.GetString(14377))
			{
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.numAnzahl.Value.ToString());
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				listViewItem.SubItems.Add(nurDatei);
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(15303))
			{
				listViewItem.SubItems.Add(this.numPosition.Value.ToString());
				listViewItem.SubItems.Add(this.numAnzahl.Value.ToString());
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				listViewItem.SubItems.Add(nurDatei);
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(14618))
			{
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(ResourceStrings.GetString(15356));
				listViewItem.SubItems.Add(this.txtErsetzenDurch.Text);
				// For this type the only-file-name column is always 15334, whatever the checkbox
				// shows.
				listViewItem.SubItems.Add(ResourceStrings.GetString(15334));
				listViewItem.SubItems.Add(this.txtBasispfad.Text);
			}
			else if (typ == ResourceStrings.GetString(14663))
			{
				// This type empties and disables the list. The row built here has only its type
				// text and no subitems, and it is then stored like any other row.
				this.lviewErsetzungsregeln.Items.Clear();
				this.lviewErsetzungsregeln.Enabled = false;
			}
			else
			{
				// A type not handled above is reported, and nothing is stored.
				MessageBoxEx.Show(this, ResourceStrings.GetString(15331), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The button text acts as the mode switch, and
			// lviewErsetzungsregeln_SelectedIndexChanged changes it. The first text appends a row;
			// any other text replaces the selected row in place, so the rule order is kept.
			if (this.btnRegelUebernehmen.Text == ResourceStrings.GetString(15295))
			{
				this.lviewErsetzungsregeln.Items.Add(listViewItem);
			}
			else
			{
				// Edit mode needs a selected row; the new row takes its place.
				int index = this.lviewErsetzungsregeln.SelectedIndices[0];
				this.lviewErsetzungsregeln.Items.RemoveAt(index);
				this.lviewErsetzungsregeln.Items.Insert(index, listViewItem);
			}
			// Any accepted rule enables saving and marks the list as changed for FormClosing.
			this.btn_RegelnSpeichern.Enabled = true;
			this.btn_RegelnSpeichern.Tag = ResourceStrings.GetString(15273);
		}

		/// <summary>
		/// Überträgt die gewählte Regel in die Eingabefelder.
		/// </summary>
		/// <param name="sender">Regelliste</param>
		/// <param name="e">Argumente</param>
		private void lviewErsetzungsregeln_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With no row selected (or more than one), the button returns to its add-mode text and
			// the fields keep their current values.
			if (this.lviewErsetzungsregeln.SelectedIndices.Count != 1)
			{
				this.btnRegelUebernehmen.Text = ResourceStrings.GetString(14931);
				return;
			}
			ListViewItem listViewItem = this.lviewErsetzungsregeln.SelectedItems[0];
			// Selecting the type first lets cboRegelArt_SelectedIndexChanged set up the fields
			// before the values below are written into them.
			this.cboRegelArt.SelectedItem = listViewItem.Text;
			string typ = listViewItem.Text;
			if (typ != null)
			{
				// Subitem indices follow the column order: 1 position, 2 count, 3 search text, 4
				// ignore-case, 5 replacement, 6 only-file-name, 7 base path.
				if (typ == ResourceStrings.GetString(15191) || typ == ResourceStrings.GetString(15169) || typ == ResourceStrings.GetString(15229) || typ == ResourceStrings.GetString(15210))
				{
					this.txtSucheNach.Text = listViewItem.SubItems[3].Text;
					this.chkGrossKleinIgnorieren.Checked = listViewItem.SubItems[4].Text == ResourceStrings.GetString(15008);
					this.txtErsetzenDurch.Text = listViewItem.SubItems[5].Text;
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
				else if (typ == ResourceStrings.GetString(15105) || typ == ResourceStrings.GetString(15160))
				{
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
				else if (typ == ResourceStrings.GetString(15057))
				{
					// Convert.ToDecimal needs numeric text here. NumericUpDown throws for values
					// outside its range of 1 to 255.
					this.numPosition.Value = Convert.ToDecimal(listViewItem.SubItems[1].Text);
					this.txtSucheNach.Text = listViewItem.SubItems[3].Text;
					this.txtErsetzenDurch.Text = listViewItem.SubItems[5].Text;
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
				else if (typ == ResourceStrings.GetString(15052))
				{
					this.numPosition.Value = Convert.ToDecimal(listViewItem.SubItems[1].Text);
					this.txtErsetzenDurch.Text = listViewItem.SubItems[5].Text;
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
				else if (typ == ResourceStrings.GetString(15078))
				{
					this.numAnzahl.Value = Convert.ToDecimal(listViewItem.SubItems[2].Text);
					this.txtSucheNach.Text = listViewItem.SubItems[3].Text;
					this.chkGrossKleinIgnorieren.Checked = listViewItem.SubItems[4].Text == ResourceStrings.GetString(15008);
					this.txtErsetzenDurch.Text = listViewItem.SubItems[5].Text;
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
				else if (typ == ResourceStrings.GetString(15005))
				{
					this.numAnzahl.Value = Convert.ToDecimal(listViewItem.SubItems[2].Text);
					this.txtErsetzenDurch.Text = listViewItem.SubItems[5].Text;
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
				else if (typ == ResourceStrings.GetString(14987))
				{
					this.numPosition.Value = Convert.ToDecimal(listViewItem.SubItems[1].Text);
					this.numAnzahl.Value = Convert.ToDecimal(listViewItem.SubItems[2].Text);
					this.txtErsetzenDurch.Text = listViewItem.SubItems[5].Text;
					this.chkNurDateiname.Checked = listViewItem.SubItems[6].Text == ResourceStrings.GetString(15008);
					this.txtBasispfad.Text = listViewItem.SubItems[7].Text;
				}
			}
			// One row is now loaded into the fields, so the next accept replaces that row instead
			// of appending.
			this.btnRegelUebernehmen.Text = ResourceStrings.GetString(15021);
		}

		/// <summary>
		/// Entfernt die gewählte Regel aus der Liste.
		/// </summary>
		/// <param name="sender">Schaltfläche</param>
		/// <param name="e">Argumente</param>
		private void btnLoeschen_Click(object sender, EventArgs e)
		{
			// Requires exactly one selected row. The list allows no multi-selection, so this means
			// one row is selected.
			if (this.lviewErsetzungsregeln.SelectedItems.Count != 1)
			{
				return;
			}
			if (this.cboRegelArt.SelectedItem != null)
			{
				// While the combo box holds the type named by 14925, the whole list is emptied and
				// enabled again. Items.Count is then 0, so the single removal below is skipped.
				if (this.cboRegelArt.SelectedItem.ToString() == ResourceStrings.GetString(14925))
				{
					this.txtSucheNach.Enabled = true;
					this.lviewErsetzungsregeln.Enabled = true;
					this.lviewErsetzungsregeln.Items.Clear();
				}
			}
			// The selected row is removed and the list is marked as changed.
			if (this.lviewErsetzungsregeln.Items.Count != 0)
			{
				ListViewItem listViewItem = this.lviewErsetzungsregeln.SelectedItems[0];
				this.lviewErsetzungsregeln.Items.Remove(listViewItem);
				this.btn_RegelnSpeichern.Enabled = true;
				this.btn_RegelnSpeichern.Tag = ResourceStrings.GetString(14959);
			}
		}

		/// <summary>
		/// Verschiebt die gewählten Regeln nach oben.
		/// </summary>
		private void btnNachOben_Click(object sender, EventArgs e)
		{
			// MultiSelect is off, so at most one row moves per click.
			frmKompErsetzMehrfachRegeleditor.MoveListViewItems(this.lviewErsetzungsregeln, Direction.Up);
			this.btn_RegelnSpeichern.Enabled = true;
			this.btn_RegelnSpeichern.Tag = ResourceStrings.GetString(14869);
		}

		/// <summary>
		/// Verschiebt die gewählten Regeln nach unten.
		/// </summary>
		private void btnNachUnten_Click(object sender, EventArgs e)
		{
			frmKompErsetzMehrfachRegeleditor.MoveListViewItems(this.lviewErsetzungsregeln, Direction.Down);
			this.btn_RegelnSpeichern.Enabled = true;
			this.btn_RegelnSpeichern.Tag = ResourceStrings.GetString(14867);
		}

		/// <summary>
		/// Verschiebt die markierten Einträge einer ListView.
		/// </summary>
		public static void MoveListViewItems(ListView listView, Direction direction)
		{
			// The selection is copied to a list first, because the overload below removes and
			// reinserts items, and that changes SelectedItems while it would be iterated.
			List<ListViewItem> list = new List<ListViewItem>();
			foreach (ListViewItem listViewItem in listView.SelectedItems)
			{
				list.Add(listViewItem);
			}
			frmKompErsetzMehrfachRegeleditor.MoveListViewItems(listView, list, direction);
		}

		/// <summary>
		/// Verschiebt die angegebenen Einträge einer ListView um eine Position; am Rand wird umgebrochen.
		/// </summary>
		public static void MoveListViewItems(ListView listView, IEnumerable<ListViewItem> listViewItems, Direction direction)
		{
			// Each item is removed and reinserted one place further. An item at an edge wraps
			// around to the other end.
			List<ListViewItem> list = new List<ListViewItem>(listViewItems);
			if (direction == Direction.Down)
			{
				// Moving down goes from the last given item to the first, so that a lower item has
				// moved before the one above it. After the removal, Count is one smaller. With
				// four items, the item at index 3 leaves a Count of 3, which equals its old index,
				// so it is inserted at 0.
				for (int i = list.Count - 1; i >= 0; i--)
				{
					ListViewItem listViewItem = list[i];
					int index = listViewItem.Index;
					listView.Items.Remove(listViewItem);
					int neuerIndex;
					if (index == listView.Items.Count)
					{
						neuerIndex = 0;
					}
					else
					{
						neuerIndex = index + 1;
					}
					listView.Items.Insert(neuerIndex, listViewItem);
				}
				return;
			}
			// Moving up goes in the given order. With four items, the item at index 0 is removed,
			// Count becomes 3, and it is inserted at 3, the end of the list.
			foreach (ListViewItem listViewItem in list)
			{
				int index = listViewItem.Index;
				listView.Items.Remove(listViewItem);
				int neuerIndex;
				if (index == 0)
				{
					neuerIndex = listView.Items.Count;
				}
				else
				{
					neuerIndex = index - 1;
				}
				listView.Items.Insert(neuerIndex, listViewItem);
			}
		}

		/// <summary>
		/// Entfernt alle Regeln aus der Liste.
		/// </summary>
		private void btnAlleLoeschen_Click(object sender, EventArgs e)
		{
			// Besides clearing, this re-enables the list after a type that disabled it, and marks
			// the empty list as a change to save.
			this.lblRegelwerk.Text = ResourceStrings.GetString(14873);
			this.lviewErsetzungsregeln.Enabled = true;
			this.lviewErsetzungsregeln.Items.Clear();
			this.btn_RegelnSpeichern.Enabled = true;
			this.btn_RegelnSpeichern.Tag = ResourceStrings.GetString(14910);
		}

		/// <summary>
		/// Prüft die Regeln und öffnet das Testfenster.
		/// </summary>
		private void btnTesten_Click(object sender, EventArgs e)
		{
			// Checks the counter specifications and, as a side effect, rebuilds the static counter
			// list before the test window opens.
			if (!this.AlleDatenImDatagridObenRichtig())
			{
				return;
			}
			if (this.lviewErsetzungsregeln.Items.Count > 0)
			{
				// The test window only opens when the list gives at least one row. An empty list
				// shows nothing, because it never reaches this check.
				DataTable dataTable = this.GridviewDatenInDatatableKopieren(this.lviewErsetzungsregeln);
				if (dataTable.Rows.Count > 0)
				{
					new frmRegelnTesten(dataTable).ShowDialog();
				}
				else
				{
					MessageBoxEx.Show(ResourceStrings.GetString(14884), ResourceStrings.GetString(13760));
				}
			}
		}

		/// <summary>
		/// Speichert die Regeln als *.xlsx-Datei.
		/// </summary>
		private void btn_RegelnSpeichern_Click(object sender, EventArgs e)
		{
			try
			{
				// The table is built from the list. An empty list produces a message instead of a
				// save dialog.
				DataTable dataTable = this.GridviewDatenInDatatableKopieren(this.lviewErsetzungsregeln);
				if (dataTable.Rows.Count > 0)
				{
					SaveFileDialog saveFileDialog = new SaveFileDialog();
					saveFileDialog.Filter = ResourceStrings.GetString(13719);
					saveFileDialog.FileName = "";
					saveFileDialog.Title = ResourceStrings.GetString(13812);
					// The dialog starts in the folder and file of the last rule set, when one is
					// known.
					if (!string.IsNullOrEmpty(Settings.Default.ZuletztVerwendetesRegelwerk))
					{
						saveFileDialog.InitialDirectory = Path.GetDirectoryName(Settings.Default.ZuletztVerwendetesRegelwerk);
						saveFileDialog.FileName = Path.GetFileName(Settings.Default.ZuletztVerwendetesRegelwerk);
					}
					if (saveFileDialog.ShowDialog() != DialogResult.OK)
					{
						// On cancel the list keeps its unsaved-changes marker.
						return;
					}
					string dateiname = saveFileDialog.FileName;
					if (dateiname.Length > 0)
					{
						// The settings, label and event are updated only after the export returns.
						// An export error skips them and goes to the message below.
						OpenXmlExportHelper.ExportTable(dataTable, dateiname, null, null);
						Settings.Default.ZuletztVerwendetesRegelwerk = dateiname;
						Settings.Default.Save();
						// Unlike Load and btnÖffnen, the label here shows the plain path with no
						// prefix text.
						this.lblRegelwerk.Text = dateiname;
						this.OnXlsxChanged(EventArgs.Empty);
						frmKompErsetzMehrfachRegeleditor.ÄnderungErfolgt = true;
						// The list now matches the file, so closing no longer asks.
						this.btn_RegelnSpeichern.Tag = "";
					}
				}
				else
				{
					MessageBoxEx.Show(ResourceStrings.GetString(13752), ResourceStrings.GetString(13636));
				}
			}
			catch (Exception ex)
			{
				MessageBoxEx.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		protected virtual void OnXlsxChanged(EventArgs e)
		{
			// The handler is copied to a local first. Then a subscriber that unsubscribes between
			// the null check and the call cannot cause a null invocation.
			EventHandler handler = this.XlsxChanged;
			if (handler == null)
			{
				return;
			}
			handler(this, e);
		}

		/// <summary>
		/// Gibt die Liste in Form einer Datatable zurück.
		/// </summary>
		/// <returns>Tabelle</returns>
		private DataTable GridviewDatenInDatatableKopieren(ListView grid)
		{
			// Every column is a string column named after the ListView header text, and
			// AusAltMachNeu looks columns up by name. Subitem k goes to column k. A row with fewer
			// subitems leaves its remaining cells as DBNull.
			DataTable dataTable = new DataTable(ResourceStrings.GetString(13640));
			int spalten = grid.Columns.Count;
			int zeilen = grid.Items.Count;
			for (int i = 0; i < spalten; i++)
			{
				dataTable.Columns.Add(grid.Columns[i].Text, typeof(string));
			}
			for (int j = 0; j < zeilen; j++)
			{
				ListViewItem listViewItem = grid.Items[j];
				DataRow dataRow = dataTable.NewRow();
				for (int k = 0; k < listViewItem.SubItems.Count; k++)
				{
					dataRow[k] = listViewItem.SubItems[k].Text;
				}
				dataTable.Rows.Add(dataRow);
			}
			return dataTable;
		}

		/// <summary>
		/// Öffnet ein bestehendes Regelwerk (*.xlsx).
		/// </summary>
		/// <param name="e">Argumente</param>
		/// <param name="sender">Schaltfläche</param>
		private void btnÖffnen_Click(object sender, EventArgs e)
		{
			try
			{
				string text = "";
				// With an Inventor application, its own dialog is used. CancelError false means
				// cancelling raises no error, and an empty FileName then skips loading.
				if (this.m_inventorApplication != null)
				{
					Inventor.FileDialog fileDialog;
					this.m_inventorApplication.CreateFileDialog(out fileDialog);
					fileDialog.Filter = ResourceStrings.GetString(13691);
					fileDialog.DialogTitle = ResourceStrings.GetString(13594);
					fileDialog.CancelError = false;
					fileDialog.ShowOpen();
					text = fileDialog.FileName;
				}
				else
				{
					OpenFileDialog openFileDialog = new OpenFileDialog();
					openFileDialog.Filter = ResourceStrings.GetString(13615);
					openFileDialog.FileName = "";
					openFileDialog.Title = ResourceStrings.GetString(13509);
					openFileDialog.AutoUpgradeEnabled = false;
					if (openFileDialog.ShowDialog() == DialogResult.OK)
					{
						text = openFileDialog.FileName;
					}
				}
				// Only a chosen file replaces the list. Afterwards saving is disabled and the
				// marker is cleared, because the list equals the file.
				if (text.Length > 0)
				{
					DataTable dtErsetzungsregeln = frmKompErsetzMehrfachRegeleditor.ErsetzungsregelnImportieren(text);
					this.DatagridviewAktualisieren(dtErsetzungsregeln, this.lviewErsetzungsregeln);
					Settings.Default.ZuletztVerwendetesRegelwerk = text;
					Settings.Default.Save();
					this.lblRegelwerk.Text = ResourceStrings.GetString(13551) + Settings.Default.ZuletztVerwendetesRegelwerk;
					this.btn_RegelnSpeichern.Enabled = false;
					this.btn_RegelnSpeichern.Tag = "";
				}
			}
			catch (Exception ex)
			{
				// Errors from the dialog or the import are shown, and the list and settings stay
				// as they were whenever the import fails.
				MessageBoxEx.Show(ResourceStrings.GetString(13446) + ex.GetType().ToString() + ResourceStrings.GetString(13481) + ex.Message, ResourceStrings.GetString(13482));
			}
		}

		/// <summary>
		/// Liest die Ersetzungsregeln aus einer *.xlsx-Datei.
		/// </summary>
		/// <param name="file">Datei mit Pfad.</param>
		/// <returns>Tabelle mit den Ersetzungsregeln.</returns>
		public static DataTable ErsetzungsregelnImportieren(string file)
		{
			// The table and the sheet read from the file both use the name 14382. Because the
			// method is static, other code can load a rule set without opening the form.
			DataTable dataTable = new DataTable(ResourceStrings.GetString(13382));
			OpenXmlImportHelper.TabellenblattEinlesen(file, ResourceStrings.GetString(13382), dataTable, true);
			// Empty cells arrive as DBNull. They are turned into empty strings, so that the string
			// casts in DatagridviewAktualisieren and AusAltMachNeu succeed.
			foreach (DataRow dataRow in dataTable.Rows)
			{
				foreach (DataColumn dataColumn in dataTable.Columns)
				{
					if (dataRow[dataColumn] is DBNull)
					{
						dataRow[dataColumn] = "";
					}
				}
			}
			return dataTable;
		}

		/// <summary>
		/// Aktualisiert die Liste mit den Regeln.
		/// </summary>
		/// <param name="dtErsetzungsregeln">Tabelle mit den einzulesenden Regeln.</param>
		/// <param name="listView">Zu füllende Liste.</param>
		private void DatagridviewAktualisieren(DataTable dtErsetzungsregeln, ListView listView)
		{
			// The list is replaced, not merged. Columns are read by index 0 to 7, so the sheet
			// needs at least eight columns in the ListView's order, all of them text.
			listView.Items.Clear();
			foreach (DataRow dataRow in dtErsetzungsregeln.Rows)
			{
				ListViewItem listViewItem = new ListViewItem();
				listViewItem.Text = (string)dataRow[0];
				listViewItem.SubItems.Add((string)dataRow[1]);
				listViewItem.SubItems.Add((string)dataRow[2]);
				listViewItem.SubItems.Add((string)dataRow[3]);
				listViewItem.SubItems.Add((string)dataRow[4]);
				listViewItem.SubItems.Add((string)dataRow[5]);
				listViewItem.SubItems.Add((string)dataRow[6]);
				listViewItem.SubItems.Add((string)dataRow[7]);
				listView.Items.Add(listViewItem);
			}
		}

		/// <summary>
		/// Prüft die Zähler-Angaben in den Regeln und sammelt sie.
		/// </summary>
		/// <returns>True, wenn die Daten in Ordnung sind. False, wenn sie es nicht sind.</returns>
		private bool AlleDatenImDatagridObenRichtig()
		{
			// The list is emptied first, so each check starts every counter fresh and drops labels
			// that no row uses anymore.
			if (frmKompErsetzMehrfachRegeleditor.Dateierweiterungen != null)
			{
				frmKompErsetzMehrfachRegeleditor.Dateierweiterungen.Clear();
			}
			foreach (ListViewItem listViewItem in this.lviewErsetzungsregeln.Items)
			{
				// Rows with fewer than six subitems have no replacement column. This applies, for
				// example, to the row of the type that clears the list.
				if (listViewItem.SubItems.Count < 6)
				{
					continue;
				}
				string text = listViewItem.SubItems[5].Text;
				// Only replacements that start with 13425 are counter specifications. Every other
				// row is skipped.
				if (!text.StartsWith(ResourceStrings.GetString(13425)))
				{
					continue;
				}
				char[] separator = new char[]
				{
					';'
				};
				// A counter specification must split into exactly four parts at ';', which means
				// exactly three semicolons. Any other count shows an error and fails the whole
				// check.
				if (text.Split(separator).Length != 4)
				{
					MessageBoxEx.Show(ResourceStrings.GetString(13426) + text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
					return false;
				}
				if (frmKompErsetzMehrfachRegeleditor.Dateierweiterungen == null)
				{
					frmKompErsetzMehrfachRegeleditor.Dateierweiterungen = new List<RuleEntry>();
				}
				int num = text.IndexOf(';');
				// The label is the text from index 2 up to the first ';'. If that ';' is at index
				// 5, the label is characters 2 to 4.
				string text2 = text.Substring(2, num - 2);
				RuleEntry vorhanden = null;
				foreach (RuleEntry eintrag in frmKompErsetzMehrfachRegeleditor.Dateierweiterungen)
				{
					if (eintrag.Label == text2)
					{
						vorhanden = eintrag;
					}
				}
				// The first row with a label creates its RuleEntry from the full specification. A
				// later row with the same label only gets an information message and keeps using
				// the first entry; the check still succeeds.
				if (vorhanden == null)
				{
					frmKompErsetzMehrfachRegeleditor.Dateierweiterungen.Add(new RuleEntry(text));
				}
				else
				{
					MessageBoxEx.Show(ResourceStrings.GetString(13420), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
				}
			}
			return true;
		}

		/// <summary>
		/// Wendet alle Regeln nacheinander auf einen Namen an.
		/// Reihenfolge muss beibehalten werden!
		/// </summary>
		/// <param name="dtErsetzungsregeln">Tabelle mit den Regeln.</param>
		/// <param name="_alter_name">alter Dateiname</param>
		/// <returns>Neuer Dateiname</returns>
		public static string AusAltMachNeu(DataTable dtErsetzungsregeln, string _alter_name)
		{
			// Each row works on the result of the previous one, so the row order of the table
			// decides the outcome.
			string text = _alter_name;
			foreach (DataRow dataRow in dtErsetzungsregeln.Rows)
			{
				try
				{
					string typ = (string)dataRow[ResourceStrings.GetString(14272)];
					int position = 0;
					// Non-numeric text such as the placeholder leaves position or count at 0. A
					// stored "3" gives 3.
					int.TryParse((string)dataRow[ResourceStrings.GetString(14314)], out position);
					int anzahl = 0;
					int.TryParse((string)dataRow[ResourceStrings.GetString(14326)], out anzahl);
					string suchText = (string)dataRow[ResourceStrings.GetString(14305)];
					bool grossKleinIgnorieren = (string)dataRow[ResourceStrings.GetString(14328)] == ResourceStrings.GetString(14308);
					string ersetzungs_string = (string)dataRow[ResourceStrings.GetString(14225)];
					bool nurDateiname = (string)dataRow[ResourceStrings.GetString(14234)] == ResourceStrings.GetString(14308);
					string basisPfad = (string)dataRow[ResourceStrings.GetString(14222)];
					text = frmKompErsetzMehrfachRegeleditor.ErsatzwertAnwenden(text, typ, position, anzahl, suchText, grossKleinIgnorieren, ersetzungs_string, nurDateiname, basisPfad);
					// An empty result ends the chain. ErsatzwertAnwenden returns empty text after
					// any error it has already reported.
					if (text.Length == 0)
					{
						break;
					}
				}
				catch (Exception ex)
				{
					// A failing row, for example a missing column or a DBNull cell, stops all
					// further rules and makes the whole result empty.
					MessageBoxEx.Show(ex.Message, ResourceStrings.GetString(14258), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					text = "";
					break;
				}
			}
			return text;
		}

		/// <summary>
		/// Wendet eine einzelne Regel auf einen Namen an.
		/// </summary>
		/// <param name="_alter_name">Name, um den es geht.</param>
		/// <param name="aktion_Typ">Typ der Regel.</param>
		/// <param name="position">Position (ab 1).</param>
		/// <param name="anzahl">Anzahl der Zeichen.</param>
		/// <param name="suchText">Gesuchter Text.</param>
		/// <param name="grossKleinIgnorieren">Groß-/Kleinschreibung ignorieren.</param>
		/// <param name="ersetzungs_string">Ersetzungs-String oder Zähler-Angabe.</param>
		/// <param name="nurDateiname">Nur den Dateinamen, nicht die Ordner bearbeiten.</param>
		/// <param name="basisPfad">Regulärer Ausdruck, auf den der Name passen muss.</param>
		/// <returns>Ersetzter Name.</returns>
		private static string ErsatzwertAnwenden(string _alter_name, string aktion_Typ, int position, int anzahl, string suchText, bool grossKleinIgnorieren, string ersetzungs_string, bool nurDateiname, string basisPfad)
		{
			string ergebnis = "";
			try
			{
				// When the replacement starts with 14253, its label (from index 2 to the first
				// ';') is looked up in Dateierweiterungen. If several entries match, the last one
				// wins.
				RuleEntry zaehler = null;
				if (ersetzungs_string.StartsWith(ResourceStrings.GetString(14253)))
				{
					int trennPos = ersetzungs_string.IndexOf(';');
					string kennung = ersetzungs_string.Substring(2, trennPos - 2);
					foreach (RuleEntry eintrag in frmKompErsetzMehrfachRegeleditor.Dateierweiterungen)
					{
						if (eintrag.Label == kennung)
						{
							zaehler = eintrag;
						}
					}
				}
				string suche = suchText;
				string sucheVergleich = suche;
				string ersetzung;
				// With a matching counter, its FormattedPosition becomes the replacement.
				// Otherwise the replacement text is used literally, even if it is a counter
				// specification.
				if (zaehler != null && ersetzungs_string.StartsWith(ResourceStrings.GetString(14253)))
				{
					ersetzung = zaehler.FormattedPosition;
				}
				else
				{
					ersetzung = ersetzungs_string;
				}
				bool zaehlerVerwendet = false;
				// For case-insensitive rules both sides are compared in lower case, using ToLower
				// with the current culture.
				if (grossKleinIgnorieren)
				{
					sucheVergleich = sucheVergleich.ToLower();
				}
				string originalName = _alter_name;
				// The extension is taken off before the path is split, so rules work on names
				// without it. It is appended again at the end.
				string erweiterung = Path.GetExtension(_alter_name);
				if (erweiterung.Length > 0)
				{
					_alter_name = _alter_name.Replace(erweiterung, "");
				}
				// The path is split at backslashes: "C:\A\b" gives "C:", "A" and "b". Empty parts
				// from doubled or leading backslashes are skipped, and no separator is added for
				// them.
				string[] teile = _alter_name.Split(new char[]
				{
					'\\'
				});
				for (int j = 0; j < teile.Length; j++)
				{
					if (teile[j].Length == 0)
					{
						continue;
					}
					// With only-file-name set, a drive part such as "C:" is copied as it is. Each
					// further folder is appended after a separator, and the rule below only runs
					// on the last part, after its separator has been added.
					if (nurDateiname)
					{
						if (j == 0 && teile[0].Length == 2)
						{
							if (char.IsLetter(teile[0][0]) && teile[0][1] == ':')
							{
								ergebnis = teile[0];
								continue;
							}
						}
						if (j < teile.Length - 1)
						{
							ergebnis = ergebnis + ResourceStrings.GetString(14254) + teile[j];
							continue;
						}
						ergebnis = ergebnis + ResourceStrings.GetString(14254);
					}
					Regex basisRegex;
					try
					{
						// The base path is a case-insensitive regular expression and is compiled
						// again for every part. An invalid pattern is reported and returns empty
						// text, which also stops AusAltMachNeu.
						basisRegex = new Regex(basisPfad, RegexOptions.IgnoreCase);
					}
					catch (Exception ex)
					{
						MessageBoxEx.Show(ResourceStrings.GetString(14248) + ex.Message, ResourceStrings.GetString(14147), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
						return "";
					}
					// The pattern is tested against the full original name, extension included.
					// When it does not match, the part is copied unchanged, so the base path acts
					// as a filter on whole paths.
					if (!basisRegex.IsMatch(originalName))
					{
						ergebnis += teile[j];
						if (j < teile.Length - 1)
						{
							ergebnis += ResourceStrings.GetString(14254);
						}
						continue;
					}
					// The counter is only marked as used here. It advances once after the loop,
					// however many parts used it.
					if (zaehler != null && ersetzungs_string.StartsWith(ResourceStrings.GetString(14253)))
					{
						zaehlerVerwendet = true;
					}
					string teilVergleich = teile[j];
					if (grossKleinIgnorieren)
					{
						teilVergleich = teilVergleich.ToLower();
					}
					// The part is replaced only when it equals the search text as a whole.
					if (aktion_Typ == ResourceStrings.GetString(14199))
					{
						if (teilVergleich == sucheVergleich)
						{
							ergebnis += ersetzung;
						}
						else
						{
							ergebnis += teile[j];
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14177))
					{
						// Every occurrence inside the part is replaced. After a hit, k jumps past
						// the inserted text. With "abab", search "ab" and replacement "X", the
						// first hit gives "Xab" and k=1, and the second gives "XX" and k=2, which
						// ends the loop.
						if (teilVergleich.Contains(sucheVergleich))
						{
							string teil = teile[j];
							int k = 0;
							do
							{
								string vergleich = teil.Substring(k, sucheVergleich.Length);
								if (grossKleinIgnorieren)
								{
									vergleich = vergleich.ToLower();
								}
								if (vergleich == sucheVergleich)
								{
									string vorne = teil.Substring(0, k);
									string hinten = teil.Substring(k + sucheVergleich.Length);
									teil = vorne + ersetzung + hinten;
									k += ersetzung.Length - 1;
								}
								k++;
							}
							while (k <= teil.Length - sucheVergleich.Length);
							ergebnis += teil;
						}
						else
						{
							ergebnis += teile[j];
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14109))
					{
						// Position is 1-based. Position 3, search "ab" and part "xxabyy" give
						// start 2, and "ab" there becomes "xx" + replacement + "yy". If the text
						// at that place differs, or lies past the end, the part stays unchanged.
						int start = position - 1;
						string teil = teile[j];
						if (start + sucheVergleich.Length <= teil.Length)
						{
							string vergleich = teil.Substring(start, sucheVergleich.Length);
							if (grossKleinIgnorieren)
							{
								vergleich = vergleich.ToLower();
							}
							if (vergleich == sucheVergleich)
							{
								string vorne = teil.Substring(0, start);
								string hinten = teil.Substring(start + sucheVergleich.Length);
								teil = vorne + ersetzung + hinten;
								ergebnis += teil;
							}
							else
							{
								ergebnis += teile[j];
							}
						}
						else
						{
							ergebnis += teile[j];
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14088))
					{
						// Replaces the first anzahl characters. For "abcd" with anzahl 2 the
						// result is the replacement + "cd". A count longer than the part leaves it
						// unchanged, and a count equal to its length replaces all of it.
						if (anzahl > teile[j].Length)
						{
							ergebnis += teile[j];
						}
						else
						{
							string rest = teile[j].Substring(anzahl);
							ergebnis = ergebnis + ersetzung + rest;
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14119))
					{
						// Replaces the last anzahl characters. For "abcd" with anzahl 2 the result
						// is "ab" + replacement.
						if (anzahl > teile[j].Length)
						{
							ergebnis += teile[j];
						}
						else
						{
							string rest = teile[j].Substring(0, teile[j].Length - anzahl);
							ergebnis = ergebnis + rest + ersetzung;
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14045))
					{
						// Replaces anzahl characters from the 1-based position. Position 2 and
						// anzahl 2 on "abcde" give "a" + replacement + "de". A range that runs
						// past the end replaces the rest, and a start past the end leaves the part
						// unchanged.
						int start = position - 1;
						if (start > teile[j].Length)
						{
							ergebnis += teile[j];
						}
						else if (start + anzahl > teile[j].Length)
						{
							ergebnis = ergebnis + teile[j].Substring(0, start) + ersetzung;
						}
						else
						{
							ergebnis = ergebnis + teile[j].Substring(0, start) + ersetzung + teile[j].Substring(start + anzahl);
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14026))
					{
						// The leading match is cut by length and the replacement is put in
						// front, whether case is ignored or not. Only the leading occurrence is
						// replaced.
						if (teilVergleich.StartsWith(sucheVergleich))
						{
							if (grossKleinIgnorieren)
							{
								// The length check keeps Substring in range. If it fails, this
								// part adds nothing to the result.
								if (teile[j].Length >= suche.Length)
								{
									string rest = teile[j].Substring(suche.Length);
									ergebnis = ergebnis + ersetzung + rest;
								}
							}
							else
							{
								ergebnis = ergebnis + ersetzung + teile[j].Substring(suche.Length);
							}
						}
						else
						{
							ergebnis += teile[j];
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(14051))
					{
						// This is the suffix counterpart of the block above: the trailing match is
						// cut by length.
						if (teilVergleich.EndsWith(sucheVergleich))
						{
							if (grossKleinIgnorieren)
							{
								// As in the prefix case, a part shorter than the search text adds
								// nothing here.
								if (teile[j].Length >= suche.Length)
								{
									int laenge = teile[j].Length - suche.Length;
									string rest = teile[j].Substring(0, laenge);
									ergebnis = ergebnis + rest + ersetzung;
								}
							}
							else
							{
								ergebnis = ergebnis + teile[j].Substring(0, teile[j].Length - suche.Length) + ersetzung;
							}
						}
						else
						{
							ergebnis += teile[j];
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(13982))
					{
						// Puts the replacement in front of every part the filter lets through.
						ergebnis = ergebnis + ersetzung + teile[j];
					}
					else if (aktion_Typ == ResourceStrings.GetString(14001))
					{
						// Appends the replacement after every part the filter lets through.
						ergebnis = ergebnis + teile[j] + ersetzung;
					}
					else if (aktion_Typ == ResourceStrings.GetString(13998))
					{
						// Inserts after the first position characters, with no subtraction of 1:
						// position 2 on "abcd" gives "ab" + replacement + "cd".
						if (position > teile[j].Length)
						{
							ergebnis += teile[j];
						}
						else
						{
							ergebnis = ergebnis + teile[j].Substring(0, position) + ersetzung + teile[j].Substring(position);
						}
					}
					else if (aktion_Typ == ResourceStrings.GetString(13888))
					{
						// These two types keep the part as it is.
						ergebnis += teile[j];
					}
					else if (aktion_Typ == ResourceStrings.GetString(13922))
					{
						ergebnis += teile[j];
					}
					else
					{
						// An unknown type throws. The outer catch reports it and returns empty
						// text.
						throw new Exception();
					}
					// A separator goes between parts but not after the last one.
					if (j < teile.Length - 1)
					{
						ergebnis += ResourceStrings.GetString(14254);
					}
				}
				if (zaehlerVerwendet)
				{
					zaehler.Advance();
				}
				ergebnis += erweiterung;
				// When the second character of the result differs from 13826, a leading separator
				// is added unless the result already starts with one.
				if (ergebnis.Substring(1, 1) != ResourceStrings.GetString(13826))
				{
					if (!ergebnis.StartsWith(ResourceStrings.GetString(14254)))
					{
						ergebnis = ResourceStrings.GetString(14254) + ergebnis;
					}
				}
			}
			catch (Exception ex2)
			{
				// Any failure in a rule is shown together with the name it was applied to, and the
				// empty result stops AusAltMachNeu.
				MessageBoxEx.Show(ex2.Message + ResourceStrings.GetString(13836) + _alter_name, ResourceStrings.GetString(14147), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				ergebnis = "";
			}
			return ergebnis;
		}

		/// <summary>
		/// Schließt das Fenster.
		/// </summary>
		private void btnAbbrechen_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Fragt bei ungespeicherten Änderungen vor dem Schließen nach.
		/// </summary>
		private void frmKompErsetzMehrfachRegeleditor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The close is only cancelled when the marker is set and the user chooses Cancel.
			if ((string)this.btn_RegelnSpeichern.Tag == ResourceStrings.GetString(13873))
			{
				if (MessageBoxEx.Show(this, ResourceStrings.GetString(13887), this.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
				{
					e.Cancel = true;
				}
			}
		}

		private void txtSucheNach_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void txtSucheNach_KeyDown(object sender, KeyEventArgs e)
		{
		}

		/// <summary>
		/// Zeigt die Hilfe an.
		/// </summary>
		/// <param name="sender">
		/// Das gestartete Control.
		/// </param>
		/// <param name="e">
		/// Argumente.
		/// </param>
		private void frmKompErsetzMehrfachRegeleditor_HelpRequested(object sender, HelpEventArgs e)
		{
			// The form's Name is passed as the help key. The same call serves F1, the title-bar
			// help button and the help button.
			ITHilfe.Anzeigen(this.Name);
		}

		/// <summary>
		/// Zeigt die Hilfe an.
		/// </summary>
		/// <param name="sender">Any</param>
		/// <param name="e">Any</param>
		private void frmKompErsetzMehrfachRegeleditor_HelpRequested1(object sender, CancelEventArgs e)
		{
			ITHilfe.Anzeigen(this.Name);
			// Setting Cancel stops Windows Forms from entering its context-help mode after the
			// help has been shown.
			e.Cancel = true;
		}

		/// <summary>
		/// Zeigt die Hilfe an.
		/// </summary>
		/// <param name="sender">Any</param>
		/// <param name="e">Any</param>
		private void lblTitle_MouseHover(object sender, EventArgs e)
		{
			// Also used as the Click handler of btnHilfe.
			ITHilfe.Anzeigen(this.Name);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The order of the columns added to the ListView defines the subitem
		/// indices used throughout, and both number fields accept values from 1 to 255, starting at
		/// 1 and 2.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmKompErsetzMehrfachRegeleditor));
			this.grpErsetzungsregeln = new GroupBox();
			this.btnAlleLoeschen = new Button();
			this.picLogo = new PictureBox();
			this.lblRegelwerk = new Label();
			this.grpReihenfolge = new GroupBox();
			this.btnLoeschen = new Button();
			this.btnNachOben = new Button();
			this.btnNachUnten = new Button();
			this.grpEinzelneRegeln = new GroupBox();
			this.btnRegelUebernehmen = new Button();
			this.lblBasispfad = new Label();
			this.cboRegelArt = new ComboBox();
			this.txtBasispfad = new TextBox();
			this.chkGrossKleinIgnorieren = new CheckBox();
			this.lblErsetzenDurch = new Label();
			this.chkNurDateiname = new CheckBox();
			this.numPosition = new NumericUpDown();
			this.txtErsetzenDurch = new TextBox();
			this.numAnzahl = new NumericUpDown();
			this.txtSucheNach = new TextBox();
			this.lviewErsetzungsregeln = new ListView();
			this.colTyp = new ColumnHeader();
			this.colPosition = new ColumnHeader();
			this.colAnzahl = new ColumnHeader();
			this.colSuchText = new ColumnHeader();
			this.colGrossKlein = new ColumnHeader();
			this.colErsetzung = new ColumnHeader();
			this.colNurDateiname = new ColumnHeader();
			this.colBasispfad = new ColumnHeader();
			this.btnTesten = new Button();
			this.btnAnwenden = new Button();
			this.lblHinweis = new Label();
			this.btn_RegelnSpeichern = new Button();
			this.btnÖffnen = new Button();
			this.btnAbbrechen = new Button();
			this.toolTip = new ToolTip(this.components);
			this.btnHilfe = new Button();
			this.grpErsetzungsregeln.SuspendLayout();
			((ISupportInitialize)this.picLogo).BeginInit();
			this.grpReihenfolge.SuspendLayout();
			this.grpEinzelneRegeln.SuspendLayout();
			((ISupportInitialize)this.numPosition).BeginInit();
			((ISupportInitialize)this.numAnzahl).BeginInit();
			this.SuspendLayout();
			// 
			// grpErsetzungsregeln
			// 
			this.grpErsetzungsregeln.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grpErsetzungsregeln.Controls.Add(this.btnAlleLoeschen);
			this.grpErsetzungsregeln.Controls.Add(this.picLogo);
			this.grpErsetzungsregeln.Controls.Add(this.lblRegelwerk);
			this.grpErsetzungsregeln.Controls.Add(this.grpReihenfolge);
			this.grpErsetzungsregeln.Controls.Add(this.grpEinzelneRegeln);
			this.grpErsetzungsregeln.Controls.Add(this.lviewErsetzungsregeln);
			this.grpErsetzungsregeln.Location = new Point(14, 12);
			this.grpErsetzungsregeln.Name = ResourceStrings.GetString(12752);
			this.grpErsetzungsregeln.Size = new Size(708, 408);
			this.grpErsetzungsregeln.TabIndex = 64;
			this.grpErsetzungsregeln.TabStop = false;
			this.grpErsetzungsregeln.Text = ResourceStrings.GetString(12749);
			// 
			// btnAlleLoeschen
			// 
			this.btnAlleLoeschen.Location = new Point(493, 349);
			this.btnAlleLoeschen.Name = ResourceStrings.GetString(12796);
			this.btnAlleLoeschen.Size = new Size(94, 23);
			this.btnAlleLoeschen.TabIndex = 77;
			this.btnAlleLoeschen.Text = ResourceStrings.GetString(12768);
			this.btnAlleLoeschen.UseVisualStyleBackColor = true;
			this.btnAlleLoeschen.Click += new EventHandler(this.btnAlleLoeschen_Click);
			// 
			// picLogo
			// 
			this.picLogo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.picLogo.Image = Resources.SecondaryIcon;
			this.picLogo.Location = new Point(608, 232);
			this.picLogo.Name = ResourceStrings.GetString(12689);
			this.picLogo.Size = new Size(85, 133);
			this.picLogo.SizeMode = PictureBoxSizeMode.AutoSize;
			this.picLogo.TabIndex = 76;
			this.picLogo.TabStop = false;
			// 
			// lblRegelwerk
			// 
			this.lblRegelwerk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblRegelwerk.AutoSize = true;
			this.lblRegelwerk.ForeColor = SystemColors.HotTrack;
			this.lblRegelwerk.Location = new Point(9, 23);
			this.lblRegelwerk.Name = ResourceStrings.GetString(12635);
			this.lblRegelwerk.Size = new Size(162, 13);
			this.lblRegelwerk.TabIndex = 75;
			this.lblRegelwerk.Text = ResourceStrings.GetString(12622);
			// 
			// grpReihenfolge
			// 
			this.grpReihenfolge.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.grpReihenfolge.Controls.Add(this.btnLoeschen);
			this.grpReihenfolge.Controls.Add(this.btnNachOben);
			this.grpReihenfolge.Controls.Add(this.btnNachUnten);
			this.grpReihenfolge.Location = new Point(487, 223);
			this.grpReihenfolge.Name = ResourceStrings.GetString(12677);
			this.grpReihenfolge.Size = new Size(108, 120);
			this.grpReihenfolge.TabIndex = 74;
			this.grpReihenfolge.TabStop = false;
			this.grpReihenfolge.Text = ResourceStrings.GetString(12727);
			// 
			// btnLoeschen
			// 
			this.btnLoeschen.Location = new Point(6, 24);
			this.btnLoeschen.Name = ResourceStrings.GetString(12710);
			this.btnLoeschen.Size = new Size(94, 23);
			this.btnLoeschen.TabIndex = 64;
			this.btnLoeschen.Text = ResourceStrings.GetString(12624);
			this.btnLoeschen.UseVisualStyleBackColor = true;
			this.btnLoeschen.Click += new EventHandler(this.btnLoeschen_Click);
			// 
			// btnNachOben
			// 
			this.btnNachOben.Location = new Point(6, 58);
			this.btnNachOben.Name = ResourceStrings.GetString(12990);
			this.btnNachOben.Size = new Size(94, 23);
			this.btnNachOben.TabIndex = 65;
			this.btnNachOben.Text = ResourceStrings.GetString(12972);
			this.btnNachOben.UseVisualStyleBackColor = true;
			this.btnNachOben.Click += new EventHandler(this.btnNachOben_Click);
			// 
			// btnNachUnten
			// 
			this.btnNachUnten.Location = new Point(6, 87);
			this.btnNachUnten.Name = ResourceStrings.GetString(12968);
			this.btnNachUnten.Size = new Size(94, 23);
			this.btnNachUnten.TabIndex = 66;
			this.btnNachUnten.Text = ResourceStrings.GetString(12888);
			this.btnNachUnten.UseVisualStyleBackColor = true;
			this.btnNachUnten.Click += new EventHandler(this.btnNachUnten_Click);
			// 
			// grpEinzelneRegeln
			// 
			this.grpEinzelneRegeln.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.grpEinzelneRegeln.Controls.Add(this.btnRegelUebernehmen);
			this.grpEinzelneRegeln.Controls.Add(this.lblBasispfad);
			this.grpEinzelneRegeln.Controls.Add(this.cboRegelArt);
			this.grpEinzelneRegeln.Controls.Add(this.txtBasispfad);
			this.grpEinzelneRegeln.Controls.Add(this.chkGrossKleinIgnorieren);
			this.grpEinzelneRegeln.Controls.Add(this.lblErsetzenDurch);
			this.grpEinzelneRegeln.Controls.Add(this.chkNurDateiname);
			this.grpEinzelneRegeln.Controls.Add(this.numPosition);
			this.grpEinzelneRegeln.Controls.Add(this.txtErsetzenDurch);
			this.grpEinzelneRegeln.Controls.Add(this.numAnzahl);
			this.grpEinzelneRegeln.Controls.Add(this.txtSucheNach);
			this.grpEinzelneRegeln.Location = new Point(6, 223);
			this.grpEinzelneRegeln.Name = ResourceStrings.GetString(13044);
			this.grpEinzelneRegeln.Size = new Size(475, 179);
			this.grpEinzelneRegeln.TabIndex = 72;
			this.grpEinzelneRegeln.TabStop = false;
			this.grpEinzelneRegeln.Text = ResourceStrings.GetString(13193);
			// 
			// btnRegelUebernehmen
			// 
			this.btnRegelUebernehmen.Location = new Point(384, 26);
			this.btnRegelUebernehmen.Name = ResourceStrings.GetString(13240);
			this.btnRegelUebernehmen.Size = new Size(85, 50);
			this.btnRegelUebernehmen.TabIndex = 63;
			this.btnRegelUebernehmen.Text = ResourceStrings.GetString(13225);
			this.btnRegelUebernehmen.UseVisualStyleBackColor = true;
			this.btnRegelUebernehmen.Click += new EventHandler(this.btnRegelUebernehmen_Click);
			// 
			// lblBasispfad
			// 
			this.lblBasispfad.AutoSize = true;
			this.lblBasispfad.Location = new Point(6, 91);
			this.lblBasispfad.Name = ResourceStrings.GetString(13147);
			this.lblBasispfad.Size = new Size(36, 13);
			this.lblBasispfad.TabIndex = 72;
			this.lblBasispfad.Text = ResourceStrings.GetString(12332);
			this.toolTip.SetToolTip(this.lblBasispfad, ResourceStrings.GetString(12549));
			// 
			// cboRegelArt
			// 
			this.cboRegelArt.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboRegelArt.FormattingEnabled = true;
			this.cboRegelArt.Items.AddRange(new object[]
			{
				ResourceStrings.GetString(12605),
				ResourceStrings.GetString(12591),
				ResourceStrings.GetString(12507),
				ResourceStrings.GetString(12528),
				ResourceStrings.GetString(12527),
				ResourceStrings.GetString(12442),
				ResourceStrings.GetString(12465),
				ResourceStrings.GetString(12463),
				ResourceStrings.GetString(12356),
				ResourceStrings.GetString(12415),
				ResourceStrings.GetString(12308)
			});
			this.cboRegelArt.Location = new Point(6, 26);
			this.cboRegelArt.Name = ResourceStrings.GetString(12351);
			this.cboRegelArt.Size = new Size(181, 21);
			this.cboRegelArt.TabIndex = 2;
			this.cboRegelArt.SelectedIndexChanged += new EventHandler(this.cboRegelArt_SelectedIndexChanged);
			// 
			// txtBasispfad
			// 
			this.txtBasispfad.Location = new Point(44, 88);
			this.txtBasispfad.Name = ResourceStrings.GetString(12302);
			this.txtBasispfad.Size = new Size(143, 22);
			this.txtBasispfad.TabIndex = 71;
			this.toolTip.SetToolTip(this.txtBasispfad, ResourceStrings.GetString(12549));
			// 
			// chkGrossKleinIgnorieren
			// 
			this.chkGrossKleinIgnorieren.AutoSize = true;
			this.chkGrossKleinIgnorieren.Checked = true;
			this.chkGrossKleinIgnorieren.CheckState = CheckState.Checked;
			this.chkGrossKleinIgnorieren.Location = new Point(6, 145);
			this.chkGrossKleinIgnorieren.Name = ResourceStrings.GetString(13092);
			this.chkGrossKleinIgnorieren.Size = new Size(148, 17);
			this.chkGrossKleinIgnorieren.TabIndex = 3;
			this.chkGrossKleinIgnorieren.Text = ResourceStrings.GetString(13023);
			this.chkGrossKleinIgnorieren.UseVisualStyleBackColor = true;
			// 
			// lblErsetzenDurch
			// 
			this.lblErsetzenDurch.AutoSize = true;
			this.lblErsetzenDurch.Location = new Point(5, 63);
			this.lblErsetzenDurch.Name = ResourceStrings.GetString(11743);
			this.lblErsetzenDurch.Size = new Size(190, 13);
			this.lblErsetzenDurch.TabIndex = 12;
			this.lblErsetzenDurch.Text = ResourceStrings.GetString(11716);
			// 
			// chkNurDateiname
			// 
			this.chkNurDateiname.AutoSize = true;
			this.chkNurDateiname.Location = new Point(6, 121);
			this.chkNurDateiname.Name = ResourceStrings.GetString(11750);
			this.chkNurDateiname.Size = new Size(253, 17);
			this.chkNurDateiname.TabIndex = 68;
			this.chkNurDateiname.Text = ResourceStrings.GetString(11668);
			this.toolTip.SetToolTip(this.chkNurDateiname, ResourceStrings.GetString(11711));
			this.chkNurDateiname.UseVisualStyleBackColor = true;
			// 
			// numPosition
			// 
			this.numPosition.Location = new Point(199, 26);
			this.numPosition.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numPosition.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numPosition.Name = ResourceStrings.GetString(12655);
			this.numPosition.Size = new Size(45, 22);
			this.numPosition.TabIndex = 62;
			this.numPosition.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.numPosition.Visible = false;
			// 
			// txtErsetzenDurch
			// 
			this.txtErsetzenDurch.Location = new Point(199, 60);
			this.txtErsetzenDurch.Name = ResourceStrings.GetString(12572);
			this.txtErsetzenDurch.Size = new Size(120, 22);
			this.txtErsetzenDurch.TabIndex = 5;
			this.txtErsetzenDurch.WordWrap = false;
			// 
			// numAnzahl
			// 
			this.numAnzahl.Location = new Point(274, 26);
			this.numAnzahl.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.numAnzahl.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.numAnzahl.Name = ResourceStrings.GetString(12869);
			this.numAnzahl.Size = new Size(45, 22);
			this.numAnzahl.TabIndex = 62;
			this.numAnzahl.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.numAnzahl.Visible = false;
			// 
			// txtSucheNach
			// 
			this.txtSucheNach.Location = new Point(199, 26);
			this.txtSucheNach.Name = ResourceStrings.GetString(12874);
			this.txtSucheNach.Size = new Size(120, 22);
			this.txtSucheNach.TabIndex = 4;
			this.txtSucheNach.WordWrap = false;
			this.txtSucheNach.KeyDown += new KeyEventHandler(this.txtSucheNach_KeyDown);
			this.txtSucheNach.KeyPress += new KeyPressEventHandler(this.txtSucheNach_KeyPress);
			// 
			// lviewErsetzungsregeln
			// 
			this.lviewErsetzungsregeln.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.lviewErsetzungsregeln.Columns.AddRange(new ColumnHeader[]
			{
				this.colTyp,
				this.colPosition,
				this.colAnzahl,
				this.colSuchText,
				this.colGrossKlein,
				this.colErsetzung,
				this.colNurDateiname,
				this.colBasispfad
			});
			this.lviewErsetzungsregeln.FullRowSelect = true;
			this.lviewErsetzungsregeln.GridLines = true;
			this.lviewErsetzungsregeln.HideSelection = false;
			this.lviewErsetzungsregeln.Location = new Point(6, 42);
			this.lviewErsetzungsregeln.MultiSelect = false;
			this.lviewErsetzungsregeln.Name = ResourceStrings.GetString(13290);
			this.lviewErsetzungsregeln.Size = new Size(695, 175);
			this.lviewErsetzungsregeln.TabIndex = 0;
			this.lviewErsetzungsregeln.UseCompatibleStateImageBehavior = false;
			this.lviewErsetzungsregeln.View = View.Details;
			this.lviewErsetzungsregeln.SelectedIndexChanged += new EventHandler(this.lviewErsetzungsregeln_SelectedIndexChanged);
			// 
			// colTyp
			// 
			this.colTyp.Text = ResourceStrings.GetString(13212);
			this.colTyp.Width = 150;
			// 
			// colPosition
			// 
			this.colPosition.Text = ResourceStrings.GetString(13186);
			this.colPosition.Width = 40;
			// 
			// colAnzahl
			// 
			this.colAnzahl.Text = ResourceStrings.GetString(13120);
			// 
			// colSuchText
			// 
			this.colSuchText.Text = ResourceStrings.GetString(13130);
			this.colSuchText.Width = 120;
			// 
			// colGrossKlein
			// 
			this.colGrossKlein.Text = ResourceStrings.GetString(13183);
			this.colGrossKlein.Width = 40;
			// 
			// colErsetzung
			// 
			this.colErsetzung.Text = ResourceStrings.GetString(13179);
			this.colErsetzung.Width = 120;
			// 
			// colNurDateiname
			// 
			this.colNurDateiname.Text = ResourceStrings.GetString(13164);
			this.colNurDateiname.Width = 70;
			// 
			// colBasispfad
			// 
			this.colBasispfad.Text = ResourceStrings.GetString(13072);
			this.colBasispfad.Width = 80;
			// 
			// btnTesten
			// 
			this.btnTesten.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnTesten.Font = new Font(ResourceStrings.GetString(13268), 8.25F, FontStyle.Strikeout, GraphicsUnit.Point, ((byte)(0)));
			this.btnTesten.Location = new Point(391, 426);
			this.btnTesten.Name = ResourceStrings.GetString(11597);
			this.btnTesten.Size = new Size(94, 23);
			this.btnTesten.TabIndex = 16;
			this.btnTesten.Text = ResourceStrings.GetString(11645);
			this.btnTesten.UseVisualStyleBackColor = true;
			this.btnTesten.Visible = false;
			this.btnTesten.Click += new EventHandler(this.btnTesten_Click);
			// 
			// btnAnwenden
			// 
			this.btnAnwenden.Font = new Font(ResourceStrings.GetString(13268), 8.25F, FontStyle.Strikeout, GraphicsUnit.Point, ((byte)(0)));
			this.btnAnwenden.Location = new Point(301, 426);
			this.btnAnwenden.Name = ResourceStrings.GetString(11619);
			this.btnAnwenden.Size = new Size(110, 23);
			this.btnAnwenden.TabIndex = 74;
			this.btnAnwenden.Text = ResourceStrings.GetString(11627);
			this.btnAnwenden.UseVisualStyleBackColor = true;
			this.btnAnwenden.Visible = false;
			// 
			// lblHinweis
			// 
			this.lblHinweis.AutoSize = true;
			this.lblHinweis.Font = new Font(ResourceStrings.GetString(13268), 8.25F, FontStyle.Strikeout, GraphicsUnit.Point, ((byte)(0)));
			this.lblHinweis.Location = new Point(195, 431);
			this.lblHinweis.Name = ResourceStrings.GetString(13279);
			this.lblHinweis.Size = new Size(111, 13);
			this.lblHinweis.TabIndex = 11;
			this.lblHinweis.Text = ResourceStrings.GetString(13254);
			this.lblHinweis.Visible = false;
			// 
			// btn_RegelnSpeichern
			// 
			this.btn_RegelnSpeichern.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btn_RegelnSpeichern.Location = new Point(528, 426);
			this.btn_RegelnSpeichern.Name = ResourceStrings.GetString(13310);
			this.btn_RegelnSpeichern.Size = new Size(94, 23);
			this.btn_RegelnSpeichern.TabIndex = 65;
			this.btn_RegelnSpeichern.Text = ResourceStrings.GetString(12915);
			this.toolTip.SetToolTip(this.btn_RegelnSpeichern, ResourceStrings.GetString(12901));
			this.btn_RegelnSpeichern.UseVisualStyleBackColor = true;
			this.btn_RegelnSpeichern.Click += new EventHandler(this.btn_RegelnSpeichern_Click);
			// 
			// btnÖffnen
			// 
			this.btnÖffnen.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.btnÖffnen.Location = new Point(14, 426);
			this.btnÖffnen.Name = ResourceStrings.GetString(12800);
			this.btnÖffnen.Size = new Size(94, 23);
			this.btnÖffnen.TabIndex = 65;
			this.btnÖffnen.Text = ResourceStrings.GetString(12862);
			this.toolTip.SetToolTip(this.btnÖffnen, ResourceStrings.GetString(12834));
			this.btnÖffnen.UseVisualStyleBackColor = true;
			this.btnÖffnen.Click += new EventHandler(this.btnÖffnen_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnAbbrechen.DialogResult = DialogResult.Cancel;
			this.btnAbbrechen.Location = new Point(628, 426);
			this.btnAbbrechen.Name = ResourceStrings.GetString(13060);
			this.btnAbbrechen.Size = new Size(94, 23);
			this.btnAbbrechen.TabIndex = 65;
			this.btnAbbrechen.Text = ResourceStrings.GetString(13067);
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			this.btnAbbrechen.Click += new EventHandler(this.btnAbbrechen_Click);
			// 
			// btnHilfe
			// 
			this.btnHilfe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnHilfe.Image = Resources.PrimaryIcon;
			this.btnHilfe.Location = new Point(498, 425);
			this.btnHilfe.Name = ResourceStrings.GetString(13116);
			this.btnHilfe.Size = new Size(24, 24);
			this.btnHilfe.TabIndex = 75;
			this.btnHilfe.UseVisualStyleBackColor = true;
			this.btnHilfe.Click += new EventHandler(this.lblTitle_MouseHover);
			// 
			// frmKompErsetzMehrfachRegeleditor
			// 
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.ClientSize = new Size(734, 461);
			this.Controls.Add(this.btnHilfe);
			this.Controls.Add(this.btnÖffnen);
			this.Controls.Add(this.btnAnwenden);
			this.Controls.Add(this.btnTesten);
			this.Controls.Add(this.btn_RegelnSpeichern);
			this.Controls.Add(this.btnAbbrechen);
			this.Controls.Add(this.grpErsetzungsregeln);
			this.Controls.Add(this.lblHinweis);
			this.Font = new Font(ResourceStrings.GetString(13268), 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.FromArgb(96, 95, 94);
			this.Icon = ((Icon)(resources.GetObject(ResourceStrings.GetString(13030))));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new Size(750, 500);
			this.Name = ResourceStrings.GetString(13035);
			this.SizeGripStyle = SizeGripStyle.Show;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = ResourceStrings.GetString(12938);
			this.HelpButtonClicked += new CancelEventHandler(this.frmKompErsetzMehrfachRegeleditor_HelpRequested1);
			this.FormClosing += new FormClosingEventHandler(this.frmKompErsetzMehrfachRegeleditor_FormClosing);
			this.Load += new EventHandler(this.frmKompErsetzMehrfachRegeleditor_Load);
			this.HelpRequested += new HelpEventHandler(this.frmKompErsetzMehrfachRegeleditor_HelpRequested);
			this.grpErsetzungsregeln.ResumeLayout(false);
			this.grpErsetzungsregeln.PerformLayout();
			((ISupportInitialize)this.picLogo).EndInit();
			this.grpReihenfolge.ResumeLayout(false);
			this.grpEinzelneRegeln.ResumeLayout(false);
			this.grpEinzelneRegeln.PerformLayout();
			((ISupportInitialize)this.numPosition).EndInit();
			((ISupportInitialize)this.numAnzahl).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Only Down takes its own branch in MoveListViewItems, so every other value moves items
		/// up.
		/// </summary>
		public enum Direction
		{
			Up = 0,
			Down = 1
		}
	}
}

/*
 * Renames features in the active Inventor part, or in the edited part or assembly, from their
 * dimensions: fillets, chamfers, holes, threads and work planes. The constructor ties the
 * borderless form to Inventor's main window, disables the launching button and restores the saved
 * position. On Load, konfigLesen fills the checkboxes from the settings table, and the form closes
 * itself when the target document is locked. Clicking OK runs BauteilelementeUmbenennen, which
 * uses FeaturesErmitteln to pick the feature collection. It renames each chosen feature type
 * inside one transaction, writes changed options back to the settings and closes the form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace InventorTools
{
	public partial class frmBrowsernamenIPT : Form
	{
		/// <summary>
		/// Host application; every document, transaction and configuration lookup goes through it.
		/// </summary>
		private Inventor.Application inventorApp;
		/// <summary>
		/// Ribbon button that opened this form; disabled in the constructor and re-enabled in
		/// FormClosed, so only one instance can be open from it.
		/// </summary>
		private Inventor.ButtonDefinition buttonDefinition;
		/// <summary>
		/// Captured once from the document that is active at construction and used by every rename
		/// method to format values as text.
		/// </summary>
		private Inventor.UnitsOfMeasure unitsOfMeasure;
		/// <summary>
		/// Base caption, reused for the window title in konfigLesen and as the start of every help
		/// topic.
		/// </summary>
		private string caption;
		/// <summary>
		/// Configuration prefix read in konfigLesen; it starts every settings key that konfigLesen
		/// reads, and btnChanger_Click refuses to open the configuration dialog while it is blank.
		/// </summary>
		private string EiPrefix;
		/// <summary>
		/// True between MouseDown and MouseUp on the top panel or title label; MouseMove only moves
		/// the form while it is set.
		/// </summary>
		private bool isDragging;
		/// <summary>
		/// Press point in the coordinates of the control that was clicked, kept as the anchor for
		/// the drag offset.
		/// </summary>
		private Point dragStart;
		private IContainer components;

		private CheckBox cbBohrungen;
		private CheckBox cbRundungenUmbenennen;
		private CheckBox cbFasen;
		private CheckBox cbGewinde;
		private Button btnCancel;
		private TextBox textBox1;
		private CheckBox checkBox1;
		private Label label1;
		private Panel panel1;
		private CheckBox checkBox2;
		private CheckBox checkBox3;
		private CheckBox checkBox4;
		private CheckBox checkBox5;
		private TextBox txtPrefix;
		private Label lblPrefix;
		private CheckBox cbAttributeLoeschen;
		private Label lblKonfiguration;
		private CheckBox cbArbeitsebenen;
		private CheckBox cbUpdateDrawing;
		public Button btn_ok;
		private CheckBox cbToleranzen;
		private CheckBox cbGesperrteUeberspringen;
		private Panel pnlTop;
		private Label lblBeschreibung;
		private Button btnMinimieren;
		private Button btnClose;
		private Label lblSettings;
		private LinkLabel linkLabel1;
		private Panel pnlBottom;
		private Button btnChanger;
		private Panel panel2;
		private PictureBox pictureBox1;
		private Button btnHilfe;

		/// <summary>
		/// Win32 SetWindowLong; with GWL_HWNDPARENT it sets the owner window of this form.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetWindowLong")]
		public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

		/// <summary>
		/// Settings loaded for EiPrefix in konfigLesen; every GetSettingValue lookup there reads
		/// from it.
		/// </summary>
		private DataTable settingsTable = new DataTable();

		/// <summary>
		/// Needs an open active document, because the units are taken from oApp.ActiveDocument
		/// before anything else runs.
		/// </summary>
		public frmBrowsernamenIPT(Inventor.Application oApp, string sCaption, Inventor.ButtonDefinition oButton)
		{
			this.inventorApp = oApp;
			this.unitsOfMeasure = oApp.ActiveDocument.UnitsOfMeasure;
			this.caption = sCaption;
			this.InitializeComponent();
			this.Text = sCaption;
			// Makes Inventor's main frame the owner, so the form stays above Inventor and
			// minimizes with it.
			SetWindowLong(this.Handle, GWL_HWNDPARENT, oApp.MainFrameHWND);
			this.buttonDefinition = oButton;
			// Stays disabled until FormClosed, which runs on every close path, including the
			// self-close in Load.
			this.buttonDefinition.Enabled = false;

			// The form has no border, so the top panel and its title label share the drag handlers
			// and the drag state, and act as the title bar.
			this.pnlTop.MouseDown += lblSettings_MouseDown;
			this.pnlTop.MouseMove += lblSettings_MouseMove;
			this.pnlTop.MouseUp += lblSettings_MouseUp;

			this.lblSettings.MouseDown += lblSettings_MouseDown;
			this.lblSettings.MouseMove += lblSettings_MouseMove;
			this.lblSettings.MouseUp += lblSettings_MouseUp;

			// The custom close and minimize buttons stand in for the missing system buttons; their
			// hover colors are restored on MouseLeave.
			this.btnClose.MouseHover += btnClose_MouseHover;
			this.btnClose.MouseLeave += btnClose_MouseLeave;
			this.btnClose.Click += btnClose_Click;

			this.btnMinimieren.MouseHover += btnMinimieren_MouseHover;
			this.btnMinimieren.MouseLeave += btnMinimieren_MouseLeave;
			this.btnMinimieren.Click += btnMinimieren_Click;

			this.linkLabel1.Click += linkLabel1_Click;

			this.Padding = new Padding(4);
			this.BackColor = Color.FromArgb(242, 197, 106);

			// Position saved by SettingsIPT_Closing on the last close.
			Point lastPos = Properties.Settings.Default.BrowsernamenIptLetztePos;
			bool found = false;
			Screen[] allScreens = Screen.AllScreens;
			// The saved point is kept only if it lies in the working area of some connected
			// screen, so a removed monitor cannot leave the form off screen.
			for (int i = 0; i < allScreens.Length; i++)
			{
				if (allScreens[i].WorkingArea.Contains(lastPos))
				{
					found = true;
					break;
				}
			}
			if (!found)
			{
				// Fallback: 100 pixels right of and below Inventor's window corner, e.g. Inventor
				// at (0, 0) puts the form at (100, 100).
				lastPos = new Point(oApp.Left + 100, oApp.Top + 100);
			}
			this.Location = lastPos;
		}

		#region "Window movement"
		private void lblSettings_MouseDown(object sender, MouseEventArgs e)
		{
			this.isDragging = true;
			this.dragStart = e.Location;
		}

		private void lblSettings_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isDragging)
			{
				// Shifts the form by how far the pointer has moved from the press point. Example:
				// pressed at (10, 5), pointer now at (15, 8), so the form moves by (+5, +3); the
				// pointer then sits at (10, 5) relative to the control again.
				this.Location = new Point(this.Location.X - this.dragStart.X + e.X, this.Location.Y - this.dragStart.Y + e.Y);
				// Repaints at once so the form follows the mouse without lag.
				this.Update();
			}
		}

		private void lblSettings_MouseUp(object sender, MouseEventArgs e)
		{
			this.isDragging = false;
		}
		#endregion

		#region "Buttons Hover"
		private void btnMinimieren_MouseHover(object sender, EventArgs e)
		{
			this.btnMinimieren.BackColor = Color.Gainsboro;
			this.btnMinimieren.ForeColor = Color.Red;
		}

		private void btnMinimieren_MouseLeave(object sender, EventArgs e)
		{
			this.btnMinimieren.BackColor = Color.White;
			this.btnMinimieren.ForeColor = Color.Black;
		}
		#endregion

		private void btnMinimieren_Click(object sender, EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}

		#region "CloseButton"
		private void btnClose_MouseHover(object sender, EventArgs e)
		{
			this.btnClose.ForeColor = Color.WhiteSmoke;
			this.btnClose.BackColor = Color.Red;
		}

		private void btnClose_MouseLeave(object sender, EventArgs e)
		{
			this.btnClose.ForeColor = Color.Black;
			this.btnClose.BackColor = Color.White;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		#endregion

		private void linkLabel1_Click(object sender, EventArgs e)
		{
			// Hands the looked-up string to the shell, which opens it with its associated program.
			Process.Start(EmbeddedStringTable.Lookup(18905));
		}

		private void frmBrowsernamenIPT_Load(object sender, EventArgs e)
		{
			Inventor.PartComponentDefinition kompDef = null;
			// Options must be loaded first, because the lock check below depends on the
			// skip-locked checkbox.
			this.konfigLesen();
			if (this.inventorApp.ActiveDocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
			{
				kompDef = ((Inventor.PartDocument)this.inventorApp.ActiveDocument).ComponentDefinition;
				// With the skip option off, the form stays open even for a locked part.
				if (!this.cbGesperrteUeberspringen.Checked)
				{
					return;
				}
				// The form stays open unless the part is locked by attribute or is a
				// content-center member.
				if (!this.IstGesperrt(this.inventorApp.ActiveDocument) && !kompDef.IsContentMember)
				{
					return;
				}
				// The Tag holds the configured "show message" flag; if it was never set to a bool,
				// the message is shown.
				if (!(this.cbGesperrteUeberspringen.Tag is bool) || (bool)this.cbGesperrteUeberspringen.Tag)
				{
					MessageBox.Show(this, EmbeddedStringTable.Lookup(18578), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				// Closing from inside Load disposes the form before it is shown; FormClosed still
				// re-enables the button.
				this.Close();
				return;
			}

			if (this.inventorApp.ActiveDocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
			{
				Inventor.AssemblyComponentDefinition oAssDef = ((Inventor.AssemblyDocument)this.inventorApp.ActiveDocument).ComponentDefinition;
				// In an assembly, only an in-place edited part occurrence is checked; a top-level
				// assembly or an edited sub-assembly keeps the form open.
				if (oAssDef.ActiveOccurrence != null)
				{
					Inventor.ComponentOccurrence oActiveCompOcc = oAssDef.ActiveOccurrence;
					if (oActiveCompOcc.DefinitionDocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
					{
						Inventor.PartComponentDefinition oActivePartCompDef = (Inventor.PartComponentDefinition)oActiveCompOcc.Definition;
						if (this.cbGesperrteUeberspringen.Checked)
						{
							if (!this.IstGesperrt((Inventor.Document)oActivePartCompDef.Document) && !oActivePartCompDef.IsContentMember)
							{
								return;
							}
							if (!(this.cbGesperrteUeberspringen.Tag is bool) || (bool)this.cbGesperrteUeberspringen.Tag)
							{
								MessageBox.Show(this, EmbeddedStringTable.Lookup(18578), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							this.Close();
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns at most one collection: part features in oPartFeatures or assembly features in
		/// oUserFeatures, both null when the target is locked, a content member or not a part or
		/// assembly. The caller skips any null collection, so a blocked document gets no feature
		/// renames.
		/// </summary>
		private void FeaturesErmitteln(out Inventor.PartFeatures oPartFeatures, out Inventor.Features oUserFeatures)
		{
			oPartFeatures = null;
			oUserFeatures = null;

			Inventor.PartDocument oPartDoc = this.inventorApp.ActiveDocument as Inventor.PartDocument;
			if (oPartDoc != null)
			{
				Inventor.PartComponentDefinition kompDef = oPartDoc.ComponentDefinition;
				// A locked or content-center part yields no features.
				if (this.IstGesperrt(this.inventorApp.ActiveDocument) || kompDef.IsContentMember)
				{
					return;
				}
				oPartFeatures = kompDef.Features;
				return;
			}

			Inventor.AssemblyDocument oAssDoc = this.inventorApp.ActiveDocument as Inventor.AssemblyDocument;
			if (oAssDoc == null)
			{
				return;
			}

			Inventor.AssemblyComponentDefinition oAssDef = oAssDoc.ComponentDefinition;
			// With no in-place edit, the assembly's own features are used unless that assembly is
			// locked.
			if (oAssDef.ActiveOccurrence == null)
			{
				if (this.IstGesperrt(this.inventorApp.ActiveDocument))
				{
					return;
				}
				oUserFeatures = oAssDef.Features;
				return;
			}

			Inventor.ComponentOccurrence oActiveCompOcc = oAssDef.ActiveOccurrence;
			if (oActiveCompOcc.DefinitionDocumentType == Inventor.DocumentTypeEnum.kAssemblyDocumentObject)
			{
				// An edited sub-assembly is checked only for the lock attribute, not for content
				// membership.
				oAssDef = oActiveCompOcc.Definition as Inventor.AssemblyComponentDefinition;
				if (!this.IstGesperrt(oAssDef.Document as Inventor.Document))
				{
					oUserFeatures = oAssDef.Features;
				}
				return;
			}

			// Any other occurrence type is treated as a part; locked or content-center parts are
			// skipped.
			Inventor.PartComponentDefinition oActivePartCompDef = (Inventor.PartComponentDefinition)oActiveCompOcc.Definition;
			if (this.IstGesperrt((Inventor.Document)oActivePartCompDef.Document))
			{
				return;
			}
			if (oActivePartCompDef.IsContentMember)
			{
				return;
			}
			oPartFeatures = oActivePartCompDef.Features;
		}

		/// <summary>
		/// A document counts as locked when at least one object carries the attribute set and
		/// attribute named by the two looked-up strings; the value argument is left out.
		/// </summary>
		private bool IstGesperrt(Inventor.Document oDoc)
		{
			return oDoc.AttributeManager.FindObjects(EmbeddedStringTable.Lookup(20084), EmbeddedStringTable.Lookup(20052), Type.Missing).Count > 0;
		}

		private void ownAction(object sender, EventArgs e)
		{
			// OK button handler; the whole rename run, settings save and close happen in the
			// called method.
			this.BauteilelementeUmbenennen();
		}

		public void konfigLesen()
		{
			// The prefix comes from the configuration file and selects which settings set is
			// loaded next.
			this.EiPrefix = StandardAddInServer.ConfigurationFileValue(this.inventorApp, EmbeddedStringTable.Lookup(20047));
			this.settingsTable = StandardAddInServer.LoadSettings(EmbeddedStringTable.Lookup(20047), this.EiPrefix);
			this.Text = this.caption + EmbeddedStringTable.Lookup(20000) + this.EiPrefix + EmbeddedStringTable.Lookup(16798);

			string info = StandardAddInServer.ReadSetting(EmbeddedStringTable.Lookup(16792), EmbeddedStringTable.Lookup(17232));
			// With no configuration info, the label is hidden rather than left showing its
			// designer text.
			if (info == "")
			{
				this.lblKonfiguration.Visible = false;
			}
			else
			{
				this.lblKonfiguration.Text = EmbeddedStringTable.Lookup(17223) + info + EmbeddedStringTable.Lookup(17187);
			}

			string sectionPart = EmbeddedStringTable.Lookup(17181);

			// Each option gets a default first; if its stored value is missing or cannot be
			// converted, the swallowed exception leaves that default in place.
			this.cbGesperrteUeberspringen.Checked = true;
			try
			{
				this.cbGesperrteUeberspringen.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17167)));
				this.cbGesperrteUeberspringen.Tag = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17127)));
				// The checkbox is locked against user changes only when both stored values
				// converted; otherwise it stays editable.
				this.cbGesperrteUeberspringen.Enabled = false;
			}
			catch { }

			this.cbBohrungen.Checked = false;
			try
			{
				this.cbBohrungen.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17091)));
			}
			catch { }

			this.cbToleranzen.Checked = false;
			try
			{
				this.cbToleranzen.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17076)));
			}
			catch { }

			this.cbFasen.Checked = false;
			try
			{
				this.cbFasen.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17058)));
			}
			catch { }

			this.cbRundungenUmbenennen.Checked = false;
			try
			{
				this.cbRundungenUmbenennen.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17050)));
			}
			catch { }

			this.cbGewinde.Checked = false;
			try
			{
				this.cbGewinde.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17036)));
			}
			catch { }

			this.cbAttributeLoeschen.Checked = false;
			try
			{
				this.cbAttributeLoeschen.Checked = Convert.ToBoolean(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17025)));
			}
			catch { }

			bool flag = false;
			// TryParse sets flag to false on failure, so a missing or bad value unchecks the
			// option, and the second call cannot carry over the first result.
			bool.TryParse(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(17010)), out flag);
			this.cbArbeitsebenen.Checked = flag;
			bool.TryParse(StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(16980)), out flag);
			this.cbUpdateDrawing.Checked = flag;

			// Work-plane and drawing options are greyed out while an assembly is being edited.
			if (this.inventorApp.ActiveEditObject is Inventor.AssemblyDocument)
			{
				this.cbArbeitsebenen.Enabled = false;
				this.cbUpdateDrawing.Enabled = false;
			}

			// Suffix marker; the rename methods keep everything from its first occurrence in the
			// old name onward.
			this.txtPrefix.Text = StandardAddInServer.GetSettingValue(this.settingsTable, this.EiPrefix + sectionPart + EmbeddedStringTable.Lookup(16955));
		}

		/// <summary>
		/// Asks for confirmation on a locked document, optionally deletes attributes, checks for a
		/// drawing, renames inside one transaction, saves changed options and closes the form.
		/// Every feature-type pass runs over both collections from FeaturesErmitteln; the renames
		/// themselves skip unhealthy, unsuppressed features.
		/// </summary>
		public void BauteilelementeUmbenennen()
		{
			if (this.IstGesperrt(this.inventorApp.ActiveDocument))
			{
				if (this.inventorApp.ActiveDocumentType == Inventor.DocumentTypeEnum.kPartDocumentObject)
				{
					Inventor.PartComponentDefinition kompDef = ((Inventor.PartDocument)this.inventorApp.ActiveDocument).ComponentDefinition;
					if (!this.IstGesperrt(this.inventorApp.ActiveDocument) && !kompDef.IsContentMember)
					{
						if ((!(this.cbGesperrteUeberspringen.Tag is bool) || (bool)this.cbGesperrteUeberspringen.Tag)
							&& MessageBox.Show(EmbeddedStringTable.Lookup(16933), EmbeddedStringTable.Lookup(17795), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification) == DialogResult.Cancel)
						{
							return;
						}
					}
				}
				else
				{
					// For non-part documents the warning is shown unless the Tag flag is false;
					// Cancel aborts before anything is changed, OK continues.
					if ((!(this.cbGesperrteUeberspringen.Tag is bool) || (bool)this.cbGesperrteUeberspringen.Tag)
						&& MessageBox.Show(EmbeddedStringTable.Lookup(16933), EmbeddedStringTable.Lookup(17795), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2, MessageBoxOptions.ServiceNotification) == DialogResult.Cancel)
					{
						return;
					}
				}
			}

			// Attribute deletion runs before the transaction starts, so it is not part of the
			// single undo step below.
			if (this.cbAttributeLoeschen.Checked)
			{
				VBDocumentExtension.DeleteAttributes(this.inventorApp.ActiveDocument, "");
			}

			string settingString = "";
			string regvalue = StandardAddInServer.ConfigurationFileValue(this.inventorApp, EmbeddedStringTable.Lookup(17603));
			// A suffix marker typed in the form wins; otherwise the stored value for the
			// configuration prefix is used.
			if (this.txtPrefix.Text != "")
			{
				settingString = this.txtPrefix.Text;
			}
			else
			{
				settingString = StandardAddInServer.ReadSetting(EmbeddedStringTable.Lookup(17603), regvalue + EmbeddedStringTable.Lookup(18167));
			}

			// The drawing check is skipped when the last add-in command matches the looked-up
			// name; otherwise a part with the drawing option on needs a drawing, or the run stops
			// with an error before any rename.
			if (StandardAddInServer.lastCommand != EmbeddedStringTable.Lookup(18102))
			{
				if (this.cbUpdateDrawing.Checked)
				{
					if (this.inventorApp.ActiveEditObject is Inventor.PartDocument)
					{
						if (!StandardAddInServer.HasDrawing(this.inventorApp.ActiveDocument, false))
						{
							MessageBox.Show(this, EmbeddedStringTable.Lookup(17997), EmbeddedStringTable.Lookup(22984), MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
					}
				}
			}

			// All renames share this transaction, so Inventor can undo them as one step.
			Inventor.Transaction oTransaction = this.inventorApp.TransactionManager.StartTransaction(this.inventorApp.ActiveDocument, EmbeddedStringTable.Lookup(22784));
			Inventor.PartFeatures oPartFeatures;
			Inventor.Features oUserFeatures;
			try
			{
				if (this.cbArbeitsebenen.Checked && this.inventorApp.ActiveEditDocument is Inventor.PartDocument)
				{
					int count;
					Inventor.PartComponentDefinition oDoc = ((Inventor.PartDocument)this.inventorApp.ActiveEditDocument).ComponentDefinition;
					// For Major above 13, three work planes per user coordinate system are
					// excluded from the end of the collection; older versions exclude none.
					if (this.inventorApp.SoftwareVersion.Major > 13)
					{
						count = oDoc.UserCoordinateSystems.Count * 3;
					}
					else
					{
						count = 0;
					}
					// Indexing is one-based and starts at 4, leaving the first three planes alone.
					// Example: 10 planes and 1 UCS give count 3, so planes 4 to 7 are renamed.
					for (int i = 4; i <= oDoc.WorkPlanes.Count - count; i++)
					{
						Inventor.WorkPlane oWorkPlane = oDoc.WorkPlanes[i];
						this.Umbenennen(oWorkPlane, settingString);
					}
				}

				// Runs after the work-plane step, which works on the active edit document; the
				// lock and content checks apply only to the feature passes below.
				this.FeaturesErmitteln(out oPartFeatures, out oUserFeatures);

				if (this.cbRundungenUmbenennen.Checked)
				{
					if (oPartFeatures != null)
					{
						foreach (Inventor.PartFeature fea in oPartFeatures)
						{
							if (fea is Inventor.FilletFeature)
							{
								var filletFeature = (Inventor.FilletFeature)fea;
								this.RundungsfeatureUmbenennen(filletFeature, settingString);
							}
						}
					}
					if (oUserFeatures != null)
					{
						// The assembly Features collection is walked as plain objects and filtered
						// by type, since it is not typed to PartFeature.
						foreach (object generic_fea in oUserFeatures)
						{
							if (generic_fea is Inventor.FilletFeature)
							{
								var filletFeature = (Inventor.FilletFeature)generic_fea;
								this.RundungsfeatureUmbenennen(filletFeature, settingString);
							}
						}
					}
				}

				if (this.cbFasen.Checked)
				{
					if (oPartFeatures != null)
					{
						foreach (Inventor.PartFeature fea in oPartFeatures)
						{
							if (fea is Inventor.ChamferFeature)
							{
								var chamferFeature = (Inventor.ChamferFeature)fea;
								this.FasefeatureUmbenennen(chamferFeature, settingString);
							}
						}
					}
					if (oUserFeatures != null)
					{
						foreach (object generic_fea in oUserFeatures)
						{
							if (generic_fea is Inventor.ChamferFeature)
							{
								var chamferFeature = (Inventor.ChamferFeature)generic_fea;
								this.FasefeatureUmbenennen(chamferFeature, settingString);
							}
						}
					}
				}

				if (this.cbBohrungen.Checked)
				{
					if (oPartFeatures != null)
					{
						foreach (Inventor.PartFeature fea in oPartFeatures)
						{
							if (fea is Inventor.HoleFeature)
							{
								var holeFeature = (Inventor.HoleFeature)fea;
								BohrungUmbenennen(holeFeature, settingString);
							}
						}
					}
					if (oUserFeatures != null)
					{
						foreach (object generic_fea in oUserFeatures)
						{
							if (generic_fea is Inventor.HoleFeature)
							{
								var holeFeature = (Inventor.HoleFeature)generic_fea;
								BohrungUmbenennen(holeFeature, settingString);
							}
						}
					}
				}

				if (this.cbGewinde.Checked)
				{
					if (oPartFeatures != null)
					{
						foreach (Inventor.PartFeature fea in oPartFeatures)
						{
							if (fea is Inventor.ThreadFeature)
							{
								var threadFeature = (Inventor.ThreadFeature)fea;
								this.ThreadfeatureUmbenennen(threadFeature, settingString);
							}
						}
					}
					if (oUserFeatures != null)
					{
						foreach (object generic_fea in oUserFeatures)
						{
							if (generic_fea is Inventor.ThreadFeature)
							{
								var threadFeature = (Inventor.ThreadFeature)generic_fea;
								this.ThreadfeatureUmbenennen(threadFeature, settingString);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// One failure stops the rest of the passes, but renames already made stay and the
				// transaction is still ended below.
				MessageBox.Show(this, EmbeddedStringTable.Lookup(22689) + ex.Message, EmbeddedStringTable.Lookup(22984), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			}

			// Runs after both success and error, so the transaction is never left open.
			oTransaction.End();

			DataTable settings = StandardAddInServer.LoadSettings(EmbeddedStringTable.Lookup(17603), regvalue);
			string node = EmbeddedStringTable.Lookup(24026);
			bool changed = false;
			// The non-short-circuit |= makes every update call run, so all eight values are
			// written to the table even after the first change is found.
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(22617), this.cbBohrungen.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(22598), this.cbFasen.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(22576), this.cbRundungenUmbenennen.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(22556), this.cbGewinde.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(22539), this.cbAttributeLoeschen.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(23061), this.cbArbeitsebenen.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(23045), this.cbUpdateDrawing.Checked.ToString());
			changed |= StandardAddInServer.DataTableContainsUpdate(settings, regvalue + node + EmbeddedStringTable.Lookup(24040), this.txtPrefix.Text);
			// The settings file is only written when at least one value differs from what was
			// stored.
			if (changed)
			{
				StandardAddInServer.SaveSettings(EmbeddedStringTable.Lookup(17603), settings);
			}
			// The form closes after every completed run, whether or not anything was renamed.
			this.Close();
		}

		/// <summary>
		/// Renames one fillet from its first dimension value plus a running number, keeping the
		/// suffix that starts at the marker oEP.
		/// </summary>
		private void RundungsfeatureUmbenennen(Inventor.FilletFeature fea, string oEP)
		{
			try
			{
				// Only up-to-date or suppressed features are renamed; sick or
				// unsuppressed-but-failing features keep their names.
				if (fea.HealthStatus != Inventor.HealthStatusEnum.kUpToDateHealth && !fea.Suppressed)
				{
					return;
				}

				string new_name = "";
				if (oEP != "")
				{
					// Everything from the first occurrence of the marker onward is kept. Example:
					// marker "#" in "R5_2#A" keeps "#A", which is appended to the new name.
					int p = fea.Name.IndexOf(oEP);
					if (p > -1)
					{
						new_name = fea.Name.Substring(p);
					}
				}

				string tol = "";
				int count = 0;
				Inventor.FeatureDimensions dim = null;
				// Reading dimensions or their count can throw for some fillets; then tol stays
				// empty and the name is built without a value.
				try
				{
					dim = fea.FeatureDimensions;
				}
				catch { }
				if (dim != null)
				{
					try
					{
						count = dim.Count;
					}
					catch { }
					if (count > 0)
					{
						tol = this.unitsOfMeasure.GetStringFromValue((double)dim[1].Parameter.Value, EmbeddedStringTable.Lookup(25511));
					}
				}

				int i = 1;
				bool renamed = false;
				// The name setter throws when the name is taken, so i counts up until a free
				// number is found. Example: if the name ending in 1 exists, the catch raises i to
				// 2 and the loop tries again.
				do
				{
					try
					{
						if (tol.Length > 0)
						{
							fea.Name = string.Concat(new string[] { EmbeddedStringTable.Lookup(25504), tol, EmbeddedStringTable.Lookup(25496), i.ToString(), new_name });
						}
						else
						{
							fea.Name = EmbeddedStringTable.Lookup(25498) + i.ToString() + new_name;
						}
						renamed = true;
					}
					catch
					{
						fea.Name = fea.Name;
						i++;
					}
				}
				while (!renamed);
			}
			catch
			{
				MessageBox.Show(this, EmbeddedStringTable.Lookup(25477) + fea.Name + EmbeddedStringTable.Lookup(25440), EmbeddedStringTable.Lookup(25357), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Builds a chamfer name from its one or two dimension values and a running number; chamfer
		/// definition types other than the three handled here keep their names.
		/// </summary>
		private void FasefeatureUmbenennen(Inventor.ChamferFeature fea, string oEP)
		{
			try
			{
				if (fea.HealthStatus != Inventor.HealthStatusEnum.kUpToDateHealth && !fea.Suppressed)
				{
					return;
				}

				string new_name = "";
				if (oEP != "")
				{
					int p = fea.Name.IndexOf(oEP);
					if (p > -1)
					{
						new_name = fea.Name.Substring(p);
					}
				}

				int i = 1;
				bool renamed = false;
				if (fea.DefinitionType == Inventor.ChamferTypeEnum.kDistance)
				{
					// FeatureDimensions is one-based; a distance chamfer uses only its first
					// dimension.
					string abstand = this.unitsOfMeasure.GetStringFromValue((double)fea.FeatureDimensions[1].Parameter.Value, EmbeddedStringTable.Lookup(25325));
					do
					{
						try
						{
							fea.Name = string.Concat(new string[] { EmbeddedStringTable.Lookup(25326), abstand, EmbeddedStringTable.Lookup(25316), i.ToString(), new_name });
							renamed = true;
						}
						catch
						{
							fea.Name = fea.Name;
							i++;
						}
					}
					while (!renamed);
				}
				else if (fea.DefinitionType == Inventor.ChamferTypeEnum.kDistanceAndAngle)
				{
					string abstand = this.unitsOfMeasure.GetStringFromValue((double)fea.FeatureDimensions[1].Parameter.Value, EmbeddedStringTable.Lookup(25325));
					// The second dimension is formatted with a different unit string from the
					// distance, so it is shown as an angle.
					string winkel = this.unitsOfMeasure.GetStringFromValue((double)fea.FeatureDimensions[2].Parameter.Value, EmbeddedStringTable.Lookup(25318));
					do
					{
						try
						{
							fea.Name = string.Concat(new string[] { EmbeddedStringTable.Lookup(25326), abstand, EmbeddedStringTable.Lookup(25314), winkel, EmbeddedStringTable.Lookup(25316), i.ToString(), new_name });
							renamed = true;
						}
						catch
						{
							fea.Name = fea.Name;
							i++;
						}
					}
					while (!renamed);
				}
				else if (fea.DefinitionType == Inventor.ChamferTypeEnum.kTwoDistances)
				{
					string abstand1 = this.unitsOfMeasure.GetStringFromValue((double)fea.FeatureDimensions[1].Parameter.Value, EmbeddedStringTable.Lookup(25325));
					string abstand2 = this.unitsOfMeasure.GetStringFromValue((double)fea.FeatureDimensions[2].Parameter.Value, EmbeddedStringTable.Lookup(25325));
					do
					{
						try
						{
							fea.Name = string.Concat(new string[] { EmbeddedStringTable.Lookup(25326), abstand1, EmbeddedStringTable.Lookup(25314), abstand2, EmbeddedStringTable.Lookup(25316), i.ToString(), new_name });
							renamed = true;
						}
						catch
						{
							fea.Name = fea.Name;
							i++;
						}
					}
					while (!renamed);
				}
			}
			catch
			{
				MessageBox.Show(this, EmbeddedStringTable.Lookup(25310) + fea.Name + EmbeddedStringTable.Lookup(25269), EmbeddedStringTable.Lookup(25190), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Returns an empty string when the tolerance option is off; otherwise it returns the
		/// formatted tolerance wrapped between two looked-up strings, and other tolerance types
		/// give just the wrapper with nothing between.
		/// </summary>
		private string ToleranzUmbenennen(Inventor.Tolerance tolObj)
		{
			if (!this.cbToleranzen.Checked)
			{
				return "";
			}

			string mitKlammern = "";
			string TolOben = "";
			string TolUnten = "";
			Inventor.ToleranceTypeEnum toltype = tolObj.ToleranceType;
			switch (toltype)
			{
				case Inventor.ToleranceTypeEnum.kSymmetricTolerance:
					// Rounded to four decimals before formatting. Example: an Upper of 0.012349
					// becomes 0.0123.
					TolOben = this.unitsOfMeasure.GetStringFromValue(Math.Round((double)tolObj.Upper, 4), EmbeddedStringTable.Lookup(29558));
					mitKlammern = EmbeddedStringTable.Lookup(29555) + TolOben;
					break;
				case Inventor.ToleranceTypeEnum.kDeviationTolerance:
				case Inventor.ToleranceTypeEnum.kLimitsStackedTolerance:
				case Inventor.ToleranceTypeEnum.kLimitLinearTolerance:
					TolOben = this.unitsOfMeasure.GetStringFromValue(Math.Round((double)tolObj.Upper, 4), EmbeddedStringTable.Lookup(29558));
					TolUnten = this.unitsOfMeasure.GetStringFromValue(Math.Round((double)tolObj.Lower, 4), EmbeddedStringTable.Lookup(29558));
					mitKlammern = TolOben + EmbeddedStringTable.Lookup(29551) + TolUnten;
					break;
				case Inventor.ToleranceTypeEnum.kLimitsFitsStackedTolerance:
				case Inventor.ToleranceTypeEnum.kLimitsFitsLinearTolerance:
				case Inventor.ToleranceTypeEnum.kLimitsFitsShowTolerance:
				case Inventor.ToleranceTypeEnum.kLimitsFitsShowSizeTolerance:
					// Fit tolerances are stored as text, such as hole and shaft fit codes, and are
					// joined without a separator.
					TolOben = tolObj.HoleTolerance;
					TolUnten = tolObj.ShaftTolerance;
					mitKlammern = TolOben + TolUnten;
					break;
			}
			return EmbeddedStringTable.Lookup(29470) + mitKlammern + EmbeddedStringTable.Lookup(29464);
		}

		/// <summary>
		/// Names a thread from its designation, adds the depth when it is not a full-depth thread,
		/// then appends a running number and the kept suffix.
		/// </summary>
		private void ThreadfeatureUmbenennen(Inventor.ThreadFeature fea, string oEP)
		{
			try
			{
				if (fea.HealthStatus != Inventor.HealthStatusEnum.kUpToDateHealth && !fea.Suppressed)
				{
					return;
				}

				string new_name = "";
				if (oEP != "")
				{
					int p = fea.Name.IndexOf(oEP);
					if (p > -1)
					{
						new_name = fea.Name.Substring(p);
					}
				}

				string new_name2 = fea.ThreadInfo.ThreadDesignation;
				if (!fea.FullThreadDepth)
				{
					new_name2 = new_name2 + EmbeddedStringTable.Lookup(29286) + this.unitsOfMeasure.GetStringFromValue((double)fea.ThreadDepth.Value, EmbeddedStringTable.Lookup(29282));
				}

				int i = 1;
				string newName;
				do
				{
					// The candidate name is rebuilt on each pass so the loop can compare it with
					// what the feature reports back.
					newName = new_name2 + EmbeddedStringTable.Lookup(29279) + Convert.ToString(i) + new_name;
					try
					{
						fea.Name = newName;
					}
					catch
					{
						fea.Name = fea.Name;
						i++;
					}
				}
				while (fea.Name != newName);
			}
			catch
			{
				MessageBox.Show(this, EmbeddedStringTable.Lookup(29273) + fea.Name + EmbeddedStringTable.Lookup(30146), EmbeddedStringTable.Lookup(30063), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		private void BohrungUmbenennen(Inventor.HoleFeature fea, string oEP)
		{
			try
			{
				if (fea.HealthStatus != Inventor.HealthStatusEnum.kUpToDateHealth && !fea.Suppressed)
				{
					return;
				}

				string new_name = "";
				if (oEP != "")
				{
					int p = fea.Name.IndexOf(oEP);
					if (p > -1)
					{
						new_name = fea.Name.Substring(p);
					}
				}

				// The diameter, with the tolerance of its parameter when that option is on, e.g. "Bohrung Ø10 mm_1".
				string durchmesser = this.unitsOfMeasure.GetStringFromValue((double)fea.HoleDiameter.Value, "mm") + this.ToleranzUmbenennen(fea.HoleDiameter.Tolerance);
				int i = 1;
				bool renamed = false;
				do
				{
					try
					{
						fea.Name = "Bohrung Ø" + durchmesser + "_" + i.ToString() + new_name;
						renamed = true;
					}
					catch
					{
						fea.Name = fea.Name;
						i++;
					}
				}
				while (!renamed);
			}
			catch
			{
				MessageBox.Show(this, "Die Bohrung " + fea.Name + " konnte nicht umbenannt werden.", "Bohrung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Names one work plane with a running number and the kept suffix; unlike the feature
		/// renames, it has no health check.
		/// </summary>
		private void Umbenennen(Inventor.WorkPlane oWorkPlane, string oEP)
		{
			try
			{
				string new_name = "";
				if (oEP != "")
				{
					int p = oWorkPlane.Name.IndexOf(oEP);
					if (p > -1)
					{
						new_name = oWorkPlane.Name.Substring(p);
					}
				}

				// Work planes are numbered in their order, e.g. "Arbeitsebene_1", the kept suffix after the number.
				int i = 1;
				bool renamed = false;
				do
				{
					try
					{
						oWorkPlane.Name = "Arbeitsebene_" + i.ToString() + new_name;
						renamed = true;
					}
					catch
					{
						oWorkPlane.Name = oWorkPlane.Name;
						i++;
					}
				}
				while (!renamed);
			}
			catch
			{
				MessageBox.Show(this, "Die Arbeitsebene " + oWorkPlane.Name + " konnte nicht umbenannt werden.", "Arbeitsebene", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// The button also has DialogResult Cancel and is the form's CancelButton, so Esc takes the
		/// same path.
		/// </summary>
		private void btnCancel_Click_1(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// F1 help: part documents open one topic, every other document type opens another, both
		/// prefixed with the caption.
		/// </summary>
		private void frmBrowsernamenIPT_HelpRequested(object sender, HelpEventArgs e)
		{
			if (this.inventorApp.ActiveDocument is Inventor.PartDocument)
			{
				StandardAddInServer.ShowHelp(this.caption + EmbeddedStringTable.Lookup(29929));
				return;
			}
			StandardAddInServer.ShowHelp(this.caption + EmbeddedStringTable.Lookup(29925));
		}

		/// <summary>
		/// Shows the same kind of topic choice for the title-bar help button; setting Cancel stops
		/// WinForms from entering its help cursor mode.
		/// </summary>
		private void frmBrowsernamenIPT_HelpButtonClicked(object sender, CancelEventArgs e)
		{
			if (this.inventorApp.ActiveDocument is Inventor.PartDocument)
			{
				StandardAddInServer.ShowHelp(this.caption + EmbeddedStringTable.Lookup(29905));
			}
			else
			{
				StandardAddInServer.ShowHelp(this.caption + EmbeddedStringTable.Lookup(29901));
			}
			e.Cancel = true;
		}

		private void frmBrowsernamenIPT_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Undoes the disable done in the constructor; it runs for every close path, including
			// the self-close from Load.
			this.buttonDefinition.Enabled = true;
		}

		private void panel2_Paint(object sender, PaintEventArgs e)
		{
		}

		private void btnChanger_Click(object sender, EventArgs e)
		{
			// The configuration dialog needs a configuration prefix. After it closes, the options
			// are reread.
			if (string.IsNullOrEmpty(this.EiPrefix.Trim()))
			{
				MessageBox.Show(this, EmbeddedStringTable.Lookup(29869), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			int iTarget = this.inventorApp.MainFrameHWND;
			// Opens the configuration dialog with Inventor's main window handle passed as text.
			frmKonfig i = new frmKonfig(this.inventorApp, EmbeddedStringTable.Lookup(29773), null, iTarget.ToString());
			string path = "";
			// The tab is chosen by the enum member's name as text.
			path = path + frmKonfig.TabPageListe.Änderungseinstellung.ToString();
			i.SpringeZurTabPage(path);
			i.ShowDialog();
			this.konfigLesen();
		}

		private void SettingsIPT_Closing(object sender, FormClosingEventArgs e)
		{
			// Stored here and read back in the constructor, which checks that it is still on a
			// screen.
			Properties.Settings.Default.BrowsernamenIptLetztePos = this.Location;
			Properties.Settings.Default.Save();
		}

		private void btnHilfe_Click(object sender, EventArgs e)
		{
			if (this.inventorApp.ActiveDocument is Inventor.PartDocument)
			{
				StandardAddInServer.ShowHelp(this.caption + EmbeddedStringTable.Lookup(29714));
				return;
			}
			StandardAddInServer.ShowHelp(this.caption + EmbeddedStringTable.Lookup(30716));
		}

		/// <summary>
		/// Disposes the designer-created components, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires OK to ownAction and Load, FormClosing, FormClosed and the
		/// help events to their handlers; the form has no border, so the top panel serves as its
		/// title bar. Control names and texts come from the string table.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frmBrowsernamenIPT));
			this.btn_ok = new Button();
			this.cbBohrungen = new CheckBox();
			this.cbRundungenUmbenennen = new CheckBox();
			this.cbFasen = new CheckBox();
			this.cbGewinde = new CheckBox();
			this.btnCancel = new Button();
			this.textBox1 = new TextBox();
			this.checkBox1 = new CheckBox();
			this.label1 = new Label();
			this.panel1 = new Panel();
			this.checkBox2 = new CheckBox();
			this.checkBox3 = new CheckBox();
			this.checkBox4 = new CheckBox();
			this.checkBox5 = new CheckBox();
			this.txtPrefix = new TextBox();
			this.lblPrefix = new Label();
			this.cbAttributeLoeschen = new CheckBox();
			this.lblKonfiguration = new Label();
			this.cbArbeitsebenen = new CheckBox();
			this.cbUpdateDrawing = new CheckBox();
			this.cbToleranzen = new CheckBox();
			this.cbGesperrteUeberspringen = new CheckBox();
			this.pnlTop = new Panel();
			this.lblBeschreibung = new Label();
			this.btnMinimieren = new Button();
			this.btnClose = new Button();
			this.lblSettings = new Label();
			this.linkLabel1 = new LinkLabel();
			this.pnlBottom = new Panel();
			this.btnHilfe = new Button();
			this.btnChanger = new Button();
			this.panel2 = new Panel();
			this.pictureBox1 = new PictureBox();
			this.pnlTop.SuspendLayout();
			this.pnlBottom.SuspendLayout();
			this.panel2.SuspendLayout();
			((ISupportInitialize)this.pictureBox1).BeginInit();
			this.SuspendLayout();
			// 
			// btn_ok
			// 
			this.btn_ok.Location = new Point(257, 11);
			this.btn_ok.Name = EmbeddedStringTable.Lookup(30665);
			this.btn_ok.Size = new Size(84, 23);
			this.btn_ok.TabIndex = 10;
			this.btn_ok.Text = EmbeddedStringTable.Lookup(30371);
			this.btn_ok.UseVisualStyleBackColor = true;
			this.btn_ok.Click += new EventHandler(this.ownAction);
			// 
			// cbBohrungen
			// 
			this.cbBohrungen.AutoSize = true;
			this.cbBohrungen.Location = new Point(16, 64);
			this.cbBohrungen.Margin = new Padding(3, 4, 3, 4);
			this.cbBohrungen.Name = EmbeddedStringTable.Lookup(30364);
			this.cbBohrungen.Size = new Size(84, 17);
			this.cbBohrungen.TabIndex = 2;
			this.cbBohrungen.Text = EmbeddedStringTable.Lookup(30348);
			this.cbBohrungen.UseVisualStyleBackColor = true;
			// 
			// cbRundungenUmbenennen
			// 
			this.cbRundungenUmbenennen.AutoSize = true;
			this.cbRundungenUmbenennen.Location = new Point(16, 89);
			this.cbRundungenUmbenennen.Margin = new Padding(3, 4, 3, 4);
			this.cbRundungenUmbenennen.Name = EmbeddedStringTable.Lookup(3507);
			this.cbRundungenUmbenennen.Size = new Size(62, 17);
			this.cbRundungenUmbenennen.TabIndex = 4;
			this.cbRundungenUmbenennen.Text = EmbeddedStringTable.Lookup(2662);
			this.cbRundungenUmbenennen.UseVisualStyleBackColor = true;
			// 
			// cbFasen
			// 
			this.cbFasen.AutoSize = true;
			this.cbFasen.Location = new Point(16, 114);
			this.cbFasen.Margin = new Padding(3, 4, 3, 4);
			this.cbFasen.Name = EmbeddedStringTable.Lookup(3472);
			this.cbFasen.Size = new Size(56, 17);
			this.cbFasen.TabIndex = 5;
			this.cbFasen.Text = EmbeddedStringTable.Lookup(2759);
			this.cbFasen.UseVisualStyleBackColor = true;
			// 
			// cbGewinde
			// 
			this.cbGewinde.AutoSize = true;
			this.cbGewinde.Location = new Point(16, 139);
			this.cbGewinde.Margin = new Padding(3, 4, 3, 4);
			this.cbGewinde.Name = EmbeddedStringTable.Lookup(2655);
			this.cbGewinde.Size = new Size(72, 17);
			this.cbGewinde.TabIndex = 6;
			this.cbGewinde.Text = EmbeddedStringTable.Lookup(30379);
			this.cbGewinde.UseVisualStyleBackColor = true;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(347, 11);
			this.btnCancel.Name = EmbeddedStringTable.Lookup(2621);
			this.btnCancel.Size = new Size(84, 23);
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = EmbeddedStringTable.Lookup(2588);
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click_1);
			// 
			// textBox1
			// 
			this.textBox1.Location = new Point(290, 142);
			this.textBox1.Name = EmbeddedStringTable.Lookup(3045);
			this.textBox1.Size = new Size(26, 20);
			this.textBox1.TabIndex = 15;
			// 
			// checkBox1
			// 
			this.checkBox1.AutoSize = true;
			this.checkBox1.Location = new Point(206, 16);
			this.checkBox1.Name = EmbeddedStringTable.Lookup(3031);
			this.checkBox1.Size = new Size(149, 17);
			this.checkBox1.TabIndex = 13;
			this.checkBox1.Text = EmbeddedStringTable.Lookup(2086);
			this.checkBox1.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(203, 145);
			this.label1.Name = EmbeddedStringTable.Lookup(30469);
			this.label1.Size = new Size(81, 13);
			this.label1.TabIndex = 14;
			this.label1.Text = EmbeddedStringTable.Lookup(30436);
			// 
			// panel1
			// 
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = EmbeddedStringTable.Lookup(30409);
			this.panel1.Size = new Size(40, 50);
			this.panel1.TabIndex = 9;
			// 
			// checkBox2
			// 
			this.checkBox2.AutoSize = true;
			this.checkBox2.Location = new Point(206, 115);
			this.checkBox2.Name = EmbeddedStringTable.Lookup(30406);
			this.checkBox2.Size = new Size(68, 17);
			this.checkBox2.TabIndex = 8;
			this.checkBox2.Text = EmbeddedStringTable.Lookup(30379);
			this.checkBox2.UseVisualStyleBackColor = true;
			// 
			// checkBox3
			// 
			this.checkBox3.AutoSize = true;
			this.checkBox3.Location = new Point(206, 91);
			this.checkBox3.Name = EmbeddedStringTable.Lookup(2779);
			this.checkBox3.Size = new Size(55, 17);
			this.checkBox3.TabIndex = 7;
			this.checkBox3.Text = EmbeddedStringTable.Lookup(2759);
			this.checkBox3.UseVisualStyleBackColor = true;
			// 
			// checkBox4
			// 
			this.checkBox4.AutoSize = true;
			this.checkBox4.Location = new Point(206, 67);
			this.checkBox4.Name = EmbeddedStringTable.Lookup(2735);
			this.checkBox4.Size = new Size(60, 17);
			this.checkBox4.TabIndex = 6;
			this.checkBox4.Text = EmbeddedStringTable.Lookup(2662);
			this.checkBox4.UseVisualStyleBackColor = true;
			// 
			// checkBox5
			// 
			this.checkBox5.AutoSize = true;
			this.checkBox5.Location = new Point(206, 43);
			this.checkBox5.Name = EmbeddedStringTable.Lookup(2931);
			this.checkBox5.Size = new Size(78, 17);
			this.checkBox5.TabIndex = 5;
			this.checkBox5.Text = EmbeddedStringTable.Lookup(30348);
			this.checkBox5.UseVisualStyleBackColor = true;
			// 
			// txtPrefix
			// 
			this.txtPrefix.Location = new Point(112, 191);
			this.txtPrefix.Name = EmbeddedStringTable.Lookup(2916);
			this.txtPrefix.Size = new Size(26, 22);
			this.txtPrefix.TabIndex = 9;
			// 
			// lblPrefix
			// 
			this.lblPrefix.AutoSize = true;
			this.lblPrefix.Location = new Point(16, 194);
			this.lblPrefix.Margin = new Padding(3, 4, 3, 4);
			this.lblPrefix.Name = EmbeddedStringTable.Lookup(2138);
			this.lblPrefix.Size = new Size(87, 13);
			this.lblPrefix.TabIndex = 8;
			this.lblPrefix.Text = EmbeddedStringTable.Lookup(30436);
			// 
			// cbAttributeLoeschen
			// 
			this.cbAttributeLoeschen.AutoSize = true;
			this.cbAttributeLoeschen.Location = new Point(16, 32);
			this.cbAttributeLoeschen.Margin = new Padding(3, 4, 3, 4);
			this.cbAttributeLoeschen.Name = EmbeddedStringTable.Lookup(2111);
			this.cbAttributeLoeschen.Size = new Size(160, 17);
			this.cbAttributeLoeschen.TabIndex = 1;
			this.cbAttributeLoeschen.Text = EmbeddedStringTable.Lookup(2086);
			this.cbAttributeLoeschen.UseVisualStyleBackColor = true;
			// 
			// lblKonfiguration
			// 
			this.lblKonfiguration.AutoSize = true;
			this.lblKonfiguration.Location = new Point(5, 31);
			this.lblKonfiguration.Name = EmbeddedStringTable.Lookup(2441);
			this.lblKonfiguration.Size = new Size(166, 13);
			this.lblKonfiguration.TabIndex = 13;
			this.lblKonfiguration.Text = EmbeddedStringTable.Lookup(2380);
			// 
			// cbArbeitsebenen
			// 
			this.cbArbeitsebenen.AutoSize = true;
			this.cbArbeitsebenen.Location = new Point(16, 164);
			this.cbArbeitsebenen.Margin = new Padding(3, 4, 3, 4);
			this.cbArbeitsebenen.Name = EmbeddedStringTable.Lookup(2345);
			this.cbArbeitsebenen.Size = new Size(101, 17);
			this.cbArbeitsebenen.TabIndex = 7;
			this.cbArbeitsebenen.Text = EmbeddedStringTable.Lookup(2324);
			this.cbArbeitsebenen.UseVisualStyleBackColor = true;
			// 
			// cbUpdateDrawing
			// 
			this.cbUpdateDrawing.AutoSize = true;
			this.cbUpdateDrawing.Location = new Point(234, 193);
			this.cbUpdateDrawing.Name = EmbeddedStringTable.Lookup(30662);
			this.cbUpdateDrawing.Size = new Size(227, 17);
			this.cbUpdateDrawing.TabIndex = 14;
			this.cbUpdateDrawing.Text = EmbeddedStringTable.Lookup(30557);
			this.cbUpdateDrawing.UseVisualStyleBackColor = true;
			this.cbUpdateDrawing.Visible = false;
			// 
			// cbToleranzen
			// 
			this.cbToleranzen.AutoSize = true;
			this.cbToleranzen.Location = new Point(112, 64);
			this.cbToleranzen.Name = EmbeddedStringTable.Lookup(30516);
			this.cbToleranzen.Size = new Size(132, 17);
			this.cbToleranzen.TabIndex = 3;
			this.cbToleranzen.Text = EmbeddedStringTable.Lookup(30489);
			this.cbToleranzen.UseVisualStyleBackColor = true;
			// 
			// cbGesperrteUeberspringen
			// 
			this.cbGesperrteUeberspringen.AutoSize = true;
			this.cbGesperrteUeberspringen.Checked = true;
			this.cbGesperrteUeberspringen.CheckState = CheckState.Checked;
			this.cbGesperrteUeberspringen.Location = new Point(16, 7);
			this.cbGesperrteUeberspringen.Margin = new Padding(3, 4, 3, 4);
			this.cbGesperrteUeberspringen.Name = EmbeddedStringTable.Lookup(2582);
			this.cbGesperrteUeberspringen.Size = new Size(271, 17);
			this.cbGesperrteUeberspringen.TabIndex = 0;
			this.cbGesperrteUeberspringen.Text = EmbeddedStringTable.Lookup(3566);
			this.cbGesperrteUeberspringen.UseVisualStyleBackColor = true;
			// 
			// pnlTop
			// 
			this.pnlTop.BackColor = Color.White;
			this.pnlTop.Controls.Add(this.lblBeschreibung);
			this.pnlTop.Controls.Add(this.btnMinimieren);
			this.pnlTop.Controls.Add(this.btnClose);
			this.pnlTop.Controls.Add(this.lblSettings);
			this.pnlTop.Controls.Add(this.linkLabel1);
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Location = new Point(0, 0);
			this.pnlTop.Name = EmbeddedStringTable.Lookup(2838);
			this.pnlTop.Size = new Size(501, 69);
			this.pnlTop.TabIndex = 79;
			// 
			// lblBeschreibung
			// 
			this.lblBeschreibung.AutoSize = true;
			this.lblBeschreibung.Location = new Point(13, 43);
			this.lblBeschreibung.Name = EmbeddedStringTable.Lookup(2826);
			this.lblBeschreibung.Size = new Size(104, 13);
			this.lblBeschreibung.TabIndex = 3;
			this.lblBeschreibung.Text = EmbeddedStringTable.Lookup(2804);
			// 
			// btnMinimieren
			// 
			this.btnMinimieren.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnMinimieren.FlatAppearance.BorderSize = 0;
			this.btnMinimieren.FlatStyle = FlatStyle.Flat;
			this.btnMinimieren.Font = new Font(EmbeddedStringTable.Lookup(2476), 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.btnMinimieren.Location = new Point(447, 3);
			this.btnMinimieren.Name = EmbeddedStringTable.Lookup(2461);
			this.btnMinimieren.Size = new Size(24, 24);
			this.btnMinimieren.TabIndex = 1;
			this.btnMinimieren.Text = EmbeddedStringTable.Lookup(2445);
			this.btnMinimieren.UseVisualStyleBackColor = true;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnClose.DialogResult = DialogResult.Cancel;
			this.btnClose.FlatAppearance.BorderSize = 0;
			this.btnClose.FlatStyle = FlatStyle.Flat;
			this.btnClose.Font = new Font(EmbeddedStringTable.Lookup(2476), 9.75F, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.btnClose.Location = new Point(474, 3);
			this.btnClose.Name = EmbeddedStringTable.Lookup(30265);
			this.btnClose.Size = new Size(24, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = EmbeddedStringTable.Lookup(30230);
			this.btnClose.UseVisualStyleBackColor = true;
			// 
			// lblSettings
			// 
			this.lblSettings.AutoSize = true;
			this.lblSettings.Font = new Font(EmbeddedStringTable.Lookup(2553), 15.75F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblSettings.ForeColor = Color.FromArgb(8, 82, 161);
			this.lblSettings.Location = new Point(3, 9);
			this.lblSettings.Name = EmbeddedStringTable.Lookup(2544);
			this.lblSettings.Size = new Size(291, 30);
			this.lblSettings.TabIndex = 0;
			this.lblSettings.Text = EmbeddedStringTable.Lookup(2532);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new Point(366, 43);
			this.linkLabel1.Margin = new Padding(0);
			this.linkLabel1.Name = EmbeddedStringTable.Lookup(3008);
			this.linkLabel1.Size = new Size(126, 13);
			this.linkLabel1.TabIndex = 32;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = EmbeddedStringTable.Lookup(2991);
			// 
			// pnlBottom
			// 
			this.pnlBottom.BackColor = Color.White;
			this.pnlBottom.Controls.Add(this.btnHilfe);
			this.pnlBottom.Controls.Add(this.btnChanger);
			this.pnlBottom.Controls.Add(this.btnCancel);
			this.pnlBottom.Controls.Add(this.btn_ok);
			this.pnlBottom.Controls.Add(this.lblKonfiguration);
			this.pnlBottom.Dock = DockStyle.Bottom;
			this.pnlBottom.Location = new Point(0, 297);
			this.pnlBottom.Name = EmbeddedStringTable.Lookup(2314);
			this.pnlBottom.Size = new Size(501, 53);
			this.pnlBottom.TabIndex = 80;
			// 
			// btnHilfe
			// 
			this.btnHilfe.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnHilfe.Image = Properties.Resources.ImageResource036;
			this.btnHilfe.Location = new Point(438, 11);
			this.btnHilfe.Name = EmbeddedStringTable.Lookup(2262);
			this.btnHilfe.Size = new Size(24, 24);
			this.btnHilfe.TabIndex = 50;
			this.btnHilfe.UseVisualStyleBackColor = true;
			this.btnHilfe.Click += new EventHandler(this.btnHilfe_Click);
			// 
			// btnChanger
			// 
			this.btnChanger.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnChanger.Image = Properties.Resources.ImageResource086;
			this.btnChanger.Location = new Point(468, 11);
			this.btnChanger.Name = EmbeddedStringTable.Lookup(2785);
			this.btnChanger.Size = new Size(24, 24);
			this.btnChanger.TabIndex = 29;
			this.btnChanger.UseVisualStyleBackColor = true;
			this.btnChanger.Click += new EventHandler(this.btnChanger_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = SystemColors.Control;
			this.panel2.Controls.Add(this.pictureBox1);
			this.panel2.Controls.Add(this.cbGesperrteUeberspringen);
			this.panel2.Controls.Add(this.cbBohrungen);
			this.panel2.Controls.Add(this.cbRundungenUmbenennen);
			this.panel2.Controls.Add(this.cbUpdateDrawing);
			this.panel2.Controls.Add(this.cbFasen);
			this.panel2.Controls.Add(this.cbToleranzen);
			this.panel2.Controls.Add(this.cbGewinde);
			this.panel2.Controls.Add(this.cbAttributeLoeschen);
			this.panel2.Controls.Add(this.cbArbeitsebenen);
			this.panel2.Controls.Add(this.lblPrefix);
			this.panel2.Controls.Add(this.txtPrefix);
			this.panel2.Dock = DockStyle.Fill;
			this.panel2.Location = new Point(0, 69);
			this.panel2.Name = EmbeddedStringTable.Lookup(2889);
			this.panel2.Size = new Size(501, 228);
			this.panel2.TabIndex = 81;
			this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = (Image)resources.GetObject(EmbeddedStringTable.Lookup(2868));
			this.pictureBox1.Location = new Point(330, 26);
			this.pictureBox1.Name = EmbeddedStringTable.Lookup(30692);
			this.pictureBox1.Size = new Size(137, 178);
			this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// frmBrowsernamenIPT
			// 
			this.AcceptButton = this.btn_ok;
			this.AutoScaleDimensions = new SizeF(96F, 96F);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(501, 350);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.pnlBottom);
			this.Controls.Add(this.pnlTop);
			this.Font = new Font(EmbeddedStringTable.Lookup(2553), 8.25F);
			this.ForeColor = Color.FromArgb(96, 95, 94);
			this.FormBorderStyle = FormBorderStyle.None;
			this.HelpButton = true;
			this.Icon = (Icon)resources.GetObject(EmbeddedStringTable.Lookup(2254));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = EmbeddedStringTable.Lookup(2197);
			this.Text = EmbeddedStringTable.Lookup(2173);
			this.HelpButtonClicked += new CancelEventHandler(this.frmBrowsernamenIPT_HelpButtonClicked);
			this.FormClosing += new FormClosingEventHandler(this.SettingsIPT_Closing);
			this.FormClosed += new FormClosedEventHandler(this.frmBrowsernamenIPT_FormClosed);
			this.Load += new EventHandler(this.frmBrowsernamenIPT_Load);
			this.HelpRequested += new HelpEventHandler(this.frmBrowsernamenIPT_HelpRequested);
			this.pnlTop.ResumeLayout(false);
			this.pnlTop.PerformLayout();
			this.pnlBottom.ResumeLayout(false);
			this.pnlBottom.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((ISupportInitialize)this.pictureBox1).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Win32 index for the owner window handle, used with SetWindowLong in the constructor.
		/// </summary>
		public static readonly int GWL_HWNDPARENT = -8;
	}
}

/*
 * Loads, checks and saves the settings of two option pages of a configuration form and keeps their
 * dependent controls enabled or disabled. Entering the saving page loads each GroupBox on
 * flowPanel760, then the page itself, from settingsTable under KONFIGNAME. Leaving a page saves
 * the same controls in the same order. The opening page runs its checks first and returns without
 * saving on the first failure. The dialog buttons write their results and then click button4,
 * enabling it for just that click.
 */
using System;
using System.Windows.Forms;
using ITLib;
using InventorTools;
using Inventor;

namespace InventorTools
{
	public partial class frmKonfig
	{
		/// <summary>
		/// Validates the enabled option groups, then saves each GroupBox on flowPanel758 and the
		/// sending page itself. isDirty is cleared first and set back to true on any failed check,
		/// so a rejected save leaves the page marked unsaved.
		/// </summary>
		private void BeimOeffnen_Leave(System.Object sender, System.EventArgs e)
		{
			isDirty = false;
			if (checkBox688.Checked)
			{
				// When checkBox688 is checked, textBox689 is rejected if it is empty or if
				// IT.blIstZahl returns false for it.
				if ((textBox689.Text.Length == 0 || IT.blIstZahl(textBox689.Text) == false))
				{
					MessageBox.Show(this, StringResourceLoader.GetString(889), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					isDirty = true;
					return;
				}
			}
			if (checkBox694.Checked || checkBox693.Checked || checkBox692.Checked)
			{
				// At least one of the three boxes must hold text, and every box that holds text
				// must pass IT.blIstZahl. Empty boxes are allowed beside a filled one. For example
				// "", "5", "" passes, while all three empty fails.
				if (textBox695.Text.Length + textBox699.Text.Length + textBox698.Text.Length == 0
					|| (textBox695.Text.Length > 0 && IT.blIstZahl(textBox695.Text) == false)
					|| (textBox699.Text.Length > 0 && IT.blIstZahl(textBox699.Text) == false)
					|| (textBox698.Text.Length > 0 && IT.blIstZahl(textBox698.Text) == false))
				{
					MessageBox.Show(this, StringResourceLoader.GetString(803), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					isDirty = true;
					return;
				}
			}
			// docDrawing is kept only when comboBox487.Tag holds a DrawingDocument. It is read
			// before the checks so that IT.DocFrozen(false, …) can run after a successful save.
			DrawingDocument docDrawing = default(DrawingDocument);
			if (comboBox487.Tag is DrawingDocument)
			{
				docDrawing = (DrawingDocument)comboBox487.Tag;
			}
			if (this.checkBox491.Checked == true)
			{
				if (this.textBox498.Text.Length == 0)
				{
					MessageBox.Show(this, StringResourceLoader.GetString(830), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					isDirty = true;
					return;
				}

				if (IT.blIstZahl(this.textBox490.Text) == false)
				{
					MessageBox.Show(this, StringResourceLoader.GetString(7393), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					isDirty = true;
					return;
				}


				if ((this.comboBox487.SelectedIndex == -1))
				{
					MessageBox.Show(this, StringResourceLoader.GetString(7363), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					isDirty = true;
					return;
				}

			}
			if (this.chkTe3DInventorTabpageEinschalten.Checked == true)
			{
				// Unlike the checks above, all five combo boxes are checked before returning.
				// Their messages are joined into one box, so the user sees every unselected entry
				// at once.
				var sMsg = "";
				if ((this.cbHalbautomatCncDrehNRe24.SelectedIndex == -1))
				{
					sMsg = sMsg + StringResourceLoader.GetString(7330);
					isDirty = true;
				}

				if ((this.cbHalbautomatCncDrehNRe32.SelectedIndex == -1))
				{
					sMsg = sMsg + StringResourceLoader.GetString(7297);
					isDirty = true;
				}

				if ((this.cbHalbautomatCncDrehNRe36.SelectedIndex == -1))
				{
					sMsg = sMsg + StringResourceLoader.GetString(7264);
					isDirty = true;
				}

				if ((this.cbHalbautomatCncDrehNRe60.SelectedIndex == -1))
				{
					sMsg = sMsg + StringResourceLoader.GetString(7239);
					isDirty = true;
				}

				if ((this.cbHalbautomatCncDrehNRe65.SelectedIndex == -1))
				{
					sMsg = sMsg + StringResourceLoader.GetString(7206);
					isDirty = true;
				}

				if (sMsg.Length > 0)
				{
					MessageBox.Show(this, StringResourceLoader.GetString(7173) + sMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			// The handler must be attached to a TabPage, or this cast throws InvalidCastException.
			var tp = (TabPage)sender;
			foreach (Control c in flowPanel758.Controls)
			{
				if (c is GroupBox)
				{
					SaveControlValues(c, c.Name);
				}
			}
			// The page's own values are saved after those of its group boxes, matching the load
			// order in BeimSpeichern_Enter.
			SaveControlValues(tp, tp.Name);
			if ((docDrawing is object))
			{
				IT.DocFrozen(false, docDrawing);
			}
			// This flag is cleared only when the save succeeds. Every early return above leaves it
			// unchanged.
			ReiterBeimOeffnenAktiv = false;
		}
		
		private void BeimSpeichern_Enter(object sender, System.EventArgs e)
		{
			try
			{
				TabPage tp = (TabPage)sender;
				foreach (Control c in flowPanel760.Controls)
				{
					if (c is GroupBox)
					{
						LoadControlValues(c, c.Name, settingsTable, KONFIGNAME);
					}
				}
				LoadControlValues(tp, tp.Name, settingsTable, KONFIGNAME);
				// isLoaded stays false while enabled states are adjusted and is set true only at
				// the end. An exception therefore leaves it false.
				isLoaded = false;
				foreach (Control c in tp.Controls)
				{
					// checkBox152 and groupBox419 are skipped so the master checkbox stays usable
					// to turn the page back on.
					if (c != checkBox152 && c != groupBox419)
					{
						c.Enabled = checkBox152.Checked;
					}
				}
				// Any loaded value below 0.001, zero included, is replaced by 10.
				if ((double)numericUpDown645.Value < 0.001)
				{
					numericUpDown645.Value = 10;
				}
				textBox421.Enabled = checkBox418.Checked;
				button420.Enabled = checkBox418.Checked;
				textBox423.Enabled = checkBox418.Checked;
				button422.Enabled = checkBox418.Checked;
				isLoaded = true;
			}
			catch (Exception ex)
			{
				string fehler = StringResourceLoader.GetString(7657) + ex.Message;
				MessageBox.Show(this, fehler, StringResourceLoader.GetString(7573), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		
		private void UpdateTableControlsEnabled(object sender, System.EventArgs e)
		{
			// The sender must be a CheckBox nested somewhere inside a TabPage. The loop climbs the
			// Parent chain until it reaches that page.
			System.Windows.Forms.Control parent = (CheckBox)sender;
			while (!(parent is TabPage))
			{
				parent = parent.Parent;
			}
			var enumerator = ((TabPage)parent).Controls.GetEnumerator();
			while (enumerator.MoveNext())
			{
				var control = (Control)enumerator.Current;
				if (control is TableLayoutPanel)
				{
					var table = (TableLayoutPanel)control;
					foreach (Control child in table.Controls)
					{
						if (control != checkBox152 & control != groupBox419)
						{
							control.Enabled = checkBox152.Checked;
						}
					}
				}
				// Every direct child of the page except checkBox152 and groupBox419 takes its
				// enabled state from checkBox152.
				if (control != checkBox152 & control != groupBox419)
				{
					control.Enabled = checkBox152.Checked;
				}
			}
		}
		
		private void OnToggleEnabledChanged(object sender, System.EventArgs e)
		{
			// Only radioButton686 and radioButton685 follow checkBox538. radioButton687 is not
			// disabled here but still counts as an existing selection.
			radioButton686.Enabled = checkBox538.Checked;
			radioButton685.Enabled = checkBox538.Checked;
			if (checkBox538.Checked == true)
			{
				// When the option is switched on and no radio button is selected, radioButton686
				// becomes the default.
				if (!radioButton686.Checked && !radioButton685.Checked && !radioButton687.Checked)
				{
					radioButton686.Checked = true;
				}
			}
		}
		
		private void OnEditNamesClicked(object sender, System.EventArgs e)
		{
			frmNamenAbmaßeKonfigurieren dlg = new frmNamenAbmaßeKonfigurieren();
			// settingsTable is passed by ref, so the dialog may replace the table. On OK, button4
			// is enabled for the click because PerformClick raises no Click on a disabled button.
			// Its previous state is then restored.
			if (dlg.Showdialog(ref settingsTable, KONFIGNAME, StringResourceLoader.GetString(7541)) == DialogResult.OK)
			{
				bool wasEnabled = button4.Enabled;
				button4.Enabled = true;
				button4.PerformClick();
				button4.Enabled = wasEnabled;
			}
		}
		
		private void OnEditDimensionsClicked(object sender, System.EventArgs e)
		{
			frmNamenAbmaßeKonfigurieren dlg = new frmNamenAbmaßeKonfigurieren();
			// Same flow as OnEditNamesClicked; only the dialog caption resource differs.
			if (dlg.Showdialog(ref settingsTable, KONFIGNAME, StringResourceLoader.GetString(7490)) == DialogResult.OK)
			{
				bool wasEnabled = button4.Enabled;
				button4.Enabled = true;
				button4.PerformClick();
				button4.Enabled = wasEnabled;
			}
		}
		
		private void OnFavoriteColorsClicked(object sender, System.EventArgs e)
		{
			bool wert;
			frmBohrungsFavFarbenVerwalten fF = new InventorTools.frmBohrungsFavFarbenVerwalten();
			fF.dtFarbzuweisungen = frmBohrungsFavFarbenVerwalten.FarbzuweisungenImportieren();
			wert = false;
			// The flag is read from the row keyed KONFIGNAME plus a resource string. If TryParse
			// fails, wert stays false.
			bool.TryParse(cITKonfig.ZeileEnthält(settingsTable, KONFIGNAME + StringResourceLoader.GetString(7501)), out wert);
			fF.ProtokollZeigen = wert;
			// On cancel, neither the colour assignments nor the flag are written.
			if (fF.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			// The colour table is exported first, then the flag is written back, then button4 is
			// clicked to persist the change.
			frmBohrungsFavFarbenVerwalten.FarbzuweisungenExportieren(fF.dtFarbzuweisungen);
			wert = fF.ProtokollZeigen;
			cITKonfig.ZeileAktualisieren(settingsTable, KONFIGNAME + StringResourceLoader.GetString(7501), wert.ToString());
			bool wasEnabled = button4.Enabled;
			button4.Enabled = true;
			button4.PerformClick();
			button4.Enabled = wasEnabled;
		}
		
		private void OnFirstCheckedChanged(System.Object sender, System.EventArgs e)
		{
			textBox653.Enabled = checkBox655.Checked;
			// A default text is filled in only when the box is empty, so existing user text is
			// kept.
			if (checkBox655.Checked == true)
			{
				if (textBox653.Text.Length == 0)
				{
					textBox653.Text = StringResourceLoader.GetString(7479);
				}
			}
		}
		
		private void OnSecondCheckedChanged(object sender, System.EventArgs e)
		{
			textBox650.Enabled = checkBox652.Checked;
			// Same rule as OnFirstCheckedChanged, applied to textBox650 with its own default
			// resource.
			if (checkBox652.Checked == true)
			{
				if (textBox650.Text.Length == 0)
				{
					textBox650.Text = StringResourceLoader.GetString(7427);
				}
			}
		}
		
		private void OnSelectionChanged(System.Object sender, System.EventArgs e)
		{
			// The same four controls are set from checkBox418 when BeimSpeichern_Enter loads the
			// page.
			textBox421.Enabled = checkBox418.Checked;
			button420.Enabled = checkBox418.Checked;
			textBox423.Enabled = checkBox418.Checked;
			button422.Enabled = checkBox418.Checked;
		}
		
		private void OnBrowseFileClicked(System.Object sender, System.EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog();
			d.Title = StringResourceLoader.GetString(7439);
			// The starting folder comes from a resource string, not from the current textBox421
			// value.
			d.InitialDirectory = StringResourceLoader.GetString(7920);
			if (d.ShowDialog() == DialogResult.OK)
			{
				textBox421.Text = d.FileName;
			}
		}
		
		private void OnBrowseSecondFileClicked(System.Object sender, System.EventArgs e)
		{
			OpenFileDialog d = new OpenFileDialog();
			d.Title = StringResourceLoader.GetString(7851);
			// Only textBox423 is filled. Cancelling leaves it unchanged.
			d.InitialDirectory = StringResourceLoader.GetString(7884);
			if (d.ShowDialog() == DialogResult.OK)
			{
				textBox423.Text = d.FileName;
			}
		}

		private void MarkClosing()
		{
			isClosing = true;
		}
		
		private void BeimSpeichern_Leave(object sender, System.EventArgs e)
		{
			// isDirty is cleared before saving and is not set again when an exception occurs.
			// Group boxes saved before the failure keep their new values.
			isDirty = false;
			try
			{
				TabPage tp = (TabPage)sender;
				foreach (Control c in flowPanel760.Controls)
				{
					if (c is GroupBox)
					{
						SaveControlValues(c, c.Name);
					}
				}
				SaveControlValues(tp, tp.Name);
			}
			catch (Exception ex)
			{
				string fehler = StringResourceLoader.GetString(7804) + ex.Message;
				MessageBox.Show(this, fehler, StringResourceLoader.GetString(8168), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}
}

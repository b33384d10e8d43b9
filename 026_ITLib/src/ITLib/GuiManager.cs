/*
 * Reads a UTF-16 tooltip text file, walks a form's control tree and, for each named control, looks
 * up its header line to set the control's caption and tooltip. Controls with no header get a
 * visible name label queued in sLabels, which AddtooltipsToFile later attaches and can append to
 * the file as empty blocks. The private methods share static state: the file path, the dialog
 * (dlg) and the ToolTip (tt) must be set before HandleControls or ReadTooltipFile run. Long
 * tooltip lines are wrapped at whitespace by AddNewLinesForTooltip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ITLib
{
	/// <summary>
	/// Static class for handling tooltips from a text file.
	/// </summary>
	public static class GuiManager
	{
		/// <summary>
		/// Exposes a raw window handle as an IWin32Window so message boxes can be owned by dlg.
		/// </summary>
		public class WindowWrapper : System.Windows.Forms.IWin32Window
		{
			public WindowWrapper(IntPtr handle)
			{
				_hwnd = handle;
			}

			public IntPtr Handle
			{
				get { return _hwnd; }
			}

			private IntPtr _hwnd;
		}

		#region private vars
		static private string stringTooltipFile;
		static private System.Windows.Forms.Form dlg;
		static private System.Windows.Forms.ToolTip tt;
		/// <summary>
		/// Template text for the file format: comment lines start with two stars, Breite sets the
		/// wrap width, Anzeigedauer the display seconds, and each element has a bracketed block
		/// with caption and tooltip lines.
		/// </summary>
		const string standardTooltipFile = @"** Kommantarzeilen beginnen mit 2 Sternen.
**
** Breite= -> max. Breite des Hinweisfensters
** Anzeigedauer= -> Dauer in Sek. während der das Hinweisfenster gezeigt wird, wenn sich die Maus nicht bewegt.
**
** Jeder Block beginnt mit dem Namen des Elements in []
** Beschriftung= -> Text, den das Element selber anzeigt
** Hinweistext= -> Text, der beim überfahren mit der Maus angezeigt wird
**
** Zu jedem Elementr muss es einen [Eintrag] geben, dieser darf jedoch leer sein
** (ohne Angabe von Beschriftung / Hinweistext).
**
**
Breite=60
Anzeigedauer=5
**";
		/// <summary>
		/// Pairs a debug label with the control that will host it once AddtooltipsToFile runs.
		/// </summary>
		struct TooltipEntry
		{
			public System.Windows.Forms.Label TipLabel;
			public System.Windows.Forms.Control Host;
		}
		/// <summary>
		/// Collects debug labels from all HandleElement calls until AddtooltipsToFile adds them to
		/// their hosts.
		/// </summary>
		static private List<TooltipEntry> sLabels = new List<TooltipEntry>();
		/// <summary>
		/// Wrap width used by AddNewLinesForTooltip; ReadTooltipFile replaces it with any positive
		/// width value from the file.
		/// </summary>
		public static int maximumSingleLineTooltipLength = 60;
		#endregion private vars

		#region private functions
		/// <summary>
		/// Handles the tooltips from a <see cref="System.Windows.Forms.Control.ControlCollection"/>,
		/// calls itself recursively for groupboxes or panels, reads all controls and checks whether they're in the tooltip file, if so, adds the tooltip, using the HandleElement function.
		/// </summary>
		/// <param name="aControlS">System.Windows.Forms.Control.ControlCollection instance, usually from a dialog</param>
		/// <param name="tooltips">string[] of tooltips, to compare to</param>
		static private void HandleControls(System.Windows.Forms.Control.ControlCollection aControlS, string[] tooltips)
		{
			// Panels only recurse; group boxes, tab pages and split panels recurse and then get
			// their own lookup; other control types not listed are ignored.
			foreach (System.Windows.Forms.Control c in aControlS)
			{
				// debug labels created by this class are skipped
				if (c is System.Windows.Forms.Label && c.Name.StartsWith(Default.gfxGUIManager_Debugmodus_Hinweis))
				{
					continue;
				}
				if (c is System.Windows.Forms.Panel)
				{
					HandleControls(((System.Windows.Forms.Panel)c).Controls, tooltips);
				}
				else if (c is System.Windows.Forms.GroupBox)
				{
					HandleControls(((System.Windows.Forms.GroupBox)c).Controls, tooltips);
					HandleElement(c, tooltips);
				}
				else if (c is System.Windows.Forms.TabControl)
				{
					System.Windows.Forms.TabControl tc = (System.Windows.Forms.TabControl)c;
					foreach (System.Windows.Forms.TabPage page in tc.TabPages)
					{
						HandleControls(page.Controls, tooltips);
						HandleElement(page, tooltips);
					}
				}
				else if (c is System.Windows.Forms.SplitContainer)
				{
					System.Windows.Forms.SplitContainer sc = (System.Windows.Forms.SplitContainer)c;
					HandleControls(sc.Panel1.Controls, tooltips);
					HandleControls(sc.Panel2.Controls, tooltips);
					HandleElement(sc.Panel1, tooltips);
					HandleElement(sc.Panel2, tooltips);
				}
				else if (c is System.Windows.Forms.Label || c is System.Windows.Forms.Button || c is System.Windows.Forms.CheckBox || c is System.Windows.Forms.RadioButton || c is System.Windows.Forms.TextBox || c is System.Windows.Forms.NumericUpDown)
				{
					// only show tooltips if no child controls to avoid showing duplicate text in different tooltips
					HandleElement(c, tooltips);
				}
			}
		}

		/// <summary>
		/// Reads a file containing tooltips and converts it to an string array with an element for every line.
		/// </summary>
		/// <param name="tooltips">Resulting string array</param>
		/// <returns></returns>
		static private bool ReadTooltipFile(out string[] tooltips)
		{
			int i;
			string buf;
			// Starts empty so a missing file yields an empty array along with the false result.
			tooltips = new string[0];
			if (!File.Exists(stringTooltipFile))
			{
				MessageBoxEx.Show(new WindowWrapper(dlg.Handle), Default.gfxTooltip_datei_gefunden + stringTooltipFile + Default.gfxTooltip_achtung, dlg.Text);
			}
			else
			{
				try
				{
					// Encoding.Unicode matches the encoding AddtooltipsToFile uses when appending.
					tooltips = File.ReadAllLines(stringTooltipFile, Encoding.Unicode);
					for (i = 0; i < tooltips.Length; i++)
					{
						buf = tooltips[i];
						if (buf.StartsWith(Globals.gstrTT_comment))
						{
							continue;
						}
						if (buf.StartsWith(Globals.gstrTooltip_breite))
						{
							int val = 0;
							// Replace removes the prefix wherever it occurs, so "80" after the
							// prefix gives 80; zero, negative or non-numeric values leave the
							// current width.
							if (int.TryParse(buf.Replace(Globals.gstrTooltip_breite, ""), out val))
							{
								if (val > 0)
								{
									maximumSingleLineTooltipLength = val;
								}
							}
						}
						if (buf.StartsWith(Globals.gstrTooltip_anzeigedauer))
						{
							int val = 0;
							if (int.TryParse(buf.Replace(Globals.gstrTooltip_anzeigedauer, ""), out val))
							{
								if (val > 0)
								{
									// Seconds become milliseconds, e.g. 5 gives 5000.
									tt.AutoPopDelay = val * 1000;
								}
							}
						}
					}
				}
				catch (Exception ex)
				{
					MessageBoxEx.Show(new WindowWrapper(dlg.Handle), ex.GetType().ToString() + Default.gfxTooltip_datei_allgemeiner_lesefehler_dialog + ex.Message, dlg.Text, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
					return false;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// pos is the index of the control's header; the scan covers the following lines up to the
		/// next header. A caption line sets text, and the first tooltip line collects its remainder
		/// plus every later non-comment line, each wrapped and ended by a newline. Example: header
		/// at 3, tooltip "Foo" at 4, "bar" at 5, next header at 6 gives "Foo", newline, "bar",
		/// newline.
		/// </summary>
		static private void SetTooltip(string[] tooltips, System.Windows.Forms.Control aControl, int pos)
		{
			string buffer;
			pos++;
			string text = "";
			string tooltipText = "";
			while (pos < tooltips.Length)
			{
				buffer = tooltips[pos];
				if (!buffer.StartsWith(Globals.gstrTT_comment))
				{
					if (buffer.StartsWith(Globals.gstrTT_text))
					{
						text = buffer.Replace(Globals.gstrTT_text, "");
					}
					else if (buffer.StartsWith(Globals.gstrTT_tooltip))
					{
						// A bare tooltip prefix adds nothing itself, but the lines after it are
						// still collected.
						if (buffer.Length > Globals.gstrTT_tooltip.Length)
						{
							tooltipText = AddNewLinesForTooltip(buffer.Replace(Globals.gstrTT_tooltip, "")) + Environment.NewLine;
						}
						pos++;
						while (pos < tooltips.Length)
						{
							buffer = tooltips[pos];
							if (!buffer.StartsWith(Globals.gstrTT_comment))
							{
								tooltipText = tooltipText + AddNewLinesForTooltip(buffer) + Environment.NewLine;
							}
							pos++;
							// Looks ahead so the next control's header is never absorbed into this
							// tooltip.
							if (pos < tooltips.Length && tooltips[pos].StartsWith(Globals.gstrTT_controlname))
							{
								break;
							}
						}
						// Ends the whole scan, so a caption must appear before the tooltip line to
						// be used.
						break;
					}
				}
				pos++;
				// Stops before the next header when no tooltip line was found.
				if (pos < tooltips.Length && tooltips[pos].StartsWith(Globals.gstrTT_controlname))
				{
					break;
				}
			}

			// numeric up down controls keep their value as text
			if (text.Length > 0 && !(aControl is System.Windows.Forms.NumericUpDown))
			{
				aControl.Text = text;
			}
			// An empty tooltip leaves any tooltip already set on the control in place.
			if (tooltipText.Length > 0)
			{
				tt.SetToolTip(aControl, tooltipText);
			}
		}

		/// <summary>
		/// Unnamed controls are skipped with no debug label. Only the first header that exactly
		/// equals prefix, name and suffix is used, and comment lines never match.
		/// </summary>
		static private void HandleElement(System.Windows.Forms.Control control, string[] tooltips)
		{
			string stringControl = control.Name;
			if (stringControl.Length == 0)
			{
				return;
			}
			bool found = false;
			for (int i = 0; i < tooltips.Length; i++)
			{
				string buffer = tooltips[i];
				if (!buffer.StartsWith(Globals.gstrTT_comment) && buffer == Globals.gstrTT_controlname + stringControl + Globals.gstrTT_headline_container)
				{
					found = true;
					SetTooltip(tooltips, control, i);
					break;
				}
			}
			if (!found)
			{
				AddDebugLabel(control);
			}
		}

		/// <summary>
		/// Outside a tab page the label goes on the dialog, so the control's position is converted
		/// to form client coordinates. Inside a tab page it stays relative to the parent, which
		/// becomes the host.
		/// </summary>
		static private void AddDebugLabel(System.Windows.Forms.Control control)
		{
			System.Drawing.Point point = control.Location;
			System.Windows.Forms.TabPage parentTabPage = FindTabPage(control);
			if (parentTabPage == null)
			{
				point = control.FindForm().PointToClient(control.Parent.PointToScreen(control.Location));
			}
			if (control is System.Windows.Forms.TabPage)
			{
				System.Windows.Forms.TabPage tabPage = (System.Windows.Forms.TabPage)control;
				System.Windows.Forms.TabControl tabControl = (System.Windows.Forms.TabControl)tabPage.Parent;
				int tabIndex = tabControl.TabPages.IndexOf(tabPage);
				// Moves a tab page's label toward its tab header; for index 2 and an item width of
				// 80 it shifts 160 pixels right and one item height up.
				point.X = point.X + tabIndex * tabControl.ItemSize.Width;
				point.Y = point.Y - tabControl.ItemSize.Height;
			}
			System.Windows.Forms.Label l = new System.Windows.Forms.Label();
			l.AutoSize = true;
			l.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			l.Font = new System.Drawing.Font(Default.gfxGUIManager_Debugmodus_Schriftart, 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			l.BackColor = System.Drawing.Color.White;
			l.Location = new System.Drawing.Point(point.X + 5, point.Y + 5);
			l.Text = control.Name;
			// This name prefix is what HandleControls checks to skip debug labels on a later pass.
			l.Name = Default.gfxGUIManager_Debugmodus_Hinweis + DateTime.Now.Ticks.ToString();
			l.DoubleClick += new System.EventHandler(l_DoubleClick);
			TooltipEntry lb = default(TooltipEntry);
			if (parentTabPage == null)
			{
				lb.TipLabel = l;
				lb.Host = dlg;
			}
			else
			{
				lb.TipLabel = l;
				lb.Host = control.Parent;
			}
			sLabels.Add(lb);
		}

		/// <summary>
		/// Walks up the parent chain; returns null once a control's parent is the form, or the
		/// nearest enclosing TabPage.
		/// </summary>
		static private System.Windows.Forms.TabPage FindTabPage(System.Windows.Forms.Control control)
		{
			System.Windows.Forms.Form form = control.Parent as System.Windows.Forms.Form;
			if (form != null)
			{
				return null;
			}
			if (control.Parent is System.Windows.Forms.TabPage)
			{
				return (System.Windows.Forms.TabPage)control.Parent;
			}
			return FindTabPage(control.Parent);
		}

		/// <summary>
		/// Lets a label hidden under other controls be raised by double-clicking it.
		/// </summary>
		static private void l_DoubleClick(object sender, EventArgs e)
		{
			((System.Windows.Forms.Label)sender).BringToFront();
		}

		/// <summary>
		/// Attaches each queued label to its host and builds an empty header line for each missing
		/// control name. If there are any and the user answers Yes, they are sorted, a heading line
		/// is inserted first and they are appended to the tooltip file.
		/// </summary>
		static private void AddtooltipsToFile(System.Windows.Forms.Form window)
		{
			List<string> controls = new List<string>();
			foreach (TooltipEntry lb in sLabels)
			{
				try
				{
					lb.Host.Controls.Add(lb.TipLabel);
					lb.TipLabel.BringToFront();
					controls.Add(Globals.gstrTT_controlname + lb.TipLabel.Text + Globals.gstrTT_headline_container);
				}
				catch (Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.GetType().ToString() + Default.gfxGUIManager_Graphische_Debugliste_Text_Fehler_bei + ex.Message, Default.gfxGUIManager_Graphische_Debugliste_Titel);
				}
			}
			if (controls.Count > 0 && MessageBoxEx.Show(new WindowWrapper(dlg.Handle), Default.gfxGUIManager_Graphische_Debugliste_Abfrage_Text, dlg.Text, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				controls.Sort();
				controls.Insert(0, Default.gfxGUIManager_Graphische_Debugliste_Controlhandling);
				File.AppendAllLines(stringTooltipFile, controls.ToArray(), Encoding.Unicode);
				MessageBoxEx.Show(new WindowWrapper(dlg.Handle), Default.gfxGUIManager_Debugmodus_Gespeichert_zusammen_mit + stringTooltipFile, dlg.Text);
			}
		}
		#endregion private functions

		#region public functions
		/// <summary>
		/// Adds new lines to existing texts for fitting them in a tooltip window of maximumSingleLineTooltipLength.
		/// </summary>
		/// <param name="text">Text of the tooltip</param>
		/// <returns>Text but with new lines which makes it fit in a tooltip window of maximumSingleLineTooltipLength</returns>
		public static string AddNewLinesForTooltip(string text)
		{
			// Text shorter than the width is returned unchanged; text of exactly that length still
			// goes through the loop.
			if (text.Length < maximumSingleLineTooltipLength)
			{
				return text;
			}

			int maximumWidth = maximumSingleLineTooltipLength;
			StringBuilder sb = new StringBuilder();
			int currentLineLength = 0;
			for (int i = 0; i < text.Length; i++)
			{
				// Breaks only at whitespace once the width is reached, so words are never split
				// and one long word can exceed it. With width 10, "hello world foo" becomes "hello
				// world", newline, "foo".
				if (currentLineLength >= maximumWidth && char.IsWhiteSpace(text[i]))
				{
					sb.Append(Environment.NewLine);
					currentLineLength = 0;
				}

				// no white space at the beginning of a line
				if (currentLineLength == 0)
				{
					// Drops whitespace at the start of each line, including the start of the text.
					while (i < text.Length && char.IsWhiteSpace(text[i]))
					{
						i++;
					}
				}

				if (i < text.Length)
				{
					sb.Append(text[i]);
				}
				currentLineLength++;
			}

			return sb.ToString();
		}
		#endregion public functions
	}
}

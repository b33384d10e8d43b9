/*
 * Inventor add-in for drawings that lays out a bracketed row of surface texture symbols beside a
 * chosen start symbol on the active sheet, and registers itself for COM. The row is built by
 * FlächenInRibbonÖffnen, which runs either from the marking command or from the user-input handler
 * after a command finishes. The flags ActionFaktor, ActionIsRun and cmdDelete and the list
 * olLöschParKanten are shared between these handlers and decide whether the handler starts a
 * rebuild. Each rebuild collects distinct symbols, compares them with the copies already in the
 * row, and only when they differ places new copies between two sketched brackets and deletes the
 * old copies, all inside one transaction.
 */
namespace ITSurfaceTexture
{
	using Microsoft.Win32;
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Inventor;
	using System.Collections.Generic;
	using ITLib;
	using System.Linq;
	using InventorTools;

	[Guid("84CD7A57-9CDF-40cf-9CA2-FA8A8F04F582")]
	public partial class StandardAddInServer : Inventor.ApplicationAddInServer
	{
		private Inventor.Application m_inventorApplication;
		private string strSprache;
		private Inventor.ApplicationEvents appEvents;
		private Inventor.DocumentEvents m_documentEvents;
		private UserInputEvents m_UserInputevents;
		private ButtonDefinition cmdPassungsListe;
		private ButtonDefinition cmdOberflächenkennzeichnung;
		private Image StdPicLarge;
		private Image StdPicSmall;
		private Image GDKPicLarge;
		private Image GDKPicSmall;
		/// <summary>
		/// Holds the tools flag passed to the three-argument Activate overload.
		/// </summary>
		private bool blühtools = false;
		/// <summary>
		/// Name of the most recently activated command; written by cmdBtnActived and by the
		/// activate-command handler.
		/// </summary>
		private String cmdAktivInt = "";

		/// <summary>
		/// Set when cmdBtnActived captured a selected surface symbol; makes the next
		/// after-activation event run the rebuild check once, and is then cleared.
		/// </summary>
		private bool cmdDelete;
		/// <summary>
		/// While true, the activate-command handler skips its rebuild; any executed command clears
		/// it, and so does the end of FlächenInRibbonÖffnen.
		/// </summary>
		private bool ActionFaktor = false;
		/// <summary>
		/// Symbols selected when the list button was activated; they are left out of the row. Null
		/// means nothing is left out.
		/// </summary>
		List<SurfaceTextureSymbol> olLöschParKanten;
		/// <summary>
		/// True while the marking command runs its own rebuild, so the activate-command handler
		/// returns at once with no action.
		/// </summary>
		private bool ActionIsRun;

		public StandardAddInServer()
		{
		}
		/// <summary>
		/// Stores the tools flag before delegating, so it is already set when the two-argument
		/// Activate runs.
		/// </summary>
		public void Activate(Inventor.ApplicationAddInSite addInSiteObject, bool firstTime, bool tools)
		{
			blühtools = tools;
			Activate(addInSiteObject, firstTime);
		}
		#region Commands
		private void cmdPassungslisteCreate(NameValueMap context)
		{
			// The button stays disabled while the form is open and is enabled again by the
			// FormClosed handler below.
			cmdPassungsListe.Enabled = false;
			frmPassungsliste GitterberechnerÜbersicht = new frmPassungsliste(m_inventorApplication, cmdPassungsListe);
			// The closing handler is attached and the form shown only if the form is not already
			// disposed after construction.
			if (!GitterberechnerÜbersicht.IsDisposed)
			{
				GitterberechnerÜbersicht.FormClosed += GitterberechnerÜbersicht_FormClosed;
				GitterberechnerÜbersicht.Show();
			}
		}
		private void GitterberechnerÜbersicht_FormClosed(object sender, FormClosedEventArgs e)
		{
			cmdPassungsListe.Enabled = true;
		}


		/// <summary>
		/// Needs exactly one selected object, and it must be a SurfaceTextureSymbol; the active
		/// document is then cast to a drawing. The selected symbol gets the length marker attribute
		/// set, and a row is rebuilt with it as the start symbol.
		/// </summary>
		private void cmdOberflächenkennzeichnungCreate(NameValueMap context)
		{
			Inventor.Document oActiveDocument = m_inventorApplication.ActiveDocument;

			SelectSet selSet;
			selSet = oActiveDocument.SelectSet;

			if (selSet.Count == 1)
			{
				object oSelObj = selSet[1];
				if (oSelObj is SurfaceTextureSymbol)
				{
					SurfaceTextureSymbol oSFTSymbol;
					oSFTSymbol = (SurfaceTextureSymbol) oSelObj;

					// While the attribute sets are changed, this flag keeps the activate-command
					// handler from starting its own rebuild.
					ActionFaktor = true;

					Sheet oSheet = ((Inventor.DrawingDocument)oActiveDocument).ActiveSheet;

					// Only one symbol per sheet may carry the length marker, so it is removed from
					// all others before marking this one; this one keeps its value.
					foreach (SurfaceTextureSymbol oSFTSymbolInSheet in oSheet.SurfaceTextureSymbols)
					{
						if ((object)oSFTSymbolInSheet == oSelObj)
							continue;
						AttributeSets oSheetAtts = oSFTSymbolInSheet.AttributeSets;
						if (oSheetAtts.get_NameIsUsed("GDK_SFTSymbolLaenge"))
						{
							// Vorhandene Markierung an allen Symbolen des Blatts löschen
							AttributeSet attLaenge = oSheetAtts["GDK_SFTSymbolLaenge"];
							attLaenge.Delete();
						}
					}

					AttributeSets atts = oSFTSymbol.AttributeSets;

					AttributeSet att;
					if (!(atts.get_NameIsUsed("GDK_SFTSymbolLaenge")))
					{
						att = atts.Add("GDK_SFTSymbolLaenge", false);
					}
					else
					{
						att = atts["GDK_SFTSymbolLaenge"];
					}
					// Value is written as "100" only when missing, so a value already on the
					// symbol stays as it is.
					if (!(att.get_NameIsUsed("Value")))
					{
						att.Add("Value", ValueTypeEnum.kStringType, "100");
					}
					ActionFaktor = false;

					// ActionIsRun brackets the rebuild so activate-command events raised meanwhile
					// are passed on without action.
					ActionIsRun = true;
					FlächenInRibbonÖffnen(oSFTSymbol);
					ActionIsRun = false;
				}
				else
				{
					MessageBox.Show("Bitte wählen Sie nur eine Oberflächenkennzeichnung!\r\n(Es wurde kein Symbol ausgewählt.)", "Oberflächenkennzeichnung",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
				}
			}
			else
			{
				// Shown when the selection count is zero or more than one; the text is the same as
				// for a wrong object type.
				MessageBox.Show("Bitte wählen Sie nur eine Oberflächenkennzeichnung!\r\n(Es wurde kein Symbol ausgewählt.)", "Oberflächenkennzeichnung",
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
			}
		}
		#endregion

		#region Button defination Events
		/// <summary>
		/// Runs when a button is activated. Only the list button with a non-empty selection fills
		/// olLöschParKanten; any other button leaves it null.
		/// </summary>
		private void cmdBtnActived(string btnName, NameValueMap context)
		{
			cmdAktivInt = btnName;
			olLöschParKanten = null;

			if (btnName != "GDK:cmdPassungsListe")
				return;

			SelectSet selSet = m_inventorApplication.ActiveDocument.SelectSet;
			if (selSet.Count <= 0)
				return;

			olLöschParKanten = new List<SurfaceTextureSymbol>();

			foreach (object oSelObj in selSet)
			{
				if (oSelObj is SurfaceTextureSymbol)
				{
					SurfaceTextureSymbol sft = (SurfaceTextureSymbol)oSelObj;
					olLöschParKanten.Add(sft);
					// A captured symbol arms the one-time rebuild check in the activate-command
					// handler.
					cmdDelete = true;

					// A symbol carrying the list attribute set suppresses the rebuild and ends
					// collection, so later selected symbols are not added to the exclusion list.
					if (sft.AttributeSets.get_NameIsUsed("GDK_SFTSymbolListe"))
					{
						ActionFaktor = true;
						return;
					}
				}
			}
		}
		#endregion ButtonDefinitionEvents

		#region ApplicationEvents
		/// <summary>
		/// Clears the suppression flag on every executed command, so suppression lasts only until
		/// the next command runs.
		/// </summary>
		private void appEvents_OnExecuteCommand(string CommandName, NameValueMap Context)
		{
			ActionFaktor = false;
		}
		#endregion

		#region Override Functions
		/// <summary>
		/// Always answers kEventNotHandled, so Inventor continues its own handling. A rebuild is
		/// tried only after activation (kAfter), for the list command or when cmdDelete is armed,
		/// and only if ActionFaktor is false.
		/// </summary>
		private void userInputEvents_OnActivateCommand(CommandTypesEnum commandType, EventTimingEnum timing, NameValueMap context, out HandlingCodeEnum handlingCode)
		{
			if (ActionIsRun)
			{
				handlingCode = HandlingCodeEnum.kEventNotHandled;
				return;
			}
			cmdAktivInt = (string)context["CommandName"];

			if (timing == EventTimingEnum.kAfter && (cmdAktivInt == "GDK:cmdPassungsListe" || cmdDelete))
			{
				cmdDelete = false;

				if (!ActionFaktor)
				{
					Inventor.Document doc = m_inventorApplication.ActiveDocument;
					// A sheet without surface symbols has nothing to rebuild.
					if (doc is Inventor.DrawingDocument && ((Inventor.DrawingDocument)doc).ActiveSheet.SurfaceTextureSymbols.Count > 0)
					{
						Inventor.SurfaceTextureSymbols oSFTSymbols = ((Inventor.DrawingDocument)doc).ActiveSheet.SurfaceTextureSymbols;
						// The last symbol in the sheet collection is taken as the one just placed.
						Inventor.SurfaceTextureSymbol _activeSurfTextSym = oSFTSymbols[oSFTSymbols.Count];

						// An empty last symbol stops the check. Otherwise the first symbol whose
						// "Konvertierung" set holds a "Konvertierung" attribute becomes the start
						// symbol, and only that one is rebuilt.
						if (!istLeeresSymbol(_activeSurfTextSym))
						{
							foreach (SurfaceTextureSymbol oSFTSymbol in oSFTSymbols)
							{
								AttributeSets atts = oSFTSymbol.AttributeSets;

								if (atts.get_NameIsUsed("Konvertierung"))
								{
									if (atts["Konvertierung"].get_NameIsUsed("Konvertierung"))
									{
										this.ActionFaktor = true;
										FlächenInRibbonÖffnen(oSFTSymbol);
										this.ActionFaktor = false;
										break;
									}
								}
							}
						}
					}
				}
			}
			handlingCode = HandlingCodeEnum.kEventNotHandled;
		}
		#endregion

		#region Surface Texture List
		/// <summary>
		/// Rebuilds the row beside oStartSymbol. A candidate is any sheet symbol that is not
		/// excluded, not already a row copy, not equal to the start symbol and not equal to an
		/// earlier candidate. Existing row copies are those whose "Oberflächenangaben angepasst."
		/// set holds an attribute of the same name.
		/// </summary>
		private void FlächenInRibbonÖffnen(SurfaceTextureSymbol oStartSymbol)
		{
			AttributeSets atts;
			double dblÜberstand = 0;
			Point2d oPntStart = null;
			SketchedSymbolDefinition oKlammerAuf = null;
			ObjectCollection oFormateingensacht = null;

			// Erstellt einen Transaction zum rückgängig machen aller einzelnen Aktionen
			Transaction transaction;
			// The transaction groups every placement and deletion into one undo step; it is ended
			// after the try/catch whether or not an error occurred.
			transaction = m_inventorApplication.TransactionManager.StartTransaction(m_inventorApplication.ActiveDocument, "Oberflächenangaben angepasst.");

			try
			{
				DrawingDocument _with5 = (DrawingDocument)m_inventorApplication.ActiveDocument;
				Sheet _currentSheet = _with5.ActiveSheet;

				// Symbole, die neu in die Liste aufgenommen werden
				List<SurfaceTextureSymbol> _listSurfTexts = new List<SurfaceTextureSymbol>();

				// Bereits vorhandene Listensymbole
				List<SurfaceTextureSymbol> _listSurfTextsMM = new List<SurfaceTextureSymbol>();

				foreach (SurfaceTextureSymbol _activeSurfTextSym1 in _currentSheet.SurfaceTextureSymbols)
				{
					if (olLöschParKanten != null && olLöschParKanten.Contains(_activeSurfTextSym1))
						continue;

					char[] zeichen = _activeSurfTextSym1.MinimumRoughness.ToCharArray();
					// A MinimumRoughness of exactly one whitespace character, such as " ", removes
					// the symbol from consideration; an empty string does not.
					if (zeichen.Length == 1 && char.IsWhiteSpace(zeichen[0]))
						continue;

					bool istListenSymbol = false;
					atts = _activeSurfTextSym1.AttributeSets;
					if (atts.get_NameIsUsed("Oberflächenangaben angepasst."))
					{
						AttributeSet att = atts["Oberflächenangaben angepasst."];
						istListenSymbol = true;
						if (att.get_NameIsUsed("Oberflächenangaben angepasst."))
							_listSurfTextsMM.Add(_activeSurfTextSym1);
					}

					if (!istListenSymbol)
					{
						// A candidate equal to the start symbol is left out, so a value already
						// shown by the start symbol is not repeated in the row.
						bool istVorhanden = istGleichesSymbol(_activeSurfTextSym1, oStartSymbol);
						foreach (SurfaceTextureSymbol _activeSurfTextSym2 in _listSurfTexts)
						{
							if (istGleichesSymbol(_activeSurfTextSym2, _activeSurfTextSym1))
							{
								istVorhanden = true;
								break;
							}
						}
						if (istVorhanden == false)
							_listSurfTexts.Add(_activeSurfTextSym1);
					}
				}

				bool bolSymConvertNotEqual = false;

				// Rebuild only when the sets differ. Example: candidates {A,B} and copies {A,B}
				// give no change; candidates {A,B} and copies {A} differ in count and trigger a
				// rebuild.
				if (_listSurfTexts.Count != _listSurfTextsMM.Count)
				{
					// Symbolanzahl der neuen und der vorhandenen Listensymbole ist nicht gleich
					bolSymConvertNotEqual = true;
				}
				else
				{
					foreach (SurfaceTextureSymbol _activeSurfTextSym1 in _listSurfTexts)
					{
						bool BlnSearchText = false;
						foreach (SurfaceTextureSymbol _activeOldSurfTextSym in _listSurfTextsMM)
						{
							if (istGleichesSymbol(_activeOldSurfTextSym, _activeSurfTextSym1))
							{
								BlnSearchText = true;
								break;
							}
						}

						if (BlnSearchText == false)
							bolSymConvertNotEqual = true;
					}
				}

				if (bolSymConvertNotEqual)
				{
					SurfaceTextureStyle oFlächenGen = holeFlächenGen(_with5);
					double dblOberTxtStyle = 1d;
					double dblOberTxtStyleGDK = 1d;
					getHoeheFlächen(oStartSymbol, out dblOberTxtStyle, out dblOberTxtStyleGDK);
					// Bracket scale follows the font size of the in-use style: 0.35 gives 1.0, and
					// 0.5 gives about 1.43.
					double dblSkalierung = oFlächenGen.TextStyle.FontSize / 0.35;

					dblÜberstand = 0.2d;

					// neue Oberflächenangaben rechts neben dem Startsymbol aufnehmen
					oPntStart = m_inventorApplication.TransientGeometry.CreatePoint2d(0d, oStartSymbol.Position.Y);
					// The row shares the start symbol's Y. The opening bracket sits 0.2 right of
					// the start symbol's right extent.
					oPntStart.X = oStartSymbol.Position.X + dblOberTxtStyleGDK + dblÜberstand;

					oKlammerAuf = holeKlammerAuf(_with5);
					_currentSheet.SketchedSymbols.Add(oKlammerAuf, oPntStart, 0d, dblSkalierung, null);
					oPntStart.X = oPntStart.X + 0.2;

					oFormateingensacht = m_inventorApplication.TransientObjects.CreateObjectCollection(null);
					oFormateingensacht.Add(oPntStart);

					// Candidates are ordered by SortOberflächenangaben before placement.
					_listSurfTexts.Sort(new SortOberflächenangaben());

					foreach (SurfaceTextureSymbol SurfaceTxtSymOld in _listSurfTexts)
					{
						getHoeheFlächen(SurfaceTxtSymOld, out dblOberTxtStyle, out dblOberTxtStyleGDK);
						// Each copy is moved right by the gap plus its own left extent, then
						// placed, then the position moves past its right extent, so neighbours do
						// not overlap.
						oPntStart.X = oPntStart.X + (dblÜberstand + dblOberTxtStyle);

						atts = _currentSheet.SurfaceTextureSymbols.Add(oFormateingensacht, SurfaceTxtSymOld.SurfaceType, SurfaceTxtSymOld.HoldLeader,
							SurfaceTxtSymOld.AllAround, SurfaceTxtSymOld.MajorityCondition, SurfaceTxtSymOld.MachiningAllowance, SurfaceTxtSymOld.SamplingLength,
							SurfaceTxtSymOld.MaximumRoughness, SurfaceTxtSymOld.Cutoff, SurfaceTxtSymOld.MinimumRoughness, SurfaceTxtSymOld.OtherRoughness,
							SurfaceTxtSymOld.Lay, SurfaceTxtSymOld.ProductionMethod, SurfaceTxtSymOld.SecondRoughness, SurfaceTxtSymOld.Comment,
							SurfaceTxtSymOld.Style, SurfaceTxtSymOld.Layer).AttributeSets;

						// Tags the copy so that later rebuilds treat it as an existing row entry
						// rather than a candidate.
						atts.Add("Oberflächenangaben angepasst.", false).Add("Oberflächenangaben angepasst.", ValueTypeEnum.kStringType, "true");

						oPntStart.X = oPntStart.X + dblOberTxtStyleGDK;
					}

					SketchedSymbolDefinition oKlammerZu = holeKlammerZu(_with5);
					oPntStart.X = oPntStart.X + dblÜberstand;
					_currentSheet.SketchedSymbols.Add(oKlammerZu, oPntStart, 0d, dblSkalierung, null);

					// alte Listensymbole löschen
					foreach (SurfaceTextureSymbol _activeSurfTextSym1 in _listSurfTextsMM)
					{
						try
						{
							_activeSurfTextSym1.Delete();
						}
						catch
						{ }
					}
				}
			}
			catch
			{
				// Any failure during the rebuild ends here; the transaction is still ended below.
				MessageBox.Show("Problem beim Schreiben der Textkörper.", "GDK-Addin");
			}

			ActionFaktor = false;
			transaction.End();
		}

		/// <summary>
		/// Returns the first surface texture style reported in use, or null when none is.
		/// </summary>
		private SurfaceTextureStyle holeFlächenGen(DrawingDocument oDrawDoc)
		{
			SurfaceTextureStyle oFlächenGen = null;
			foreach (SurfaceTextureStyle sft in oDrawDoc.StylesManager.SurfaceTextureStyles)
			{
				if (sft.InUse)
				{
					oFlächenGen = sft;
					break;
				}
			}
			return oFlächenGen;
		}

		/// <summary>
		/// Computes a symbol's horizontal extents left and right of its position from its text.
		/// Example with FontSize 0.35, longest text 0.5 wide and two roughness lines: width 0.5 +
		/// 0.28 = 0.78, right = 0.875 + 0.78 = 1.655, left = 0.29 without a production method.
		/// </summary>
		private void getHoeheFlächen(SurfaceTextureSymbol oSymbol, out double dblLinks, out double dblRechts)
		{
			string strLängsterText;
			double dblTextBreite;
			int iZeilen;

			Sheet oSheet = oSymbol.Parent;
			DrawingDocument oDrawDoc = (DrawingDocument)oSheet.Parent;
			TextStyle oTextStyle = oSymbol.Style.TextStyle;
			Point2d oPnt1 = m_inventorApplication.TransientGeometry.CreatePoint2d(0d, 0d);
			Point2d oPnt2 = m_inventorApplication.TransientGeometry.CreatePoint2d(0.1, 0.1);
			GeneralNotes oNotes = oSheet.DrawingNotes.GeneralNotes;

			dblLinks = 1d;
			dblRechts = 1d;
			strLängsterText = "";
			dblTextBreite = 1d;
			iZeilen = 0;

			// The longest of maximum, second and minimum roughness sets the width; only second and
			// minimum count as extra lines.
			if (oSymbol.MaximumRoughness.Length > strLängsterText.Length)
				strLängsterText = oSymbol.MaximumRoughness;

			if (oSymbol.SecondRoughness.Length > 0)
			{
				iZeilen++;
				if (oSymbol.SecondRoughness.Length > strLängsterText.Length)
					strLängsterText = oSymbol.SecondRoughness;
			}

			if (oSymbol.MinimumRoughness.Length > 0)
			{
				iZeilen++;
				if (oSymbol.MinimumRoughness.Length > strLängsterText.Length)
					strLängsterText = oSymbol.MinimumRoughness;
			}

			// Textbreite über eine temporäre Notiz ermitteln
			GeneralNote oNote = oNotes.AddByRectangle(oPnt1, oPnt2, strLängsterText, oTextStyle);
			// Text width is measured from the range box of a temporary note, which is deleted
			// right after.
			dblTextBreite = oNote.RangeBox.MaxPoint.X - oNote.RangeBox.MinPoint.X;
			oNote.Delete();

			if (iZeilen == 2)
				dblTextBreite += oTextStyle.FontSize / 1.25;

			double dblMitText = 0.875;
			// Both constants are scaled from a 0.35 font, so with FontSize 0.35 they stay 0.875
			// and 0.635.
			dblMitText = dblMitText / 0.35 * oTextStyle.FontSize;
			double dblOhneText = 0.635;
			dblOhneText = dblOhneText / 0.35 * oTextStyle.FontSize;

			if (strLängsterText.Length > 0)
				dblRechts = dblMitText + dblTextBreite;
			else
				dblRechts = dblOhneText;

			// This factor gives 0.29 for a 0.35 font. A production method widens the left extent
			// by its measured width plus 0.62 times the font size.
			dblLinks = 0.8285714285714285 * oTextStyle.FontSize;

			if (oSymbol.ProductionMethod.Length <= 0)
				return;

			oNote = oNotes.AddByRectangle(oPnt1, oPnt2, oSymbol.ProductionMethod, oTextStyle);
			dblLinks = dblLinks + (oNote.RangeBox.MaxPoint.X - oNote.RangeBox.MinPoint.X);
			dblLinks = dblLinks + 0.62 * oTextStyle.FontSize;
			oNote.Delete();
		}

		/// <summary>
		/// The indexer throws when the definition is missing, and the catch then creates it: an arc
		/// bulging left through three points, with its insertion point at the origin.
		/// </summary>
		private SketchedSymbolDefinition holeKlammerAuf(DrawingDocument oDrawDoc)
		{
			DrawingSketch oSketch = null;
			SketchedSymbolDefinition oDef;
			try
			{
				oDef = oDrawDoc.SketchedSymbolDefinitions["KlammerAuf"];
				// When the definition exists, opening brackets already placed on the active sheet
				// are deleted, so the rebuilt row has one.
				foreach (SketchedSymbol oSymbol in oDrawDoc.ActiveSheet.SketchedSymbols)
				{
					if (oSymbol.Name == "KlammerAuf")
						oSymbol.Delete();
				}
				return oDef;
			}
			catch
			{
				oDef = oDrawDoc.SketchedSymbolDefinitions.Add("KlammerAuf");
				oDef.Edit(out oSketch);
				Point2d oPntUnten = m_inventorApplication.TransientGeometry.CreatePoint2d(0.2, 0.05);
				Point2d oPntOben = m_inventorApplication.TransientGeometry.CreatePoint2d(0.2, 1.1);
				Point2d oPntMitte = m_inventorApplication.TransientGeometry.CreatePoint2d(0d, 0.55);
				oSketch.SketchArcs.AddByThreePoints(oPntUnten, oPntMitte, oPntOben);
				oSketch.SketchPoints.Add(m_inventorApplication.TransientGeometry.CreatePoint2d(0d, 0d), true).InsertionPoint = true;
				oDef.ExitEdit(true, "");
			}
			return oDef;
		}

		/// <summary>
		/// Mirrors holeKlammerAuf for the closing bracket; its arc bulges right, and placed closing
		/// brackets are deleted when the definition exists.
		/// </summary>
		private SketchedSymbolDefinition holeKlammerZu(DrawingDocument oDrawDoc)
		{
			DrawingSketch oSketch = null;
			SketchedSymbolDefinition oDef;
			try
			{
				oDef = oDrawDoc.SketchedSymbolDefinitions["KlammerZu"];
				foreach (SketchedSymbol oSymbol in oDrawDoc.ActiveSheet.SketchedSymbols)
				{
					if (oSymbol.Name == "KlammerZu")
						oSymbol.Delete();
				}
				return oDef;
			}
			catch
			{
				oDef = oDrawDoc.SketchedSymbolDefinitions.Add("KlammerZu");
				oDef.Edit(out oSketch);
				Point2d oPntUnten = m_inventorApplication.TransientGeometry.CreatePoint2d(0d, 0.05);
				Point2d oPntOben = m_inventorApplication.TransientGeometry.CreatePoint2d(0d, 1.1);
				Point2d oPntMitte = m_inventorApplication.TransientGeometry.CreatePoint2d(0.2, 0.55);
				oSketch.SketchArcs.AddByThreePoints(oPntUnten, oPntMitte, oPntOben);
				oSketch.SketchPoints.Add(m_inventorApplication.TransientGeometry.CreatePoint2d(0d, 0d), true).InsertionPoint = true;
				oDef.ExitEdit(true, "");
			}
			return oDef;
		}

		/// <summary>
		/// Two symbols count as equal when these 13 properties match; style, layer, leader and
		/// position are not compared.
		/// </summary>
		private bool istGleichesSymbol(SurfaceTextureSymbol oSymbol1, SurfaceTextureSymbol oSymbol2)
		{
			if (oSymbol1.MinimumRoughness != oSymbol2.MinimumRoughness)
				return false;
			if (oSymbol1.Cutoff != oSymbol2.Cutoff)
				return false;
			if (oSymbol1.SecondRoughness != oSymbol2.SecondRoughness)
				return false;
			if (oSymbol1.OtherRoughness != oSymbol2.OtherRoughness)
				return false;
			if (oSymbol1.MajorityCondition != oSymbol2.MajorityCondition)
				return false;
			if (oSymbol1.Lay != oSymbol2.Lay)
				return false;
			if (oSymbol1.ProductionMethod != oSymbol2.ProductionMethod)
				return false;
			if (oSymbol1.AllAround != oSymbol2.AllAround)
				return false;
			if (oSymbol1.MachiningAllowance != oSymbol2.MachiningAllowance)
				return false;
			if (oSymbol1.SamplingLength != oSymbol2.SamplingLength)
				return false;
			if (oSymbol1.MaximumRoughness != oSymbol2.MaximumRoughness)
				return false;
			if (oSymbol1.SurfaceType != oSymbol2.SurfaceType)
				return false;
			if (oSymbol1.Comment != oSymbol2.Comment)
				return false;
			return true;
		}

		/// <summary>
		/// A symbol is empty when all four texts are empty and Lay has the enum's default value.
		/// </summary>
		private bool istLeeresSymbol(SurfaceTextureSymbol oSymbol)
		{
			if (oSymbol.ProductionMethod.Length > 0)
				return false;
			if (oSymbol.MaximumRoughness.Length > 0)
				return false;
			if (oSymbol.MinimumRoughness.Length > 0)
				return false;
			if (oSymbol.SecondRoughness.Length > 0)
				return false;
			if (oSymbol.Lay != default(LayDirectionTypeEnum))
				return false;
			return true;
		}
		#endregion

		public void Deactivate()
		{
			// Release objects.
			Marshal.ReleaseComObject(m_inventorApplication);
			m_inventorApplication = null;

			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		public void ExecuteCommand(int commandID)
		{
			// Note:this method is now obsolete, you should use the
			// ControlDefinition functionality for implementing commands.
		}

		public object Automation
		{
			// This property is provided to allow the AddIn to expose an API
			// of its own to other programs. Typically, this  would be done by
			// implementing the AddIn's API interface in a class and returning
			// that class object through this property.

			get
			{
				return null;
			}
		}
		#region Custom Functions

		/// <summary>
		/// On DLL Exporting, while regasm /codebase is working.
		/// </summary>
		[ComRegisterFunction()]
		public static void Register(Type t)
		{
			// Writes the add-in's keys under HKEY_CLASSES_ROOT\CLSID\{guid}: the name, a category
			// key, load settings and a description.
			RegistryKey clsidKey = Registry.ClassesRoot;
			RegistryKey ClsidAppKey = null;
			RegistryKey ADDINSKey = null;

			try
			{
				ClsidAppKey = clsidKey.CreateSubKey("CLSID\\" + GetGuidString(t));
				ClsidAppKey.SetValue(null, "ITSurfaceTexture");

				ADDINSKey = ClsidAppKey.CreateSubKey("Implemented Categories\\{39AD2B5C-DA57-44cc-95A9-0CBEE0864C44}");
				ADDINSKey.Close();

				ADDINSKey = ClsidAppKey.CreateSubKey("Settings");
				ADDINSKey.SetValue("AddInType", "Standard");
				ADDINSKey.SetValue("LoadOnStartUp", "1");
				ADDINSKey.SetValue("SupportedSoftwareVersionGreaterThan", "23..");
				ADDINSKey.SetValue("Version", 0);
				ADDINSKey.Close();

				ADDINSKey = ClsidAppKey.CreateSubKey("Description");
				ADDINSKey.SetValue(null, "ITSurfaceTexture");
			}

			catch
			{
				// A registry failure raises an assertion and stops registration; the finally block
				// still closes the keys.
				System.Diagnostics.Trace.Assert(false);
				return;
			}
			finally
			{
				if (ADDINSKey != null)
				{
					ADDINSKey.Close();
				}
				if (ClsidAppKey != null)
				{
					ClsidAppKey.Close();
				}
				if ((clsidKey != null))
				{
					clsidKey.Close();
				}
			}
		}

		/// <summary>
		/// On DLL Exporting, while regasm /unregister is working.
		/// This function removes all registry key for Inventor Addin
		/// </summary>
		[ComUnregisterFunction()]
		public static void Unregister(Type t)
		{
			// Blanks the CLSID default value and removes the three subkeys Register wrote; the
			// CLSID key itself remains. Any error is swallowed.
			RegistryKey clsidKey = Registry.ClassesRoot;

			RegistryKey clsidAppKey = null;

			try
			{
				clsidKey = Registry.ClassesRoot;

				clsidAppKey = clsidKey.OpenSubKey("CLSID\\" + GetGuidString(t), true);
				clsidAppKey.SetValue(null, "");

				clsidAppKey.DeleteSubKeyTree("Implemented Categories\\{39AD2B5C-DA57-44cc-95A9-0CBEE0864C44}");
				clsidAppKey.DeleteSubKeyTree("Settings");
				clsidAppKey.DeleteSubKeyTree("Description");
			}
			catch
			{
			}
			finally
			{
				if (clsidAppKey != null)
				{
					clsidAppKey.Close();
				}
				if (clsidKey != null)
				{
					clsidKey.Close();
				}
			}
		}

		/// <summary>
		/// Reads the class's Guid attribute and returns it in upper case within braces, for example
		/// "{84CD7A57-9CDF-40CF-9CA2-FA8A8F04F582}". Errors are swallowed.
		/// </summary>
		private static string GetGuidString(Type type)
		{
			string guid = "";
			try
			{
				GuidAttribute attribute = (GuidAttribute)type.GetCustomAttributes(typeof(GuidAttribute), false)[0];
				guid = "{" + attribute.Value.ToString().ToUpper() + "}";
			}
			catch
			{
			}

			return guid;
		}

		/// <summary>
		/// Derives from AxHost only to reach its protected static GetIPictureDispFromPicture; the
		/// private constructor means it is never instantiated.
		/// </summary>
		public sealed class ImageToPictureConverter : AxHost
		{
			private ImageToPictureConverter() : base(null)
			{
			}

			public static stdole.IPictureDisp Convert(Image image)
			{
				// IPictureDisp object & AxHost Class via GetIPictureDispFromPicture Method
				// This method returns an object representing an OLE IPictureDisp.
				return (stdole.IPictureDisp) GetIPictureDispFromPicture(image);
			}

		}
		#endregion
	}
}

/*
 * Handles the multi-insert form's edge and slot picking modes, and builds a sub-assembly from a
 * chain of insert-constrained occurrences. Each mode handler runs an Inventor selection loop,
 * optionally wrapped in one transaction, that repeats until the user picks nothing. Each valid
 * pick triggers an insertion. An undo request rolls the assembly back through
 * InsertMultipleOccurrences to the occurrence count recorded when the loop started.
 * InsertOccurrence walks insert constraints outward from the occurrence that owns a picked edge
 * and records each step in ConstraintCache entries. It also fills the shared OccurrenceList, then
 * copies those definitions into a new, non-visible assembly placed in the target assembly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Inventor;
using Bohrungsfavoriten;
namespace InventorTools
{
	public partial class frmMeinfüg : Form
	{
		/// <summary>
		/// Returns the newly placed sub-assembly occurrence and, through constraintCaches, one
		/// entry per insert constraint followed in the chain. It returns null, with null caches,
		/// when the user cancels the direction choice or when any Inventor call throws; the visited
		/// occurrences are left in OccurrenceList.
		/// </summary>
		private ComponentOccurrence InsertOccurrence(AssemblyComponentDefinition assemblyDef, EdgeProxy edge, out List<ConstraintCache> constraintCaches)
		{
			constraintCaches = null;
			ComponentOccurrence result;
			try
			{
				// The picked edge is a proxy, so its parent body proxy gives the occurrence in the
				// assembly that holds it; the chain walk starts there.
				ComponentOccurrence startOccurrence = (ComponentOccurrence)((SurfaceBodyProxy)edge.Parent).ContainingOccurrence;
				ComponentOccurrence current = startOccurrence;
				List<AssemblyConstraint> insertConstraints = new List<AssemblyConstraint>();
				foreach (AssemblyConstraint constraint in current.Constraints)
				{
					if (constraint.Type == ObjectTypeEnum.kInsertConstraintObject)
					{
						insertConstraints.Add(constraint);
					}
				}
				List<string> excludedNames = new List<string>();
				// With more than one insert constraint, the start occurrence may sit inside a
				// chain that can be walked in more than one direction. The names of the start and
				// of every directly linked occurrence are gathered so the user can be asked.
				if (insertConstraints.Count > 1)
				{
					excludedNames.Add(startOccurrence.Name);
					foreach (AssemblyConstraint constraint in insertConstraints)
					{
						if (constraint is InsertConstraint)
						{
							if (!excludedNames.Contains(constraint.OccurrenceOne.Name))
							{
								excludedNames.Add(constraint.OccurrenceOne.Name);
							}
							if (!excludedNames.Contains(constraint.OccurrenceTwo.Name))
							{
								excludedNames.Add(constraint.OccurrenceTwo.Name);
							}
						}
					}
					// More than two names means the start links to at least two distinct
					// neighbours. Example: start A inserted to B and C gives [A, B, C]; choosing B
					// removes B and A, leaving C excluded, so the walk only heads towards B.
					if (excludedNames.Count > 2)
					{
						frmMultiEinfügRichtungWählen directionDialog = new frmMultiEinfügRichtungWählen(this.inventorApp);
						string direction = directionDialog.ShowDialog(excludedNames);
						// A null or empty answer counts as a cancel, and nothing is inserted.
						if (string.IsNullOrEmpty(direction))
						{
							constraintCaches = null;
							return null;
						}
						excludedNames.Remove(direction);
						excludedNames.Remove(startOccurrence.Name);
					}
					else
					{
						// Several constraints that reach only one neighbour leave no choice, so
						// nothing is excluded.
						excludedNames.Clear();
					}
				}
				// OccurrenceList is reused across calls, so it is cleared before each walk. The
				// start occurrence goes in first, so the walk never returns to it and the copies
				// follow chain order from the picked occurrence outward.
				this.OccurrenceList.Clear();
				this.OccurrenceList.Add(startOccurrence);
				try
				{
					List<ConstraintCache> caches = new List<ConstraintCache>();
					// Each pass inspects the current occurrence's constraints and moves to an
					// unvisited neighbour. The loop stops when no new neighbour is found; this
					// also ends cycles, because occurrences already in OccurrenceList are never
					// chosen again.
					while (current.Constraints.Count > 0)
					{
						ComponentOccurrence next = null;
						foreach (AssemblyConstraint constraint in current.Constraints)
						{
							ConstraintFilter filter = new ConstraintFilter();
							filter.Constraint = constraint;
							if (filter.Constraint.Type == ObjectTypeEnum.kInsertConstraintObject)
							{
								// Constraints that ConstraintFilter.Matches finds among the
								// existing cache entries are skipped.
								if (caches.Find(new Predicate<ConstraintCache>(filter.Matches)) == null)
								{
									// A constraint touching an excluded occurrence is skipped,
									// which keeps the walk on the side the user chose.
									if (filter.Constraint.OccurrenceOne == null || !excludedNames.Contains(filter.Constraint.OccurrenceOne.Name))
									{
										if (filter.Constraint.OccurrenceTwo == null || !excludedNames.Contains(filter.Constraint.OccurrenceTwo.Name))
										{
											if (filter.Constraint is InsertConstraint)
											{
												ConstraintCache item = new ConstraintCache();
												item.name = filter.Constraint.Name;
												ComponentOccurrence other;
												// Occurrence1 and Edge1 always belong to the current
												// occurrence, and Occurrence2 and Edge2 to the
												// neighbour, whichever side Inventor lists the
												// current occurrence on.
												if ((object)filter.Constraint.OccurrenceOne == (object)current)
												{
													other = filter.Constraint.OccurrenceTwo;
													item.Edge1 = (Edge)filter.Constraint.EntityOne;
													item.Edge2 = (Edge)filter.Constraint.EntityTwo;
												}
												else
												{
													other = filter.Constraint.OccurrenceOne;
													item.Edge2 = (Edge)filter.Constraint.EntityOne;
													item.Edge1 = (Edge)filter.Constraint.EntityTwo;
												}
												item.Occurrence1 = current;
												item.Occurrence2 = other;
												InsertConstraint insertConstraint = (InsertConstraint)filter.Constraint;
												item.AxesOpposed = insertConstraint.AxesOpposed;
												Parameter distance = insertConstraint.Distance;
												// The offset is the constraint's distance parameter
												// value as stored, with a new GUID to identify it.
												item.Offset = (double)distance.Value;
												item.OffsetID = Guid.NewGuid().ToString();
												// A cache entry is kept only when it leads to an
												// unvisited occurrence. If one pass finds several
												// such neighbours, each is added to the list but
												// only the last becomes next.
												if (!this.OccurrenceList.Contains(other))
												{
													this.OccurrenceList.Add(other);
													caches.Add(item);
													next = other;
												}
											}
										}
									}
								}
							}
						}
						if (next == null)
						{
							break;
						}
						current = next;
					}
					constraintCaches = caches;
				}
				catch (Exception)
				{
					constraintCaches = null;
					return null;
				}
				try
				{
					// The new assembly gets a unique file name made of a GUID plus a resource
					// suffix, and it is created without a visible window.
					string fileName = Guid.NewGuid().ToString() + StringResolver.Lookup(32343);
					_Document assemblyDoc = this.inventorApp.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject, "", false);
					assemblyDoc.FullFileName = fileName;
					ComponentDefinition subDefinition = (ComponentDefinition)((AssemblyDocument)assemblyDoc).ComponentDefinition;
					ComponentOccurrences subOccurrences = subDefinition.Occurrences;
					Matrix placement = this.inventorApp.TransientGeometry.CreateMatrix();
					placement.SetToIdentity();
					// The empty sub-assembly is placed with an identity matrix and left
					// ungrounded. This makes it the last entry of assemblyDef.Occurrences, which
					// the result lookup below relies on.
					assemblyDef.Occurrences.AddByComponentDefinition(subDefinition, placement).Grounded = false;
					double unit = 1.0;
					Vector offset = this.inventorApp.TransientGeometry.CreateVector(unit, unit, unit);
					foreach (ComponentOccurrence occurrence in this.OccurrenceList)
					{
						occurrence.Transformation.Translation.AddVector(offset);
						Matrix occurrencePlacement = this.inventorApp.TransientGeometry.CreateMatrix();
						// Each visited definition is added in walk order with a freshly created
						// matrix, not with its placement in the main assembly.
						subOccurrences.AddByComponentDefinition(occurrence.Definition, occurrencePlacement);
					}
				}
				catch (Exception)
				{
					// A failure while building the sub-assembly is signalled only by nulling the
					// caches, which makes the result null below.
					constraintCaches = null;
				}
				if (constraintCaches != null)
				{
					// Inventor collections are one-based, so index Count is the sub-assembly
					// occurrence just added.
					result = assemblyDef.Occurrences[assemblyDef.Occurrences.Count];
				}
				else
				{
					result = null;
				}
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
		/// <summary>
		/// When ReportCheck is checked, it is cleared again if an assembly is active; otherwise an
		/// error message is shown and the check stays. Unchecking it is immediately reverted to
		/// checked.
		/// </summary>
		private void OnAssemblyCheckChanged(object sender, EventArgs e)
		{
			if (this.ReportCheck.Checked)
			{
				if (this.inventorApp.ActiveDocument is AssemblyDocument)
				{
					this.ReportCheck.Checked = false;
				}
				else
				{
					MessageBox.Show(this, ErrorReporter.Format(StringResolver.Lookup(32338), 28), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			else
			{
				this.ReportCheck.Checked = true;
			}
		}
		/// <summary>
		/// Edge mode needs an edge selected earlier. It then runs a pick loop in which each single
		/// picked target edge is inserted through RunInsertion, and it restores the form's controls
		/// once the user ends the selection.
		/// </summary>
		private void OnEdgeModeClicked(object sender, EventArgs e)
		{
			if (this.FirstRadio.Checked)
			{
				// Without a previously selected edge the mode cannot start, so the radio button is
				// reset after the notice.
				if (this.selectedEdge == null)
				{
					DialogResult dialogResult = MessageBox.Show(this, ErrorReporter.Format(StringResolver.Lookup(32493), 29), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.FirstRadio.Checked = false;
				}
				else
				{
					// A selection still running from another mode is stopped, and the other mode
					// buttons and their icons are reset, so only one pick loop is active.
					if (this.selector.bStillSelecting)
					{
						this.selector.bStillSelecting = false;
						FeatureToggle.Apply(UploadHandler.Resolve(this.inventorApp));
						this.FourthRadio.Checked = false;
						this.FourthRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
						this.SecondRadio.Checked = false;
						this.SecondRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
						this.ThirdRadio.Checked = false;
						this.ThirdRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
					}
					this.FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
					SelectionSetToggler.Apply(UploadHandler.Resolve(this.inventorApp), false);
					Transaction transaction = null;
					// Wrapping the whole loop in one transaction groups the inserts. If starting
					// the transaction fails, the error is ignored and the loop runs without one.
					if (this.ShouldRecord)
					{
						try
						{
							transaction = this.inventorApp.TransactionManager.StartTransaction(this.inventorApp.ActiveDocument, ErrorReporter.Format(StringResolver.Lookup(32451), 31));
						}
						catch (Exception)
						{
						}
					}
					this.optionsGroup.Enabled = false;
					this.ReportCheck.Enabled = false;
					this.OffsetCheck.Enabled = true;

					// The occurrence count before any insertion is given to the selector as its
					// undo bound. It is also the count InsertMultipleOccurrences rolls back to.
					int initialCount = this.assemblyDefinition.Occurrences.Count;
					ObjectsEnumerator selection;
					while (true)
					{
						this.NameTextBox.Text = ErrorReporter.Format(StringResolver.Lookup(31032), 32);
						this.selector = new cSelect();
						this.selector.undoUntergrenze = initialCount;
						// A fresh selector is made each round, and Inventor's main window is
						// brought to the front so the user can pick in it while this form is open.
						SetForegroundWindow(new IntPtr(this.inventorApp.MainFrameHWND));
						selection = this.selector.DoSelection(cSelect.SelectionContextEnum.TargetEdge, this.inventorApp, true, ErrorReporter.Format(StringResolver.Lookup(31032), 32), this.TargetOccurrence);
						this.NameTextBox.Text = "";
						if (this.selector.undo)
						{
							this.InsertMultipleOccurrences(initialCount);
						}
						else
						{
							// Only exactly one picked object is used; any other count inserts
							// nothing and the loop asks again.
							if (selection.Count == 1)
							{
								this.FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource15;
								this.insertConstraint = null;
								this.selectedEdges.Clear();
								EdgeProxy edge = (EdgeProxy)selection[1];
								this.selectedEdges.Add(edge);
								// The offset checkbox is passed inverted to RunInsertion.
								this.RunInsertion(!this.OffsetCheck.Checked);
								this.inventorApp.ActiveView.Update();
							}
						}
						// An empty selection ends the loop unless it came with an undo request, in
						// which case the user is asked again.
						if (selection.Count <= 0)
						{
							if (!this.selector.undo)
							{
								break;
							}
						}
					}
					// After the loop the selection is cleared and the controls are enabled again;
					// OffsetCheck goes back to disabled.
					this.inventorApp.ActiveDocument.SelectSet.Clear();
					this.FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
					this.optionsGroup.Enabled = true;
					this.ReportCheck.Enabled = true;
					this.FirstRadio.Enabled = true;
					this.OffsetCheck.Enabled = false;
					this.FourthRadio.Enabled = true;
					this.SecondRadio.Enabled = true;
					this.OffsetNumeric.Enabled = true;
					this.FourthButton.Enabled = true;
					this.ThirdRadio.Enabled = true;
					this.ShowOptionsCheck.Enabled = true;
					this.SecondButton.Enabled = true;
					this.FirstButton.Enabled = true;
					this.SpacingNumeric.Enabled = true;
					this.SixthButton.Enabled = true;
					this.FifthButton.Enabled = true;
					this.CountNumeric.Enabled = true;

					// The transaction is ended only if one was started. Errors while ending it are
					// ignored so the reset below still runs.
					if (this.ShouldRecord && transaction != null)
					{
						try
						{
							transaction.End();
						}
						catch (Exception)
						{
						}
					}
					SelectionSetToggler.Apply(UploadHandler.Resolve(this.inventorApp), true);
					this.FirstRadio.Checked = false;
				}
			}
		}
		/// <summary>
		/// Slot mode uses the same pick loop as edge mode but targets slots and keeps each result
		/// in ObjectEnumerator. A pick counts only when it returns exactly four objects, after
		/// which CreateConstraints is called.
		/// </summary>
		private void OnSlotModeClicked(object sender, EventArgs e)
		{
			if (this.FourthRadio.Checked)
			{
				if (this.selectedEdge == null)
				{
					DialogResult dialogResult = MessageBox.Show(this, ErrorReporter.Format(StringResolver.Lookup(30980), 29), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					this.FourthRadio.Checked = false;
				}
				else
				{
					if (this.selector.bStillSelecting)
					{
						this.selector.bStillSelecting = false;
						FeatureToggle.Apply(UploadHandler.Resolve(this.inventorApp));
						this.FirstRadio.Checked = false;
						this.FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
						this.SecondRadio.Checked = false;
						this.SecondRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
						this.ThirdRadio.Checked = false;
						this.ThirdRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
					}
					this.FourthRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
					SelectionSetToggler.Apply(UploadHandler.Resolve(this.inventorApp), false);
					Transaction transaction = null;
					if (this.ShouldRecord)
					{
						try
						{
							transaction = this.inventorApp.TransactionManager.StartTransaction(this.inventorApp.ActiveDocument, ErrorReporter.Format(StringResolver.Lookup(31098), 31));
						}
						catch (Exception)
						{
						}
					}
					this.optionsGroup.Enabled = false;
					this.ReportCheck.Enabled = false;

					int initialCount = this.assemblyDefinition.Occurrences.Count;
					this.ObjectEnumerator = null;
					while (true)
					{
						this.NameTextBox.Text = ErrorReporter.Format(StringResolver.Lookup(31071), 33);
						this.selector = new cSelect();
						this.selector.undoUntergrenze = initialCount;
						SetForegroundWindow(new IntPtr(this.inventorApp.MainFrameHWND));
						this.ObjectEnumerator = this.selector.DoSelection(cSelect.SelectionContextEnum.TargetSlot, this.inventorApp, true, ErrorReporter.Format(StringResolver.Lookup(31071), 33), this.TargetOccurrence);
						this.NameTextBox.Text = "";
						if (this.selector.undo)
						{
							this.InsertMultipleOccurrences(initialCount);
						}
						else
						{
							if (this.ObjectEnumerator.Count == 4)
							{
								this.FourthRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource15;
								this.insertConstraint = null;
								this.CreateConstraints();
								this.inventorApp.ActiveView.Update();
								// EleventhCheck becomes available only after a four-object pick,
								// and it is disabled again when the loop ends.
								this.EleventhCheck.Enabled = true;
							}
						}
						if (this.ObjectEnumerator.Count <= 0)
						{
							if (!this.selector.undo)
							{
								break;
							}
						}
					}
					this.inventorApp.ActiveDocument.SelectSet.Clear();
					this.FourthRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
					this.optionsGroup.Enabled = true;
					this.ReportCheck.Enabled = true;
					this.FirstRadio.Enabled = true;
					this.OffsetCheck.Enabled = false;
					this.FourthRadio.Enabled = true;
					this.EleventhCheck.Enabled = false;
					this.SecondRadio.Enabled = true;
					this.OffsetNumeric.Enabled = true;
					this.FourthButton.Enabled = true;
					this.ThirdRadio.Enabled = true;
					this.ShowOptionsCheck.Enabled = true;
					this.SecondButton.Enabled = true;
					this.FirstButton.Enabled = true;
					this.SpacingNumeric.Enabled = true;
					this.SixthButton.Enabled = true;
					this.FifthButton.Enabled = true;
					this.CountNumeric.Enabled = true;

					if (this.ShouldRecord && transaction != null)
					{
						try
						{
							transaction.End();
						}
						catch (Exception)
						{
						}
					}
					SelectionSetToggler.Apply(UploadHandler.Resolve(this.inventorApp), true);
					this.FourthRadio.Checked = false;
				}
			}
		}
		/// <summary>
		/// Despite its name, this method removes occurrences: it deletes the assembly's last
		/// occurrences, one per sub-occurrence of InsertedOccurrence (or one if there is none), but
		/// never below occurrenceCount. Example: baseline 5, 7 occurrences and 3 sub-occurrences
		/// delete #7, then #6, and the third pass does nothing because 5 is not above 5.
		/// </summary>
		private void InsertMultipleOccurrences(int occurrenceCount)
		{
			try
			{
				this.insertConstraint = null;
				int passes = 1;
				if (this.InsertedOccurrence != null)
				{
					passes = this.InsertedOccurrence.SubOccurrences.Count;
				}
				int currentCount = this.assemblyDefinition.Occurrences.Count;
				for (int pass = 0; pass < passes; pass++)
				{
					if (currentCount > occurrenceCount)
					{
						// Deletes the last occurrence using one-based indexing, then rereads the
						// count so the next pass checks the actual size.
						this.assemblyDefinition.Occurrences[currentCount].Delete();
						currentCount = this.assemblyDefinition.Occurrences.Count;
					}
				}
			}
			catch (Exception)
			{
			}
		}
	}
}

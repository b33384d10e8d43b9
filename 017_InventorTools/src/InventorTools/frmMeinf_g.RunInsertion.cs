/*
 * Places one copy of a component at each selected circular target edge and ties each copy in place
 * with an insert constraint. RunInsertion handles each selected edge in turn. It adds an
 * occurrence, finds the matching edge inside it by the source edge's transient key, turns that
 * edge into an assembly proxy, and constrains it to the target edge using the two curve centers.
 * It can also file the new occurrences into a named browser folder. The last constraint made is
 * kept in the shared insertConstraint field, which ApplyConstraint later deletes and rebuilds.
 * IsEdgeConstrained and HasMultiplePointMatches are standalone queries against the active assembly
 * that return false on any error.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Inventor;

namespace InventorTools
{
    public partial class frmMeinfüg : System.Windows.Forms.Form
    {
        /// <summary>
        /// The option flag is passed unchanged to AddInsertConstraint2 for every edge. The progress
        /// bar is reset to 0 on every exit after the edge loop starts.
        /// </summary>
        private void RunInsertion(bool option)
        {
            Inventor.Application oInv = inventorApp;

            // selectedEdge is the edge on the source component. Its transient key (taken below) is
            // the only way the matching edge is found in each new copy, so without it the run
            // stops and the selection is cleared.
            if (selectedEdge == null)
            {
                MessageBox.Show(ErrorReporter.GetMessage(StringResolver.Lookup(30789), 29), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                oInv.ActiveDocument.SelectSet.Clear();
                return;
            }
            // Each entry in selectedEdges is a target edge and gets one copy, so an empty set
            // means there is nothing to do.
            if (selectedEdges == null)
                return;
            if (selectedEdges.Count == 0)
                return;
            Point Achse = null;
            Point ReferenzAchse = null;
            string folderName;
            // A chosen list item takes precedence; otherwise the typed text is used, so a folder
            // name that is not yet in the list can still be given.
            if (folderComboBox.SelectedItem != null)
            {
                folderName = folderComboBox.SelectedItem.ToString();
            }
            else
            {
                folderName = folderComboBox.Text;
            }

            BrowserPane oBpane = null;
            BrowserFolder oBfolder = null;
            bool hasMessage = true;
            // The first browser pane whose name matches either resource string is used. If none
            // matches, oBpane stays null, both folder calls below throw, and the error message is
            // shown.
            if (FolderCheck.Checked && folderName.Length > 0)
            {

                foreach (Inventor.BrowserPane item in inventorApp.ActiveEditDocument.BrowserPanes)
                {
                    if (item.Name != StringResolver.Lookup(30907) && item.Name != StringResolver.Lookup(30870))
                    {
                        continue;
                    }

                    oBpane = item;
                    break;
                }

                // The folder indexer throws when no folder has that name, and the catch then
                // creates one. If creation also fails, one error is shown and hasMessage is
                // cleared so later folder errors in this run stay silent.
                try
                {
                    oBfolder = oBpane.TopNode.BrowserFolders[folderName];
                }
                catch
                {
                    try
                    {
                        oBfolder = oBpane.AddBrowserFolder(folderName, null);
                    }
                    catch
                    {
                        if (hasMessage)
                        {
                            MessageBox.Show(this, string.Format(ErrorReporter.GetMessage(StringResolver.Lookup(30876), 41), folderName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            hasMessage = false;
                        }
                    }
                }
            }
            // One matrix, created once, is used to place every copy; the insert constraint then
            // moves each copy into position.
            Matrix oMatrix = oInv.TransientGeometry.CreateMatrix();
            long edgeKey = selectedEdge.NativeObject.TransientKey;
            // The spinner value is divided by 10, so a spinner value of 25 gives an offset of 2.5.
            double offset = (double)SpacingNumeric.Value / 10;

            // The maximum equals the edge count because every edge advances the bar one step,
            // including edges that are skipped.
            progressBar.Minimum = 0;
            progressBar.Maximum = selectedEdges.Count;
            progressBar.Step = 1;
            progressBar.Value = 0;
            int edgeCount = selectedEdges.Count;
            perfomanceTestAdd(edgeCount.ToString() + StringResolver.Lookup(30959));
            int counter = 0;

            foreach (EdgeProxy item in selectedEdges)
            {
                perfomanceTestAdd(StringResolver.Lookup(30942) + counter.ToString());
                counter++;
                // ReferenzAchse is set only for circles and arcs. For any other curve it keeps the
                // previous edge's center, or stays null on the first edge.
                if (item.GeometryType == CurveTypeEnum.kCircleCurve)
                {
                    ReferenzAchse = ((Circle)item.Geometry).Center;
                }
                else if (item.GeometryType == CurveTypeEnum.kCircularArcCurve)
                {
                    ReferenzAchse = ((Arc3d)item.Geometry).Center;
                }
                ComponentOccurrence oCreateOccurrence = null;
                // occurrenceSize is how many trailing entries of Occurrences are later moved into
                // the folder. For example, with 10 occurrences and a size of 3, entries 8 to 10
                // are moved.
                int occurrenceSize = 1;
                if ((object)InsertedOccurrence != null)
                {
                    occurrenceSize = InsertedOccurrence.SubOccurrences.Count;
                }
                Edge edgetemp = null;
                try
                {
                    // In assembly mode the copy is resolved through FindOccurrence, which writes
                    // CurrentOccurrence, and that result replaces the occurrence just added. In
                    // component mode CurrentOccurrence's definition is copied directly.
                    if (assemblyRadio.Checked)
                    {
                        oCreateOccurrence = assemblyDefinition.Occurrences.AddByComponentDefinition(InsertedOccurrence.Definition, oMatrix);
                        FindOccurrence(oCreateOccurrence, ConstraintCaches, assemblyDefinition, out CurrentOccurrence);
                        oCreateOccurrence = CurrentOccurrence;
                    }
                    else
                    {
                        oCreateOccurrence = assemblyDefinition.Occurrences.AddByComponentDefinition(CurrentOccurrence.Definition, oMatrix);
                    }
                    // In component mode, the edge is searched in sub-occurrences. A nested
                    // subassembly goes through holeKanteAusUnterbaugruppe and a part through
                    // suchKantenObj. The first match wins.
                    if (ComponentRadio.Checked && oCreateOccurrence.SubOccurrences.Count > 0)
                    {
                        foreach (Inventor.ComponentOccurrence item2 in oCreateOccurrence.SubOccurrences)
                        {
                            if (item2.SubOccurrences.Count > 0)
                            {
                                edgetemp = holeKanteAusUnterbaugruppe(item2, edgeKey);
                                if (edgetemp == null)
                                {
                                    continue;
                                }
                                break;
                            }
                            edgetemp = suchKantenObj(item2, edgeKey);
                            if (edgetemp != null)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Without sub-occurrences, or outside component mode, the edge is looked
                        // up on the new occurrence itself.
                        edgetemp = suchKante(oCreateOccurrence, edgeKey);
                    }
                    // A copy with no matching edge is removed silently, and the loop moves on to
                    // the next target edge.
                    if (edgetemp == null)
                    {
                        try
                        {
                            oCreateOccurrence.Delete();
                        }
                        catch
                        {
                        }
                        progressBar.PerformStep();

                        continue;
                    }
                }
                catch
                {
                    // Any exception while placing the copy or searching it ends the whole run.
                    // This differs from the no-match case above, which only skips the edge. If the
                    // add itself threw, oCreateOccurrence is null and the Delete error is
                    // swallowed.
                    MessageBox.Show(this, ErrorReporter.GetMessage(StringResolver.Lookup(30924), 38), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    try
                    {
                        oCreateOccurrence.Delete();
                    }
                    catch
                    {
                    }
                    progressBar.Value = 0;
                    return;
                }

                perfomanceTestAdd(StringResolver.Lookup(31518));
                object proxyObject;
                // The edge found inside the copy lives in that copy's own context. The proxy puts
                // it in the assembly's context, where it can be constrained against item, which is
                // already a proxy.
                oCreateOccurrence.CreateGeometryProxy(edgetemp, out proxyObject);
                EdgeProxy edge = (EdgeProxy)proxyObject;

                // Ignore is the default. OK can only come from the error box below, which has a
                // single OK button, so OK means the constraint failed.
                DialogResult checkResult = DialogResult.Ignore;
                try
                {
                    // Achse is also not reset per edge, so a non-circular edge keeps the previous
                    // center.
                    if (edge.GeometryType == CurveTypeEnum.kCircleCurve)
                    {
                        Achse = ((Circle)edge.Geometry).Center;
                    }
                    else if (edge.GeometryType == CurveTypeEnum.kCircularArcCurve)
                    {
                        Achse = ((Arc3d)edge.Geometry).Center;
                    }
                    // The constraint needs both centers, so a copy lacking either one is removed
                    // and the edge is skipped.
                    if (Achse == null || ReferenzAchse == null)
                    {
                        try
                        {
                            oCreateOccurrence.Delete();
                        }
                        catch
                        {
                        }
                        progressBar.PerformStep();

                        continue;
                    }
                    // The result is kept in the field, so ApplyConstraint can later rebuild this
                    // last constraint.
                    insertConstraint = assemblyDefinition.Constraints.AddInsertConstraint2(edge, item,
                        option, offset, TenthCheck.Checked, Achse, ReferenzAchse);

                    perfomanceTestAdd(StringResolver.Lookup(31588));
                    setContraintMetadata((AssemblyConstraint)insertConstraint, StringResolver.Lookup(31603));
                    if (FifteenCheck.Checked)
                    {
                        // When FifteenCheck is set, the constraint also carries RunId as a string
                        // attribute, in addition to the metadata above.
                        insertConstraint.AttributeSets.Add(StringResolver.Lookup(31603), false).Add(StringResolver.Lookup(31554), ValueTypeEnum.kStringType, RunId);
                    }
                }
                catch
                {
                    checkResult = MessageBox.Show(this, string.Format(ErrorReporter.GetMessage(StringResolver.Lookup(31561), 39), oCreateOccurrence.Name), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                if (checkResult == DialogResult.OK)
                {
                    try
                    {
                        oCreateOccurrence.Delete();
                    }
                    catch
                    {
                    }
                    progressBar.Value = 0;
                    return;
                }

                try
                {
                    // Folder failures never stop the run, and at most one message per run is
                    // shown. Each node is appended after the folder's current last child, or added
                    // with no position when the folder is empty.
                    if (FolderCheck.Checked && folderName.Length > 0)
                    {
                        int count = assemblyDefinition.Occurrences.Count;
                        for (int i = count - occurrenceSize + 1; i <= count; i++)
                        {
                            ComponentOccurrence createdOcc = assemblyDefinition.Occurrences[i];
                            BrowserNode oNode = oBpane.GetBrowserNodeFromObject(createdOcc);
                            BrowserNodesEnumerator oEnum = oBfolder.BrowserNode.BrowserNodes;
                            if (oEnum.Count == 0)
                            {
                                oBfolder.Add(oNode, null, false);
                            }
                            else
                            {
                                BrowserNode oOrder = oEnum[oEnum.Count];
                                oBfolder.Add(oNode, oOrder, false);
                            }
                        }
                    }
                }
                catch
                {
                    if (hasMessage)
                    {
                        MessageBox.Show(this, string.Format(ErrorReporter.GetMessage(StringResolver.Lookup(30876), 41), folderName), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        hasMessage = false;
                    }
                }

                perfomanceTestAdd(StringResolver.Lookup(31627));
                progressBar.PerformStep();

                // Processing pending messages lets the progress bar repaint between edges.
                System.Windows.Forms.Application.DoEvents();
            }
            progressBar.Value = 0;
            return;
        }




        /// <summary>
        /// Walks every constraint of the active edit document's assembly and returns true when
        /// either entity is an edge proxy equal (==) to oTemp. The loop does not stop at the first
        /// match. Any exception, such as the document not being an assembly, yields false.
        /// </summary>
        private bool IsEdgeConstrained(EdgeProxy oTemp)
        {
            bool result = false;
            try
            {
                IEnumerator tempEnum;
                tempEnum = ((AssemblyDocument)inventorApp.ActiveEditDocument).ComponentDefinition.Constraints.GetEnumerator();
                while (tempEnum.MoveNext())
                {
                    AssemblyConstraint tempConstraint = (AssemblyConstraint)tempEnum.Current;
                    if (tempConstraint.EntityOne is EdgeProxy)
                    {
                        if ((EdgeProxy)tempConstraint.EntityOne == oTemp)
                        {
                            result = true;
                        }
                    }

                    if (tempConstraint.EntityTwo is EdgeProxy)
                    {
                        if ((EdgeProxy)tempConstraint.EntityTwo == oTemp)
                        {
                            result = true;
                        }
                    }
                }
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Searches cylindrical part faces within radius of oPoint in the active assembly and
        /// returns true only when more than one is found. Errors yield false.
        /// </summary>
        private bool HasMultiplePointMatches(Point oPoint, double radius)
        {
            bool result = false;
            try
            {
                AssemblyComponentDefinition oAsm = ((AssemblyDocument)inventorApp.ActiveDocument).ComponentDefinition;
                SelectionFilterEnum[] filter = new SelectionFilterEnum[] { SelectionFilterEnum.kPartFaceCylindricalFilter };
                if (oAsm.FindUsingPoint(oPoint, ref filter, radius, false).Count > 1)
                {
                    result = true;
                }
            }
            catch
            {
            }
            return result;
        }
        /// <summary>
        /// Rebuilds the last insert constraint using the current spinner value and the inverted
        /// OffsetCheck state. It does nothing if there is no stored constraint or if either edge
        /// has no circle or arc center.
        /// </summary>
        private void ApplyConstraint(object sender, System.EventArgs e)
        {
            InsertConstraint oRedoConstraint = insertConstraint;
            if (oRedoConstraint == null)
                return;
            EdgeProxy slave = (EdgeProxy)insertConstraint.EntityOne;
            EdgeProxy target = (EdgeProxy)insertConstraint.EntityTwo;
            Point axis_slave = null;
            Point axis_target1 = null;
            if (slave.GeometryType == CurveTypeEnum.kCircleCurve)
            {
                axis_slave = ((Circle)slave.Geometry).Center;
            }
            else if (slave.GeometryType == CurveTypeEnum.kCircularArcCurve)
            {
                axis_slave = ((Arc3d)slave.Geometry).Center;
            }
            if (target.GeometryType == CurveTypeEnum.kCircleCurve)
            {
                axis_target1 = ((Circle)target.Geometry).Center;
            }
            else if (target.GeometryType == CurveTypeEnum.kCircularArcCurve)
            {
                axis_target1 = ((Arc3d)target.Geometry).Center;
            }
            if (axis_slave == null || axis_target1 == null)
            {
                return;
            }
            // The value is computed exactly like the offset in RunInsertion (spinner value / 10)
            // and is passed in the same argument position.
            double angle = (double)SpacingNumeric.Value / 10;
            try
            {
                // The old constraint is deleted before the new one is added. Errors are swallowed
                // without a message; a constraint that couldn't be added again is no longer held.
                insertConstraint.Delete();
                insertConstraint = assemblyDefinition.Constraints.AddInsertConstraint(slave, target,
                    (!OffsetCheck.Checked), angle, axis_slave, axis_target1);
                setContraintMetadata((AssemblyConstraint)insertConstraint, StringResolver.Lookup(31727));
                // The view is refreshed so the rebuilt constraint is visible immediately.
                inventorApp.ActiveView.Update();
            }
            catch
            {
                insertConstraint = null;
            }
        }
    }

}

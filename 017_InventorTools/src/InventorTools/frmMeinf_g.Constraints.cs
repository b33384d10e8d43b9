/*
 * Places another copy of a component in the active Inventor assembly and ties it to the current
 * selection with assembly constraints, optionally filing the new occurrences into a named browser
 * folder. CreateConstraints adds the occurrence and finds the counterpart of the selected edge in
 * it by transient key. It then mates or flushes two planar faces, aligns two cylinder axes to a
 * work plane and constrains a straight edge to a second work plane, checking each constraint with
 * IsConstraintHealthy. In assembly mode FindOccurrence first replaces the added subassembly with
 * its individual sub-occurrences and rebuilds the cached insert constraints between them.
 * OnRunClick removes the last occurrences in the assembly before calling CreateConstraints again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Inventor;

namespace InventorTools
{
    public partial class frmMeinfüg : Form
    {
        /// <summary>
        /// Runs the whole placement in one pass. Any exception not handled by an inner catch is
        /// swallowed by the outer catch, so a step that throws ends the method without a message.
        /// </summary>
        private void CreateConstraints()
        {
            try
            {
                // Every later step needs the selected edge's transient key and face line, so
                // without a selection the user is told and the selection set is cleared.
                if (this.selectedEdge == null)
                {
                    MessageBox.Show(ErrorReporter.Format(StringResolver.Lookup(31696), 29), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    inventorApp.ActiveDocument.SelectSet.Clear();
                    return;
                }
                // A chosen list entry takes precedence over typed text; the resulting name is used
                // both to look up and to create the browser folder.
                object obj = folderComboBox.SelectedItem;
                string oPath;
                if (obj != null)
                {
                    oPath = obj.ToString();
                }
                else
                {
                    oPath = folderComboBox.Text;
                }
                Inventor.BrowserPane oBrowserPane = null;
                Inventor.BrowserFolder myFolder = null;
                // Shared flag that lets the folder error message appear at most once per call,
                // whether the failure happens here or while filing the occurrences at the end.
                bool error = true;
                // Folder handling only happens when the checkbox is set and a name is given. The
                // same check guards the filing step at the end, so oBrowserPane and myFolder are
                // only read there under the condition that set them here.
                if (FolderCheck.Checked && oPath.Length > 0)
                {
                    // Takes the first browser pane whose internal name matches either of the two
                    // looked-up names.
                    foreach (Inventor.BrowserPane item in inventorApp.ActiveDocument.BrowserPanes)
                    {
                        if (item.InternalName != StringResolver.Lookup(31286) && item.InternalName != StringResolver.Lookup(31265))
                        {
                            continue;
                        }
                        oBrowserPane = item;
                        break;
                    }
                    // The name indexer throws when the folder is absent, so the catch falls
                    // through to creating it. If creating also fails, the error is shown once and
                    // placement continues without a folder.
                    try
                    {
                        myFolder = oBrowserPane.TopNode.BrowserFolders[oPath];
                    }
                    catch
                    {
                        try
                        {
                            myFolder = oBrowserPane.AddBrowserFolder(oPath, null);
                        }
                        catch
                        {
                            if (error)
                            {
                                MessageBox.Show(this, ErrorReporter.Format(StringResolver.Lookup(31255), 41) + oPath, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                                error = false;
                            }
                        }
                    }
                }
                // A new matrix is the identity, so the copy is placed at the assembly origin and
                // positioned only by the constraints added below.
                Matrix myMatrix = inventorApp.TransientGeometry.CreateMatrix();
                // The native edge's key is used because the edges of another occurrence of the
                // same definition report the same transient key. This is how the matching edge is
                // found in the new copy.
                long myChange = selectedEdge.NativeObject.TransientKey;
                ComponentOccurrence oOccurenzN = null;
                // Number of top-level occurrences one insertion produces: one, or in assembly mode
                // the inserted component's sub-occurrence count, since FindOccurrence replaces the
                // subassembly with its children. The count is used to delete or file exactly those
                // occurrences.
                int newCount = 1;
                if (InsertedOccurrence != null)
                {
                    newCount = InsertedOccurrence.SubOccurrences.Count;
                }
                Edge oEdge = null;
                try
                {
                    // In assembly mode the subassembly is added and then flattened by
                    // FindOccurrence, which sets CurrentOccurrence to the first new child. That
                    // child then becomes the occurrence the constraints act on.
                    if (assemblyRadio.Checked)
                    {
                        oOccurenzN = assemblyDefinition.Occurrences.AddByComponentDefinition(InsertedOccurrence.Definition, myMatrix);
                        FindOccurrence(oOccurenzN, ConstraintCaches, assemblyDefinition, out CurrentOccurrence);
                        oOccurenzN = CurrentOccurrence;
                    }
                    else
                    {
                        oOccurenzN = assemblyDefinition.Occurrences.AddByComponentDefinition(CurrentOccurrence.Definition, myMatrix);
                    }
                    // With sub-occurrences, the edge is looked up child by child, descending one
                    // level further for nested assemblies. The first child that yields an edge
                    // with the key wins.
                    if (ComponentRadio.Checked && oOccurenzN.SubOccurrences.Count > 0)
                    {
                        foreach (Inventor.ComponentOccurrence item in oOccurenzN.SubOccurrences)
                        {
                            if (item.SubOccurrences.Count > 0)
                            {
                                oEdge = this.holeKanteAusUnterbaugruppe(item, myChange);
                                if (oEdge == null)
                                {
                                    continue;
                                }
                                break;
                            }
                            oEdge = this.suchKantenObj(item, myChange);
                            if (oEdge != null)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        oEdge = this.suchKante(oOccurenzN, myChange);
                    }
                    // No matching edge means the copy cannot be constrained, so it is removed
                    // again. Occurrences are 1-based, so with 10 occurrences and newCount 3 the
                    // loop deletes indices 10, 9 and 8.
                    if (oEdge == null)
                    {
                        if (assemblyRadio.Checked)
                        {
                            int last = assemblyDefinition.Occurrences.Count;
                            for (int i = 0; i < newCount; i++)
                            {
                                assemblyDefinition.Occurrences[last - i].Delete();
                            }
                        }
                        else
                        {
                            oOccurenzN.Delete();
                        }
                        return;
                    }
                }
                catch
                {
                    // Any API failure while adding or searching reports an error and tries to
                    // remove the new occurrence before returning.
                    MessageBox.Show(this, ErrorReporter.Format(StringResolver.Lookup(31354), 38), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    try
                    {
                        oOccurenzN.Delete();
                    }
                    catch
                    {
                    }
                    return;
                }
                object oTmp;
                // The edge found in the definition is mapped into the new occurrence's context so
                // its faces can take part in assembly constraints.
                oOccurenzN.CreateGeometryProxy(oEdge, out oTmp);
                EdgeProxy myEdge2 = (EdgeProxy)oTmp;
                // The first planar face bordering the matched edge is the face mated or flushed
                // below. Without one, the method returns.
                FaceProxy Plane1 = null;
                foreach (FaceProxy item in myEdge2.Faces)
                {
                    if (item.Geometry is Plane)
                    {
                        Plane1 = item;
                        break;
                    }
                }
                if (Plane1 == null)
                {
                    return;
                }
                FaceProxy cylinder1 = null;
                FaceProxy cylinder2 = null;
                FaceProxy Plane2 = null;
                EdgeProxy oKante2 = null;
                // Scans the edges in ObjectEnumerator. Circular-arc edges supply the first two
                // cylindrical faces met and the first planar face; straight edges supply oKante2,
                // with the last straight edge seen winning. Other curve types are ignored.
                foreach (EdgeProxy item in ObjectEnumerator)
                {
                    if (item.CurveType == CurveTypeEnum.kCircularArcCurve)
                    {
                        foreach (FaceProxy face in item.Faces)
                        {
                            if (face.Geometry is Cylinder)
                            {
                                if (cylinder1 == null)
                                {
                                    cylinder1 = face;
                                }
                                else if (cylinder2 == null)
                                {
                                    cylinder2 = face;
                                }
                            }
                        }
                        if (Plane2 == null)
                        {
                            foreach (FaceProxy face in item.Faces)
                            {
                                if (face.Geometry is Plane)
                                {
                                    Plane2 = face;
                                    break;
                                }
                            }
                        }
                        continue;
                    }
                    if (item.CurveType == CurveTypeEnum.kLineSegmentCurve)
                    {
                        oKante2 = item;
                    }
                }

                try
                {
                    // The numeric value is divided by ten before use, so an entry of 25 becomes an
                    // offset of 2.5 in the API's length units.
                    double offset = (double)LimitNumeric.Value / 10.0;
                    // The checkbox chooses between a mate (faces opposed) and a flush (faces
                    // aligned) of the two planar faces at that offset. An unhealthy result is
                    // deleted by IsConstraintHealthy and the method stops.
                    bool tangenzial = EleventhCheck.Checked;
                    if (!tangenzial)
                    {
                        MateConstraint mC1 = null;
                        mC1 = assemblyDefinition.Constraints.AddMate(Plane1, Plane2, offset, InferredTypeEnum.kNoInference, InferredTypeEnum.kNoInference, Type.Missing, Type.Missing);
                        if (!this.IsConstraintHealthy((AssemblyConstraint)mC1))
                        {
                            return;
                        }
                    }
                    else
                    {
                        FlushConstraint fC1 = null;
                        fC1 = assemblyDefinition.Constraints.AddFlush(Plane1, Plane2, offset, Type.Missing, Type.Missing);
                        if (!this.IsConstraintHealthy((AssemblyConstraint)fC1))
                        {
                            return;
                        }
                    }
                }
                catch
                {
                    return;
                }
                // The face line of the originally selected edge decides which of the copy's work
                // planes are used for orientation.
                Line faceLine = this.getFaceLine(selectedEdge.NativeObject);
                // The proxy's parent is its body, and the body's parent is the occurrence, here
                // the new copy.
                ComponentOccurrence occ = (ComponentOccurrence)myEdge2.Parent.Parent;
                WorkPlanes workPlanes = this.getWorkPlanes(occ);
                List<Inventor.WorkPlane> normalLines = new List<Inventor.WorkPlane>();
                // Work planes 1 to 3 are checked, and a plane perpendicular to the face line (the
                // line runs along its normal) is dropped. For a line along X, the plane with an X
                // normal is dropped and the other two are kept. The code below reads the first two
                // kept planes, so at least two must pass; otherwise the outer catch ends the
                // method.
                for (int num5 = 1; num5 < 4; num5++)
                {
                    if (!workPlanes[num5].Plane.IsPerpendicularTo(faceLine, 0.0001))
                    {
                        normalLines.Add(workPlanes[num5]);
                    }
                }
                // The first kept plane is turned into a proxy in the copy so it can be constrained
                // against assembly geometry.
                occ.CreateGeometryProxy(normalLines[0], out oTmp);
                WorkPlaneProxy pN = (WorkPlaneProxy)oTmp;
                try
                {
                    // Both cylinders are mated by their axes (inferred line) onto the same work
                    // plane with zero offset. Each constraint must be healthy before the next step
                    // runs.
                    MateConstraint orientConstraint1 = null;
                    MateConstraint orientConstraint2 = null;
                    orientConstraint1 = assemblyDefinition.Constraints.AddMate(cylinder1, pN, 0.0, InferredTypeEnum.kInferredLine, InferredTypeEnum.kNoInference, Type.Missing, Type.Missing);
                    if (!this.IsConstraintHealthy((AssemblyConstraint)orientConstraint1))
                    {
                        return;
                    }
                    orientConstraint2 = assemblyDefinition.Constraints.AddMate(cylinder2, pN, 0.0, InferredTypeEnum.kInferredLine, InferredTypeEnum.kNoInference, Type.Missing, Type.Missing);
                    if (!this.IsConstraintHealthy((AssemblyConstraint)orientConstraint2))
                    {
                        return;
                    }
                }
                catch
                {
                    return;
                }
                // The second kept plane is mated to a point inferred from the straight edge. A
                // failure here is ignored and filing still runs.
                occ.CreateGeometryProxy(normalLines[1], out oTmp);
                WorkPlaneProxy pN2 = (WorkPlaneProxy)oTmp;
                try
                {
                    MateConstraint orientConstraint3 = assemblyDefinition.Constraints.AddMate(pN2, oKante2, 0.0, InferredTypeEnum.kNoInference, InferredTypeEnum.kInferredPoint, Type.Missing, Type.Missing);
                    if (!this.IsConstraintHealthy((AssemblyConstraint)orientConstraint3))
                    {
                        return;
                    }
                }
                catch
                {
                }
                try
                {
                    // Files the occurrences just created, which are the last newCount in the
                    // collection (with 10 occurrences and newCount 3, indices 8 to 10). Each is
                    // appended after the folder's current last child, or added as the first when
                    // the folder is empty.
                    if (FolderCheck.Checked && oPath.Length > 0)
                    {
                        int bC = assemblyDefinition.Occurrences.Count;
                        for (int i = bC - newCount + 1; i <= bC; i++)
                        {
                            ComponentOccurrence occ2 = assemblyDefinition.Occurrences[i];
                            BrowserNode node = oBrowserPane.GetBrowserNodeFromObject(occ2);
                            BrowserNodesEnumerator childNodes = myFolder.BrowserNode.BrowserNodes;
                            if (childNodes.Count == 0)
                            {
                                myFolder.Add(node, null, false);
                            }
                            else
                            {
                                BrowserNode lastChild = childNodes[childNodes.Count];
                                myFolder.Add(node, lastChild, false);
                            }
                        }
                    }
                }
                catch
                {
                    // Checks the shared flag so a folder error already shown above is not
                    // repeated.
                    if (error)
                    {
                        MessageBox.Show(this, ErrorReporter.Format(StringResolver.Lookup(31255), 41) + oPath, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        error = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the constraint is up to date or merely out of date. Any other status
        /// deletes the constraint and returns false, so callers can stop.
        /// </summary>
        private bool IsConstraintHealthy(AssemblyConstraint ac)
        {
            HealthStatusEnum hs = ac.HealthStatus;
            if (!(hs == HealthStatusEnum.kUpToDateHealth))
            {
                if (ac.HealthStatus != HealthStatusEnum.kOutOfDateHealth)
                {
                    ac.Delete();
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Removes the last occurrences in the assembly before placing again. With an inserted
        /// component it removes as many as that component has sub-occurrences, re-reading the count
        /// after each deletion so the index stays on the current last one; otherwise it removes
        /// only the last. The view is then refreshed.
        /// </summary>
        private void OnRunClick(object sender, EventArgs e)
        {
            int lastIndex = assemblyDefinition.Occurrences.Count;
            if (InsertedOccurrence != null)
            {
                int subCount = InsertedOccurrence.SubOccurrences.Count;
                for (int i = 0; i < subCount; i++)
                {
                    assemblyDefinition.Occurrences[lastIndex].Delete();
                    lastIndex = assemblyDefinition.Occurrences.Count;
                }
            }
            else
            {
                assemblyDefinition.Occurrences[lastIndex].Delete();
            }
            this.CreateConstraints();
            this.inventorApp.ActiveView.Update();
        }

        /// <summary>
        /// Replaces a just-added subassembly occurrence with top-level copies of its children,
        /// returns the first copy through the out parameter and deletes the subassembly. It then
        /// re-creates each cached insert constraint between the copies. Labels are passed to
        /// perfomanceTestAdd before copying, after deletion and at the end.
        /// </summary>
        void FindOccurrence(ComponentOccurrence CompOcc, List<ConstraintCache> myConstr, AssemblyComponentDefinition oCompDef, out ComponentOccurrence oComponentOccurrence)
        {
            perfomanceTestAdd(StringResolver.Lookup(31308));
            oComponentOccurrence = null;
            List<ComponentOccurrence> oOccList = new List<ComponentOccurrence>();
            try
            {
                if (CompOcc.SubOccurrences.Count > 0)
                {
                    foreach (Inventor.ComponentOccurrence item in CompOcc.SubOccurrences)
                    {
                        // Each copy uses the child's definition and transformation, so it sits
                        // where the child was inside the subassembly.
                        ComponentOccurrence oCompOc = oCompDef.Occurrences.AddByComponentDefinition(item.Definition, item.Transformation);
                        oOccList.Add(oCompOc);
                        if (oComponentOccurrence == null)
                        {
                            oComponentOccurrence = oCompOc;
                        }
                    }
                }
                // The subassembly is deleted only after its children were copied, since the copies
                // read their definition and transform from them.
                CompOcc.Delete();
                perfomanceTestAdd(StringResolver.Lookup(31406));
                // A working copy of the new occurrences is consumed as constraints are rebuilt,
                // while oOccList stays whole for cleanup in the catch.
                List<ComponentOccurrence> oOccList2 = new List<ComponentOccurrence>(oOccList);
                List<ConstraintCache>.Enumerator enumerator4 = myConstr.GetEnumerator();
                while (enumerator4.MoveNext())
                {
                    ConstraintCache constraintCache = enumerator4.Current;
                    // Edges are matched by transient key; entries that are not circular edges give
                    // -1.
                    long oEdgeID = this.GetEdgeToken(constraintCache.Edge1);
                    long oEdgeID2 = this.GetEdgeToken(constraintCache.Edge2);
                    ComponentOccurrence componentOccurrence = null;
                    ComponentOccurrence componentOccurrence2 = null;
                    Edge oEdge = null;
                    Edge oEdge2 = null;
                    List<ComponentOccurrence>.Enumerator enumerator5 = oOccList2.GetEnumerator();
                    while (enumerator5.MoveNext())
                    {
                        ComponentOccurrence candidate = enumerator5.Current;
                        oEdge = this.holeKante(candidate, oEdgeID);
                        if (oEdge != null)
                        {
                            componentOccurrence = candidate;
                            break;
                        }
                    }
                    // The occurrence holding the first edge is removed from the candidates for the
                    // rest of the loop. The second edge must therefore lie in another occurrence,
                    // and no occurrence matches a first edge twice. If no match was found,
                    // removing null changes nothing.
                    oOccList2.Remove(componentOccurrence);
                    enumerator5 = oOccList2.GetEnumerator();
                    while (enumerator5.MoveNext())
                    {
                        ComponentOccurrence candidate = enumerator5.Current;
                        oEdge2 = this.holeKante(candidate, oEdgeID2);
                        if (oEdge2 != null)
                        {
                            componentOccurrence2 = candidate;
                            break;
                        }
                    }
                    // If either edge cannot be found, the remaining cached constraints are skipped
                    // and the created occurrences are kept.
                    if (oEdge == null || oEdge2 == null)
                    {
                        return;
                    }
                    // The insert uses the cached axis direction and offset, so the restored
                    // constraint carries the cached settings between the new copies.
                    InsertConstraint restoredInsert = oCompDef.Constraints.AddInsert(oEdge, oEdge2, constraintCache.AxesOpposed, constraintCache.Offset, Type.Missing, Type.Missing);
                    this.setContraintMetadata((AssemblyConstraint)restoredInsert, StringResolver.Lookup(31371));
                    // Optionally stores the cached offset identifier as a string attribute on the
                    // new constraint.
                    if (this.FifteenCheck.Checked)
                    {
                        restoredInsert.AttributeSets.Add(StringResolver.Lookup(31371), false).Add(StringResolver.Lookup(31484), ValueTypeEnum.kStringType, constraintCache.OffsetID);
                    }
                    // Only with this option are the two copies also tied in rotation through an
                    // angle constraint.
                    if (!this.TenthCheck.Checked)
                    {
                        continue;
                    }
                    try
                    {
                        // Tries each pair of work planes from the two edges' occurrences with a
                        // zero directed angle. Unhealthy attempts are deleted, and the first
                        // healthy one ends both loops. Exceptions are ignored, so the insert
                        // constraint stays.
                        List<WorkPlaneProxy> oWP1 = this.workPlaneVertical(oEdge, componentOccurrence);
                        List<WorkPlaneProxy> oWP2 = this.workPlaneVertical(oEdge2, componentOccurrence2);
                        List<WorkPlaneProxy>.Enumerator enumerator6 = oWP1.GetEnumerator();
                        while (enumerator6.MoveNext())
                        {
                            WorkPlaneProxy workPlaneProxy = enumerator6.Current;
                            bool flag = false;
                            List<WorkPlaneProxy>.Enumerator enumerator7 = oWP2.GetEnumerator();
                            while (enumerator7.MoveNext())
                            {
                                WorkPlaneProxy otherPlane = enumerator7.Current;
                                double offset = 0.0;
                                try
                                {
                                    AngleConstraint mC = oCompDef.Constraints.AddAngle(workPlaneProxy, otherPlane, offset, AngleConstraintSolutionTypeEnum.kDirectedSolution, Type.Missing, Type.Missing, Type.Missing);
                                    if (mC.HealthStatus != HealthStatusEnum.kUpToDateHealth)
                                    {
                                        mC.Delete();
                                    }
                                    else
                                    {
                                        flag = true;
                                        break;
                                    }
                                }
                                catch
                                {
                                }
                            }
                            if (flag)
                            {
                                break;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                perfomanceTestAdd(StringResolver.Lookup(31459));
            }
            catch
            {
                // On any exception, every occurrence created here is deleted again, with failures
                // of individual deletions ignored.
                foreach (ComponentOccurrence oOcc in oOccList)
                {
                    try
                    {
                        oOcc.Delete();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Only circle and arc edges produce a key; anything else, including an object that is not
        /// an Edge, yields -1.
        /// </summary>
        private long GetEdgeToken(object edge1)
        {
            if (edge1 is Edge edge2)
            {
                if (edge2.CurveType == CurveTypeEnum.kCircleCurve || edge2.CurveType == CurveTypeEnum.kCircularArcCurve)
                {
                    return edge2.TransientKey;
                }
                return -1;
            }
            return -1;
        }

    }
}

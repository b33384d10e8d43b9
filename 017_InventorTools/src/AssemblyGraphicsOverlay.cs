/*
 * Draws temporary highlight graphics in the active Inventor assembly: surface copies of component
 * occurrences, and markers for circular edges. Initialize must run first. It binds the active
 * assembly document and recreates, under the given client name, a graphics data set collection and
 * a client graphics collection. ShowOccurrence, DrawEdgeArcs and ClearGraphics then share these
 * collections. Each show or draw call adds one new graphics node, and ClearGraphics deletes the
 * nodes again.
 */
using System;
using Inventor;

internal class AssemblyGraphicsOverlay
{
    internal Inventor.Application InventorApp;

    internal Inventor.AssemblyDocument AssemblyDoc;

    internal Inventor.AssemblyComponentDefinition CompDefinition;

    /// <summary>
    /// Set only by Initialize. ClearGraphics checks it for null, but ShowOccurrence and
    /// DrawEdgeArcs assume it already exists.
    /// </summary>
    internal Inventor.ClientGraphics ClientGraphics;

    internal Inventor.GraphicsDataSets GraphicsSets;

    /// <summary>
    /// Not assigned in this class, so callers must set it before drawing. Every surface, curve and
    /// line created here takes this color.
    /// </summary>
    public Inventor.Color HighlightColor;

    /// <summary>
    /// Initializes the application, the assembly document and the graphics containers for this plugin.
    /// </summary>
    /// <param name="ThisApplication"></param>
    /// <param name="clientName"></param>
    /// <param name="add"></param>
    /// <returns></returns>
    public bool Initialize(Inventor.Application ThisApplication, string clientName, bool add)
    {
        this.InventorApp = ThisApplication;
        Inventor.AssemblyDocument activeDoc = this.InventorApp.ActiveDocument as Inventor.AssemblyDocument;
        // Anything other than an assembly as the active document ends initialization with an
        // ArgumentException, before any collection is touched.
        if (activeDoc == null)
        {
            throw new System.ArgumentException(StringResolver.Lookup(29256));
        }

        AssemblyDoc = (Inventor.AssemblyDocument)ThisApplication.ActiveDocument;
        CompDefinition = AssemblyDoc.ComponentDefinition;

        // A collection already registered under clientName is deleted first, so repeated calls
        // with the same name start empty. The indexer throws when no such collection exists, and
        // the empty catch swallows that.
        try
        {
            GraphicsSets = AssemblyDoc.GraphicsDataSetsCollection[clientName];
            GraphicsSets.Delete();
        }
        catch
        {
            // Do nothing, just ignore attempts to delete
        }

        // The same add flag picks Add or AddNonTransacting for both this collection and the client
        // graphics below.
        if (add)
        {
            GraphicsSets = AssemblyDoc.GraphicsDataSetsCollection.Add(clientName);
        }
        else
        {
            GraphicsSets = AssemblyDoc.GraphicsDataSetsCollection.AddNonTransacting(clientName);
        }

        // Same delete-then-recreate step as above, for the client graphics on the component
        // definition.
        try
        {
            ClientGraphics = CompDefinition.ClientGraphicsCollection[clientName];
            ClientGraphics.Delete();
        }
        catch
        {
            // Do nothing, just ignore attempts to delete
        }

        if (add)
        {
            ClientGraphics = CompDefinition.ClientGraphicsCollection.Add(clientName);
        }
        else
        {
            ClientGraphics = CompDefinition.ClientGraphicsCollection.AddNonTransacting(clientName);
        }

        return true;
    }

    public void ClearGraphics()
    {
        if (this.ClientGraphics == null)
        {
            return;
        }

        // Deletes each node in the client graphics, then refreshes the view so the removal shows
        // on screen.
        foreach (Inventor.GraphicsNode node in ClientGraphics)
        {
            node.Delete();
        }

        InventorApp.ActiveView.Update();
    }

    /// <summary>
    /// Creates graphics for the given occurrence and adds it to the client graphics.
    /// </summary>
    /// <param name="compOccurrence"></param>
    public void ShowOccurrence(Inventor.ComponentOccurrence compOccurrence)
    {
        // The new node's id is one above the current node count. An occurrence with
        // sub-occurrences is drawn through its direct children only, not as a whole; an occurrence
        // without any is drawn itself.
        Inventor.GraphicsNode gfxNode = ClientGraphics.AddNode(ClientGraphics.Count + 1);
        if (compOccurrence.SubOccurrences.Count > 0)
        {
            foreach (Inventor.ComponentOccurrence subOccurrence in compOccurrence.SubOccurrences)
            {
                CreateGraphicsForComponentOccurrence(gfxNode, subOccurrence);
            }
        }
        else
        {
            CreateGraphicsForComponentOccurrence(gfxNode, compOccurrence);
        }

        InventorApp.ActiveView.Update();
    }

    private void CreateGraphicsForComponentOccurrence(Inventor.GraphicsNode gfxNode, Inventor.ComponentOccurrence compOccurrence)
    {
        foreach (Inventor.SurfaceBody surfaceBody in compOccurrence.SurfaceBodies)
        {
            // Each body is copied into a transient body and moved by the occurrence's
            // Transformation into assembly space. BurnThrough keeps the copy visible through other
            // geometry.
            Inventor.SurfaceBody surfBody = InventorApp.TransientBRep.Copy(surfaceBody);
            Inventor.Matrix transf = compOccurrence.Transformation;
            InventorApp.TransientBRep.Transform(surfBody, transf);
            Inventor.SurfaceGraphics gfx = gfxNode.AddSurfaceGraphics(surfBody);
            gfx.Color = HighlightColor;
            gfx.BurnThrough = true;
        }
    }

    /// <summary>
    /// Creates graphics for a circular edge: the edge itself, its axis and a cone marker.
    /// </summary>
    /// <param name="proxy"></param>
    /// <returns></returns>
    public bool DrawEdgeArcs(Inventor.EdgeProxy proxy)
    {
        Inventor.Point pt = null;
        Inventor.UnitVector n = null;
        double R = 0d;
        Inventor.Circle circle = null;
        Inventor.Arc3d arc = null;

        // Only full circles and circular arcs are handled. Any other curve type returns false and
        // nothing is drawn.
        switch (proxy.CurveType)
        {
            case Inventor.CurveTypeEnum.kCircleCurve:
                circle = (Inventor.Circle)proxy.Geometry;
                pt = circle.Center;
                n = circle.Normal;
                R = circle.Radius;
                break;

            case Inventor.CurveTypeEnum.kCircularArcCurve:
                arc = (Inventor.Arc3d)proxy.Geometry;
                pt = arc.Center;
                n = arc.Normal;
                R = arc.Radius;
                break;

            default:
                return false;
        }

        double[] param = new double[2];
        double[] normal = new double[3];
        // For each planar face on the edge, the normal at the face's minimum parameter corner
        // overwrites n. With two planar faces the last one wins; with none, the curve's own normal
        // stays.
        foreach (Inventor.FaceProxy face in proxy.Faces)
        {
            if (face.Geometry is Inventor.Plane)
            {
                Inventor.Point2d minPoint = face.Evaluator.ParamRangeRect.MinPoint;
                param[0] = minPoint.X;
                param[1] = minPoint.Y;
                face.Evaluator.GetNormal(ref param, ref normal);
                n.PutUnitVectorData(ref normal);
            }
        }

        // Used below as the pixel-scaling value, anchored at the center. For example, R = 2 gives
        // 40 / 6 ≈ 6.67.
        double tolerance = 40d / (3d * R);
        Inventor.GraphicsNode gfxNode = ClientGraphics.AddNode(ClientGraphics.Count + 1);
        Inventor.CurveGraphics curveGfx;
        if (circle != null)
        {
            curveGfx = gfxNode.AddCurveGraphics(circle);
        }
        else
        {
            curveGfx = gfxNode.AddCurveGraphics(arc);
        }

        curveGfx.LineDefinitionSpace = Inventor.LineDefinitionSpaceEnum.kModelSpace;
        curveGfx.LineWeight = 3d;
        curveGfx.Color = HighlightColor;
        curveGfx.BurnThrough = true;

        Inventor.LineGraphics line = gfxNode.AddLineGraphics();
        Inventor.GraphicsCoordinateSet lineCoords = GraphicsSets.CreateCoordinateSet(GraphicsSets.Count + 1);
        double[] linePts = new double[6];
        // The axis runs from pt + 3R·n to pt − 3R·n, a length of 6R. For example, center (0,0,0),
        // R = 2 and n = (0,0,1) give (0,0,6) to (0,0,−6).
        linePts[0] = pt.X + 3d * R * n.X;
        linePts[1] = pt.Y + 3d * R * n.Y;
        linePts[2] = pt.Z + 3d * R * n.Z;
        linePts[3] = pt.X - 3d * R * n.X;
        linePts[4] = pt.Y - 3d * R * n.Y;
        linePts[5] = pt.Z - 3d * R * n.Z;
        lineCoords.PutCoordinates(ref linePts);
        line.CoordinateSet = lineCoords;
        line.LineDefinitionSpace = Inventor.LineDefinitionSpaceEnum.kModelSpace;
        line.LineWeight = 3d;
        line.LineType = Inventor.LineTypeEnum.kLongDashDoubleDotLineType;
        // A single-entry color set holding the highlight color, so the line's color matches the
        // other graphics.
        Inventor.GraphicsColorSet colorSet = GraphicsSets.CreateColorSet(GraphicsSets.Count + 1);
        colorSet.Add(1, HighlightColor.Red, HighlightColor.Green, HighlightColor.Blue);
        line.ColorSet = colorSet;
        line.BurnThrough = true;
        line.SetTransformBehavior(pt, Inventor.DisplayTransformBehaviorEnum.kPixelScaling, tolerance);

        // The cone's base lies 1.5R back along n from the axis's upper end, its tip at that end,
        // with base radius R/2 and top radius 0, so it points outward along n. With the example
        // above: base at (0,0,3), tip at (0,0,6), radius 1.
        double coneRadius = R / 2d;
        Inventor.Point farAwayPoint = InventorApp.TransientGeometry.CreatePoint(linePts[0], linePts[1], linePts[2]);
        Inventor.Vector direction = n.AsVector();
        direction.ScaleBy((-1.5) * R);
        farAwayPoint.TranslateBy(direction);

        Inventor.TransientBRep transBrep = InventorApp.TransientBRep;
        Inventor.Point tipPoint = InventorApp.TransientGeometry.CreatePoint(linePts[0], linePts[1], linePts[2]);
        Inventor.SurfaceBody body = transBrep.CreateSolidCylinderCone(farAwayPoint, tipPoint, coneRadius, coneRadius, 0d, null);

        Inventor.SurfaceGraphics coneGfx = gfxNode.AddSurfaceGraphics(body);
        coneGfx.BurnThrough = true;
        coneGfx.Color = HighlightColor;
        coneGfx.SetTransformBehavior(pt, Inventor.DisplayTransformBehaviorEnum.kPixelScaling, tolerance);
        return true;
    }
}

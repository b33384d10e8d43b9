// Stand-in of Inventor's API (the host program is not rebuilt): assemblies and their occurrences.
// Their levels of detail stand in the assembly file as lines "LevelOfDetail|<name>"; the one last
// active is marked "LevelOfDetail|<name>|LastActive". The file manager reads them from the file, as
// the host does without opening the document.
// An assembly file holds its components and constraints, in this order:
//   Occurrence|<name>|<part or assembly file>[|<x,y,z>][|Visible=False][|Enabled=False]   a placed component
//                                                          (file relative to the assembly), hidden or disabled
//   Constraint|<Insert|Mate|Flush|Angle>|<name>|<entity>|<entity>|<value in cm or rad>[|<axes opposed: True/False>]
//   BrowserFolder|<folder>|<occurrence name>|...          a folder of the model pane and what is filed in it
// An entity is "<occurrence>/<Edge|Face|WorkPlane><number>"; in a subassembly "<occurrence>/<sub-occurrence>/Edge2".
// Nothing is solved: constraints are kept as added (up to date) and components stay where they were placed.
// The files of the components are among the assembly's referenced files: replacing one of them (ReplaceReference),
// or replacing an occurrence's component (Replace), puts the other file's component in its place. The bill of
// materials (one row a component) and the level of detail (the master, unless opened in a named one) follow from them.
// Client graphics (highlights) are kept as added; nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Inventor
{
    public class AssemblyDocument : Document
    {
        internal AssemblyDocument() : base(DocumentTypeEnum.kAssemblyDocumentObject)
        {
            ComponentDefinition = new AssemblyComponentDefinition(this);
            // The model pane lists the components placed in the assembly.
            BrowserPanes[0].TopNode.fill = () => ComponentDefinition.Occurrences.items.Select(o => BrowserPanes[0].GetBrowserNodeFromObject(o));
        }
        public AssemblyComponentDefinition ComponentDefinition { get; }
        public AssetsEnumerator AppearanceAssets => assets.OfKind(false);
        public Assets Assets => assets;
        public GraphicsDataSetsCollection GraphicsDataSetsCollection { get; } = new GraphicsDataSetsCollection();
        /// <summary>Brings the assembly up to date; nothing is computed here.</summary>
        public void Update() { }

        /// <summary>The components placed from the old file now come from the new one.</summary>
        internal void ReferenceReplaced(string oldFile, string newFile)
        {
            var definition = ComponentOccurrence.DefinitionOf(newFile);
            foreach (var o in ComponentDefinition.Occurrences.items.Where(o => string.Equals(o.Definition.Document.FullFileName, oldFile, StringComparison.OrdinalIgnoreCase)))
                o.Definition = definition;
        }

        internal override bool ReadLine(string kind, string rest)
        {
            var f = rest.Split('|');
            var definition = ComponentDefinition;
            switch (kind)
            {
                case "Occurrence":
                    var component = ComponentOccurrence.DefinitionOf(FullPathOf(f[1]));
                    var position = new Matrix();
                    if (f.Length > 2) position.Translation = Vector.Parse(f[2]);
                    var placed = definition.Occurrences.AddByComponentDefinition(component, position);
                    placed.Name = f[0];
                    placed.Visible = !f.Contains("Visible=False");
                    placed.Enabled = !f.Contains("Enabled=False");
                    return true;
                case "Constraint":
                    object one = GetEntity(f[2]), two = GetEntity(f[3]), value = double.Parse(f[4], CultureInfo.InvariantCulture);
                    var constraints = definition.Constraints;
                    (f[0] == "Insert" ? constraints.AddInsert(one, two, bool.Parse(f[5]), value) : f[0] == "Mate" ? constraints.AddMate(one, two, value)
                        : f[0] == "Flush" ? constraints.AddFlush(one, two, value) : (AssemblyConstraint)constraints.AddAngle(one, two, value)).Name = f[1];
                    return true;
                case "BrowserFolder":
                    var folder = BrowserPanes[0].AddBrowserFolder(f[0]);
                    foreach (var name in f.Skip(1)) folder.Add(BrowserPanes[0].GetBrowserNodeFromObject(definition.Occurrences.ItemByName[name]));
                    return true;
            }
            return base.ReadLine(kind, rest);
        }

        /// <summary>Host side: the edge, face or work plane the path names ("Platte:1/Edge2"), as seen in the assembly (as a pick gives it).</summary>
        public object GetEntity(string path)
        {
            var names = path.Split('/');
            ComponentOccurrence occurrence = ComponentDefinition.Occurrences.ItemByName[names[0]];
            foreach (var name in names.Skip(1).Take(names.Length - 2))
                occurrence = occurrence.SubOccurrences.items.First(o => o.Name == name);
            var entity = names[names.Length - 1];
            var number = int.Parse(new string(entity.Where(char.IsDigit).ToArray()));
            var native = entity.StartsWith("Edge") ? ((PartComponentDefinition)occurrence.Definition).body.edges.First(e => e.TransientKey == number)
                : entity.StartsWith("Face") ? ((PartComponentDefinition)occurrence.Definition).body.faces[number - 1] : (object)occurrence.Definition.WorkPlanes[number];
            occurrence.CreateGeometryProxy(native, out var proxy);
            return proxy;
        }

        internal override IEnumerable<string> WriteLines()
        {
            string Number(double d) => d.ToString("R", CultureInfo.InvariantCulture);
            string EntityPath(object entity)
            {
                var occurrence = AssemblyConstraint.OccurrenceOf(entity);
                return occurrence.NamePath + "/" + (entity is Edge edge ? "Edge" + edge.TransientKey : entity is Face face ? "Face" + face.Number
                    : "WorkPlane" + (occurrence.Definition.WorkPlanes.items.FindIndex(w => w.Name == ((WorkPlane)entity).Name) + 1));
            }
            foreach (var l in base.WriteLines()) yield return l;
            foreach (var o in ComponentDefinition.Occurrences.items)
                yield return "Occurrence|" + o.Name + "|" + o.Definition.Document.FullFileName + "|" + o.Transformation.Translation
                    + (o.Visible ? "" : "|Visible=False") + (o.Enabled ? "" : "|Enabled=False");
            foreach (var c in ComponentDefinition.Constraints.items)
                yield return "Constraint|" + c.Type.ToString().Substring(1).Replace("ConstraintObject", "") + "|" + c.Name + "|" + EntityPath(c.EntityOne) + "|" + EntityPath(c.EntityTwo)
                    + "|" + Number(c.value) + (c is InsertConstraint insert ? "|" + insert.AxesOpposed : "");
            foreach (var folder in BrowserPanes[0].TopNode.folders)
                yield return string.Join("|", new[] { "BrowserFolder", folder.Name }.Concat(folder.BrowserNode.children.Select(n => ((ComponentOccurrence)n.NativeObject).Name)));
        }
    }

    public class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document) { Constraints = new AssemblyConstraints(this); }
        public AssemblyConstraints Constraints { get; }
        public Features Features => Document.features;
        /// <summary>The occurrence edited in place: none (editing in place is not modelled).</summary>
        public ComponentOccurrence ActiveOccurrence => null;
        public RepresentationsManager RepresentationsManager => new RepresentationsManager(Document);
        public BOM BOM => new BOM(this);
        public ClientGraphicsCollection ClientGraphicsCollection { get; } = new ClientGraphicsCollection();

        /// <summary>The faces of the kinds asked for (planes, cylinders) that pass within the tolerance of the point.</summary>
        public ObjectsEnumerator FindUsingPoint(Point Point, ref SelectionFilterEnum[] ObjectTypes, object ProximityTolerance = null, bool VisibleObjectsOnly = true)
        {
            var tolerance = Convert.ToDouble(ProximityTolerance ?? 1e-6);
            var p = new Vector(Point.X, Point.Y, Point.Z);
            Vector From(Point root) { var v = new Vector(p.X, p.Y, p.Z); v.AddVector(new Vector(-root.X, -root.Y, -root.Z)); return v; }
            double Distance(Face face) => face.Geometry is Plane plane ? Math.Abs(Dot(From(plane.RootPoint), plane.Normal.AsVector()))
                : face.Geometry is Cylinder c ? Math.Abs(From(c.BasePoint).Cross(c.AxisVector.AsVector()).Length - c.Radius) : double.MaxValue;
            double Dot(Vector a, Vector b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
            var types = ObjectTypes;
            bool Wanted(Face face) => types.Any(t => t == SelectionFilterEnum.kPartFaceFilter || (t == SelectionFilterEnum.kPartFacePlanarFilter && face.Geometry is Plane)
                || (t == SelectionFilterEnum.kPartFaceCylindricalFilter && face.Geometry is Cylinder));
            return new ObjectsEnumerator(from occurrence in Occurrences.items
                                         let part = occurrence.Definition as PartComponentDefinition
                                         where part != null
                                         from face in part.body.faces
                                         where Wanted(face) && Distance(face) <= tolerance
                                         select (object)new FaceProxy(face, occurrence));
        }
    }

    /// <summary>The components placed in an assembly, 1-based, in the order they were placed.</summary>
    public class ComponentOccurrences : ObjectList<ComponentOccurrence>
    {
        private readonly ComponentDefinition owner;
        internal ComponentOccurrences(ComponentDefinition owner) { this.owner = owner; }
        public Indexer<string, ComponentOccurrence> ItemByName => new Indexer<string, ComponentOccurrence>(name =>
            items.FirstOrDefault(o => o.Name == name) ?? throw new ArgumentException("No occurrence " + name));

        /// <summary>Places the part or assembly; it is named after its document and the next free number ("Schraube:2").</summary>
        public ComponentOccurrence AddByComponentDefinition(ComponentDefinition CompDef, Matrix Position)
        {
            if (!(owner is AssemblyComponentDefinition)) throw new InvalidOperationException("Only an assembly holds components");
            var occurrence = new ComponentOccurrence { Name = FreeName(CompDef.Document), Definition = CompDef, Owner = (AssemblyComponentDefinition)owner, Transformation = Position };
            items.Add(occurrence);
            if (!string.IsNullOrEmpty(CompDef.Document.FullFileName)) owner.Document.File.ReferencedFileDescriptors.Add(CompDef.Document.FullFileName);
            return occurrence;
        }

        internal string FreeName(Document document)
        {
            var baseName = Path.GetFileNameWithoutExtension(document.DisplayName);
            int n = 1;
            while (items.Any(o => o.Name == baseName + ":" + n)) n++;
            return baseName + ":" + n;
        }

        /// <summary>The occurrences, at any depth (seen from here), whose component is that document or definition.</summary>
        public ComponentOccurrencesEnumerator AllReferencedOccurrences(object DocumentOrDefinition)
        {
            var document = DocumentOrDefinition as Document ?? ((ComponentDefinition)DocumentOrDefinition).Document;
            IEnumerable<ComponentOccurrence> Find(IEnumerable<ComponentOccurrence> occurrences) => occurrences.SelectMany(o =>
                o.Definition.Document == document ? new[] { o } : o.Suppressed ? Enumerable.Empty<ComponentOccurrence>() : Find(o.SubOccurrences.items));
            return new ComponentOccurrencesEnumerator(Find(items).ToList());
        }
    }

    public class ComponentOccurrencesEnumerator : ObjectList<ComponentOccurrence>
    {
        internal ComponentOccurrencesEnumerator(IEnumerable<ComponentOccurrence> items) : base(items) { }
    }

    /// <summary>A component placed in an assembly; its appearance overrides the part's.</summary>
    public class ComponentOccurrence
    {
        private Matrix transformation = new Matrix();
        internal ComponentOccurrence() { }
        internal AssemblyComponentDefinition Owner;
        /// <summary>The occurrence itself in the assembly that holds it (a proxy gives the one it stands for).</summary>
        internal virtual ComponentOccurrence Native => this;
        private string name;
        /// <summary>Set empty, it is named after its component again, with the next free number.</summary>
        public string Name
        {
            get => name;
            set => name = string.IsNullOrEmpty(value) && Owner != null ? Owner.Occurrences.FreeName(Definition.Document) : value;
        }
        public Application Application => new Application();
        public Asset Appearance { get; set; }
        public ComponentDefinition Definition { get; internal set; }
        public DocumentDescriptor ReferencedDocumentDescriptor => new DocumentDescriptor(new ReferencedFileDescriptor(Definition.Document.FullFileName));
        public bool Suppressed { get; internal set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public bool Excluded { get; set; }
        public bool Adaptive { get; set; }
        /// <summary>A subassembly placed flexible: its components move on their own.</summary>
        public bool Flexible { get; set; }
        /// <summary>The opacity that overrides the component's (0 to 1); -1 when none is set.</summary>
        public double OverrideOpacity { get; set; } = -1;
        public DocumentTypeEnum DefinitionDocumentType => Definition.Document.DocumentType;
        public virtual ObjectTypeEnum Type => ObjectTypeEnum.kComponentOccurrenceObject;

        /// <summary>The definition of the document of that file, opened (not shown) if it is not open.</summary>
        internal static ComponentDefinition DefinitionOf(string fullFileName)
        {
            var document = new Documents().Open(fullFileName, false);
            return document is PartDocument part ? part.ComponentDefinition : (ComponentDefinition)((AssemblyDocument)document).ComponentDefinition;
        }

        /// <summary>Puts the component of another file in its place, or (ReplaceAll) in the place of every occurrence of
        /// its component in the same assembly.</summary>
        public void Replace(string FileName, bool ReplaceAll)
        {
            var definition = DefinitionOf(FileName);
            var old = Native.Definition;
            foreach (var o in ReplaceAll ? Owner.Occurrences.items.Where(o => o.Definition == old).ToList() : new List<ComponentOccurrence> { Native })
                o.Definition = definition;
            var files = Owner.Document.File.ReferencedFileDescriptors;
            files.Add(definition.Document.FullFileName);
            if (!Owner.Occurrences.items.Any(o => o.Definition == old)) files.Remove(old.Document.FullFileName);
        }
        public bool Grounded { get; set; }
        /// <summary>Where it is placed; reading gives a copy.</summary>
        public Matrix Transformation { get => transformation.Copy(); set => transformation = value.Copy(); }
        /// <summary>The subassembly occurrence it lies in (none at the top).</summary>
        public virtual ComponentOccurrence ParentOccurrence => null;
        /// <summary>The names from the top assembly's occurrence down to this one, joined by '/' ("Gruppe:1/Platte:1").</summary>
        internal string NamePath => (ParentOccurrence == null ? "" : ParentOccurrence.NamePath + "/") + Name;
        /// <summary>The components of a placed subassembly, seen through this occurrence.</summary>
        public ComponentOccurrencesEnumerator SubOccurrences => new ComponentOccurrencesEnumerator(Definition.Occurrences.items.Select(o => new ComponentOccurrenceProxy(o, this)));
        public SurfaceBodies SurfaceBodies => new SurfaceBodies((Definition as PartComponentDefinition)?.SurfaceBodies.items.Select(b => new SurfaceBodyProxy(b, this)) ?? Enumerable.Empty<SurfaceBody>());
        /// <summary>The constraints of its assembly that hold it.</summary>
        public AssemblyConstraintsEnumerator Constraints => new AssemblyConstraintsEnumerator(Owner.Constraints.items.Where(c => c.OccurrenceOne?.Native == Native || c.OccurrenceTwo?.Native == Native));

        /// <summary>The edge, face or work plane of its definition (or a proxy in one of its components) as seen through this occurrence.</summary>
        public void CreateGeometryProxy(object Geometry, out object Result)
        {
            switch (Geometry)
            {
                case EdgeProxy p: Result = new EdgeProxy(p.NativeObject, new ComponentOccurrenceProxy(p.ContainingOccurrence, this)); break;
                case FaceProxy p: Result = new FaceProxy(p.NativeObject, new ComponentOccurrenceProxy(p.ContainingOccurrence, this)); break;
                case WorkPlaneProxy p: Result = new WorkPlaneProxy(p.NativeObject, new ComponentOccurrenceProxy(p.ContainingOccurrence, this)); break;
                case Edge e: Result = new EdgeProxy(e, this); break;
                case Face f: Result = new FaceProxy(f, this); break;
                case WorkPlane w: Result = new WorkPlaneProxy(w, this); break;
                default: throw new ArgumentException("No proxy for " + Geometry);
            }
        }

        /// <summary>Removes it from its assembly with the constraints that hold it and its browser nodes.</summary>
        public void Delete()
        {
            if (!Owner.Occurrences.items.Remove(Native)) throw new InvalidOperationException("Occurrence deleted already: " + Name);
            foreach (AssemblyConstraint c in Constraints) c.Delete();
            foreach (var pane in Owner.Document.BrowserPanes) pane.Remove(Native);
        }

        public override string ToString() => Name;
    }

    /// <summary>An occurrence of a subassembly's component as seen through the occurrence that places the subassembly.</summary>
    public class ComponentOccurrenceProxy : ComponentOccurrence
    {
        internal ComponentOccurrenceProxy(ComponentOccurrence native, ComponentOccurrence containing)
        {
            NativeObject = native;
            ContainingOccurrence = containing;
            Name = native.Name;
            Definition = native.Definition;
            Owner = native.Owner;
            Transformation = native.Transformation;
        }
        internal override ComponentOccurrence Native => NativeObject.Native;
        public ComponentOccurrence NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence { get; }
        public override ComponentOccurrence ParentOccurrence => ContainingOccurrence;
        public override ObjectTypeEnum Type => ObjectTypeEnum.kComponentOccurrenceProxyObject;
    }

    /// <summary>The constraints of an assembly; each is named after its kind and a number not used before ("Insert:3").</summary>
    public class AssemblyConstraints : ObjectList<AssemblyConstraint>
    {
        private readonly Dictionary<string, int> numbers = new Dictionary<string, int>();
        private readonly AssemblyComponentDefinition definition;
        internal AssemblyConstraints(AssemblyComponentDefinition definition) { this.definition = definition; }

        private T Add<T>(T constraint, object one, object two, object value) where T : AssemblyConstraint
        {
            if (AssemblyConstraint.OccurrenceOf(one) == null || AssemblyConstraint.OccurrenceOf(two) == null)
                throw new ArgumentException("A constraint joins two objects of placed components");
            var kind = constraint.Type.ToString().Substring(1).Replace("ConstraintObject", "");
            numbers.TryGetValue(kind, out var n);
            do n++; while (items.Any(c => c.Name == kind + ":" + n));
            numbers[kind] = n;
            constraint.Name = kind + ":" + n;
            constraint.owner = this;
            constraint.EntityOne = one;
            constraint.EntityTwo = two;
            constraint.value = Convert.ToDouble(value, CultureInfo.InvariantCulture);
            constraint.AttributeSets = new AttributeSets(definition.Document) { Parent = constraint };
            items.Add(constraint);
            return constraint;
        }

        internal void Remove(AssemblyConstraint constraint)
        {
            items.Remove(constraint);
            constraint.AttributeSets.Detach(definition.Document);
        }

        public MateConstraint AddMate(object EntityOne, object EntityTwo, object Offset, InferredTypeEnum EntityOneInferredType = InferredTypeEnum.kNoInference,
            InferredTypeEnum EntityTwoInferredType = InferredTypeEnum.kNoInference, object BiasPointOne = null, object BiasPointTwo = null) =>
            Add(new MateConstraint(), EntityOne, EntityTwo, Offset);

        public FlushConstraint AddFlush(object EntityOne, object EntityTwo, object Offset, object BiasPointOne = null, object BiasPointTwo = null) =>
            Add(new FlushConstraint(), EntityOne, EntityTwo, Offset);

        public AngleConstraint AddAngle(object EntityOne, object EntityTwo, object Angle, AngleConstraintSolutionTypeEnum SolutionType = AngleConstraintSolutionTypeEnum.kDirectedSolution,
            object ReferenceVectorEntity = null, object BiasPointOne = null, object BiasPointTwo = null) =>
            Add(new AngleConstraint(), EntityOne, EntityTwo, Angle);

        /// <summary>Joins two circular edges on one axis; the edges' planes lie Distance apart.</summary>
        public InsertConstraint AddInsert(object EntityOne, object EntityTwo, bool AxesOpposed, object Distance, object BiasPointOne = null, object BiasPointTwo = null) =>
            AddInsertConstraint2(EntityOne, EntityTwo, AxesOpposed, Distance, false, BiasPointOne, BiasPointTwo);

        public InsertConstraint AddInsertConstraint(object EntityOne, object EntityTwo, bool AxesOpposed, object Distance, object BiasPointOne = null, object BiasPointTwo = null) =>
            AddInsertConstraint2(EntityOne, EntityTwo, AxesOpposed, Distance, false, BiasPointOne, BiasPointTwo);

        /// <summary>As AddInsert; with LockRotation the inserted part can't turn about the axis.</summary>
        public InsertConstraint AddInsertConstraint2(object EntityOne, object EntityTwo, bool AxesOpposed, object Distance, bool LockRotation, object BiasPointOne = null, object BiasPointTwo = null)
        {
            if (!(EntityOne is Edge one) || one.CurveType == CurveTypeEnum.kLineSegmentCurve || !(EntityTwo is Edge two) || two.CurveType == CurveTypeEnum.kLineSegmentCurve)
                throw new ArgumentException("An insert constraint joins two circular edges");
            return Add(new InsertConstraint { AxesOpposed = AxesOpposed, LockRotation = LockRotation }, EntityOne, EntityTwo, Distance);
        }
    }

    public class AssemblyConstraintsEnumerator : ObjectList<AssemblyConstraint>
    {
        internal AssemblyConstraintsEnumerator(IEnumerable<AssemblyConstraint> items) : base(items) { }
    }

    /// <summary>A constraint between two objects of placed components. Nothing is solved: it stands as added, up to date.</summary>
    public class AssemblyConstraint
    {
        internal AssemblyConstraints owner;
        internal double value;
        public string Name { get; set; }
        public ObjectTypeEnum Type => this is InsertConstraint ? ObjectTypeEnum.kInsertConstraintObject : this is MateConstraint ? ObjectTypeEnum.kMateConstraintObject
            : this is FlushConstraint ? ObjectTypeEnum.kFlushConstraintObject : ObjectTypeEnum.kAngleConstraintObject;
        public object EntityOne { get; internal set; }
        public object EntityTwo { get; internal set; }
        public ComponentOccurrence OccurrenceOne => OccurrenceOf(EntityOne);
        public ComponentOccurrence OccurrenceTwo => OccurrenceOf(EntityTwo);
        public HealthStatusEnum HealthStatus => HealthStatusEnum.kUpToDateHealth;
        public bool Suppressed { get; set; }
        public AttributeSets AttributeSets { get; internal set; }
        public void Delete() => owner.Remove(this);

        internal static ComponentOccurrence OccurrenceOf(object entity) => entity is EdgeProxy e ? e.ContainingOccurrence
            : entity is FaceProxy f ? f.ContainingOccurrence : (entity as WorkPlaneProxy)?.ContainingOccurrence;
    }

    public class InsertConstraint : AssemblyConstraint
    {
        public bool AxesOpposed { get; internal set; }
        public bool LockRotation { get; internal set; }
        public Parameter Distance => new Parameter { Name = Name, Value = value, Expression = value.ToString("R", CultureInfo.InvariantCulture) + " cm" };

        /// <summary>Makes it anew from the entities, the axes' direction, the distance (a value in cm or an expression) and the lock.</summary>
        public void ConvertToInsertConstraint2(object EntityOne, object EntityTwo, bool AxesOpposed, object Distance, bool LockRotation, object BiasPointOne = null, object BiasPointTwo = null)
        {
            // A distance that is no value refuses the whole change.
            value = Distance is string expression ? (double)new UnitsOfMeasure().GetValueFromExpression(expression, "cm") : Convert.ToDouble(Distance, CultureInfo.InvariantCulture);
            this.EntityOne = EntityOne;
            this.EntityTwo = EntityTwo;
            this.AxesOpposed = AxesOpposed;
            this.LockRotation = LockRotation;
        }
    }

    public class MateConstraint : AssemblyConstraint { }

    public class FlushConstraint : AssemblyConstraint { }

    public class AngleConstraint : AssemblyConstraint { }

    /// <summary>What an add-in keeps for the graphics it shows in the model (highlights), by name; nothing is drawn, they are kept as added.</summary>
    public class GraphicsCollection<T> where T : NamedGraphics
    {
        internal readonly List<T> items = new List<T>();
        private readonly string kind;
        private readonly Func<string, T> create;
        internal GraphicsCollection(string kind, Func<string, T> create) { this.kind = kind; this.create = create; }
        public T this[string name] => items.FirstOrDefault(g => g.Name == name) ?? throw new ArgumentException("No " + kind + " " + name);
        public T Add(string ClientId)
        {
            if (items.Any(g => g.Name == ClientId)) throw new ArgumentException("Name in use: " + ClientId);
            var item = create(ClientId);
            item.owner = items;
            items.Add(item);
            return item;
        }
        /// <summary>As Add; they take no part in undo.</summary>
        public T AddNonTransacting(string ClientId) => Add(ClientId);
    }

    /// <summary>Graphics or data sets kept by name in their collection until deleted.</summary>
    public class NamedGraphics
    {
        internal IList owner;
        internal NamedGraphics(string name) { Name = name; }
        public string Name { get; }
        public void Delete() => owner.Remove(this);
    }

    public class ClientGraphicsCollection : GraphicsCollection<ClientGraphics>
    {
        internal ClientGraphicsCollection() : base("client graphics", name => new ClientGraphics(name)) { }
    }

    public class ClientGraphics : NamedGraphics, IEnumerable
    {
        internal readonly List<GraphicsNode> nodes = new List<GraphicsNode>();
        internal ClientGraphics(string name) : base(name) { }
        public int Count => nodes.Count;
        public IEnumerator GetEnumerator() => nodes.ToList().GetEnumerator();
        public GraphicsNode AddNode(int ID)
        {
            var node = new GraphicsNode(this) { Id = ID };
            nodes.Add(node);
            return node;
        }
    }

    public class GraphicsNode
    {
        private readonly ClientGraphics owner;
        internal GraphicsNode(ClientGraphics owner) { this.owner = owner; }
        public int Id { get; internal set; }
        public void Delete() => owner.nodes.Remove(this);
        /// <summary>Nothing is drawn: a graphics primitive keeps only what its caller sets on it.</summary>
        public SurfaceGraphics AddSurfaceGraphics(SurfaceBody Body) => new SurfaceGraphics();
        public CurveGraphics AddCurveGraphics(object Curve) => new CurveGraphics();
        public LineGraphics AddLineGraphics() => new LineGraphics();
    }

    public class GraphicsPrimitive
    {
        public Color Color { get; set; }
        public bool BurnThrough { get; set; }
        public double LineWeight { get; set; }
        public LineDefinitionSpaceEnum LineDefinitionSpace { get; set; }
        /// <summary>How it scales on screen: nothing is drawn, so it changes nothing.</summary>
        public void SetTransformBehavior(Point AnchorPoint, DisplayTransformBehaviorEnum Behavior, object PixelScale = null) { }
    }

    public class SurfaceGraphics : GraphicsPrimitive { }

    public class CurveGraphics : GraphicsPrimitive { }

    public class LineGraphics : GraphicsPrimitive
    {
        public GraphicsCoordinateSet CoordinateSet { get; set; }
        public GraphicsColorSet ColorSet { get; set; }
        public LineTypeEnum LineType { get; set; }
    }

    /// <summary>Data sets of an add-in's graphics (coordinates, colours), by name.</summary>
    public class GraphicsDataSetsCollection : GraphicsCollection<GraphicsDataSets>
    {
        internal GraphicsDataSetsCollection() : base("graphics data sets", name => new GraphicsDataSets(name)) { }
    }

    public class GraphicsDataSets : NamedGraphics
    {
        private readonly List<object> sets = new List<object>();
        internal GraphicsDataSets(string name) : base(name) { }
        public int Count => sets.Count;
        public GraphicsCoordinateSet CreateCoordinateSet(int Id) => Added(new GraphicsCoordinateSet());
        public GraphicsColorSet CreateColorSet(int Id) => Added(new GraphicsColorSet());
        private T Added<T>(T set) { sets.Add(set); return set; }
    }

    public class GraphicsCoordinateSet
    {
        /// <summary>Nothing is drawn, so the coordinates are not kept.</summary>
        public void PutCoordinates(ref double[] Coordinates) { }
    }

    public class GraphicsColorSet
    {
        public List<Color> Colors { get; } = new List<Color>();
        public void Add(int Index, byte Red, byte Green, byte Blue) => Colors.Insert(Index - 1, new Color { Red = Red, Green = Green, Blue = Blue });
    }

    public class FileManager
    {
        /// <summary>The default template of that kind: the stand-in has none ("").</summary>
        public string GetTemplateFile(DocumentTypeEnum DocumentType) => "";

        public string[] GetLevelOfDetailRepresentations(string fullFileName) =>
            LevelOfDetailLines(fullFileName).Select(l => l[0]).ToArray();

        /// <summary>The level of detail marked last active, else the first one; "" if the file has none.</summary>
        public string GetLastActiveLevelOfDetailRepresentation(string fullFileName)
        {
            var lines = LevelOfDetailLines(fullFileName);
            return (lines.FirstOrDefault(l => l.Length > 1 && l[1] == "LastActive") ?? lines.FirstOrDefault())?[0] ?? "";
        }

        /// <summary>"path&lt;level of detail&gt;", or the path alone for an empty name.</summary>
        public string GetFullDocumentName(string fullFileName, string representationName) =>
            string.IsNullOrEmpty(representationName) ? fullFileName : fullFileName + "<" + representationName + ">";

        /// <summary>The file name of a full document name, and the level of detail named in it (null if none).</summary>
        internal static string FileNameOf(string fullDocumentName, out string levelOfDetail)
        {
            levelOfDetail = null;
            var open = fullDocumentName.LastIndexOf('<');
            if (open < 0 || !fullDocumentName.EndsWith(">")) return fullDocumentName;
            levelOfDetail = fullDocumentName.Substring(open + 1, fullDocumentName.Length - open - 2);
            return fullDocumentName.Substring(0, open);
        }

        private static string[][] LevelOfDetailLines(string fullFileName) =>
            Document.FileLines(fullFileName).Where(l => l.kind == "LevelOfDetail").Select(l => l.rest.Split('|')).ToArray();
    }

    /// <summary>Representations of an assembly: no positional ones (the master is active); the level of detail is the
    /// master one unless the document was opened in a named level of detail.</summary>
    public class RepresentationsManager
    {
        private readonly Document document;
        internal RepresentationsManager(Document document) { this.document = document; }
        public PositionalRepresentation ActivePositionalRepresentation => new PositionalRepresentation();
        /// <summary>The levels of detail the assembly's file names (LevelOfDetail lines).</summary>
        public LevelOfDetailRepresentations LevelOfDetailRepresentations => new LevelOfDetailRepresentations(
            (System.IO.File.Exists(document.FullFileName) ? new FileManager().GetLevelOfDetailRepresentations(document.FullFileName) : new string[0])
            .Select(name => new LevelOfDetailRepresentation { Name = name, LevelOfDetail = LevelOfDetailEnum.kCustomLevelOfDetail }));
        public LevelOfDetailRepresentation ActiveLevelOfDetailRepresentation => new LevelOfDetailRepresentation
        {
            LevelOfDetail = document.LevelOfDetail == null ? LevelOfDetailEnum.kMasterLevelOfDetail : LevelOfDetailEnum.kCustomLevelOfDetail
        };
    }

    public class PositionalRepresentation
    {
        public bool Master => true;
    }

    public class LevelOfDetailRepresentations : ObjectList<LevelOfDetailRepresentation>
    {
        internal LevelOfDetailRepresentations(IEnumerable<LevelOfDetailRepresentation> items) : base(items) { }
    }

    public class LevelOfDetailRepresentation
    {
        public string Name { get; internal set; }
        public LevelOfDetailEnum LevelOfDetail { get; internal set; }
    }

    /// <summary>The bill of materials: one (structured) view, one row a component, from the occurrences that are not suppressed.</summary>
    public class BOM
    {
        private readonly AssemblyComponentDefinition definition;
        internal BOM(AssemblyComponentDefinition definition) { this.definition = definition; }
        public BOMViews BOMViews => new BOMViews(new BOMView(definition));
    }

    public class BOMViews
    {
        private readonly BOMView structured;
        internal BOMViews(BOMView structured) { this.structured = structured; }
        public int Count => 1;
        public BOMView this[object index] => structured;
    }

    public class BOMView
    {
        private readonly AssemblyComponentDefinition definition;
        internal BOMView(AssemblyComponentDefinition definition) { this.definition = definition; }
        public BOMRowsEnumerator BOMRows => new BOMRowsEnumerator(definition.Occurrences.items.Where(o => !o.Suppressed)
            .GroupBy(o => o.Definition).Select(g => new BOMRow(g.Key, g.Count())));
    }

    public class BOMRowsEnumerator : ObjectList<BOMRow>
    {
        internal BOMRowsEnumerator(IEnumerable<BOMRow> items) : base(items) { }
    }

    /// <summary>A component of the bill of materials; a subassembly's row has the rows of its components.</summary>
    public class BOMRow
    {
        internal BOMRow(ComponentDefinition definition, int quantity)
        {
            ComponentDefinitions = new ComponentDefinitionsEnumerator(new[] { definition });
            ItemQuantity = quantity;
            if (definition is AssemblyComponentDefinition sub) ChildRows = new BOMView(sub).BOMRows;
        }
        public ComponentDefinitionsEnumerator ComponentDefinitions { get; }
        public int ItemQuantity { get; }
        /// <summary>Null for a part.</summary>
        public BOMRowsEnumerator ChildRows { get; }
    }

    public class ComponentDefinitionsEnumerator : ObjectList<ComponentDefinition>
    {
        internal ComponentDefinitionsEnumerator(IEnumerable<ComponentDefinition> items) : base(items) { }
    }
}

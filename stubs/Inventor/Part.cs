// Stand-in of Inventor's API (the host program is not rebuilt): parts, the definition of a part or an
// assembly, materials and appearances (assets) and their libraries, the feature types the code tests for.
// No geometry is modelled: what the host
// would compute from it (range box, volume, surface area) is read from the document file:
//   Model|RangeBox=x0,y0,z0,x1,y1,z1  Model|Volume=<cm³>  Model|Area=<cm²>   (lengths in cm)
//   Part|Material=<name>              the active material; Part|Appearance=<name> an appearance override
//   Part|SheetMetal                   a sheet metal part (a SheetMetalComponentDefinition); Part|Bends=<n> its bends
//   Material|<name>=<density g/cm³>   Appearance|<name>=<r,g,b>   assets kept in the document
//   Parameter|<name>=<value>          a model parameter
//   Feature|<kind>|<name>|...         a feature (see Features below)
//   WorkPlane|<name>[|<x,y,z>|<normal x,y,z>]   a work plane after the three of the origin (default: the XY plane)
//   Content Library Component Properties|<name>=<value>   a part of the content center (IsContentMember)
// An asset library file (AssetLibraries.Open) holds Material| and Appearance| lines the same way.
// A part's solid is given by its faces and edges (points and directions "x,y,z" in cm), numbered from 1
// in the order of their lines; an edge's number is its transient key:
//   Face|Plane|<point>|<normal>            Face|Cylinder|<point on the axis>|<axis>|<radius>
//   Edge|Circle|<centre>|<normal>|<radius>|<face numbers, comma-separated>
//   Edge|Arc|<centre>|<normal>|<radius>|<face numbers>      Edge|Line|<start>|<end>|<face numbers>
// Every part and assembly has the three origin work planes (YZ, XZ, XY).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Inventor
{
    public class ComponentDefinition
    {
        internal ComponentDefinition(Document document) { AttributeSets = new AttributeSets(document) { Parent = this }; Document = document; }
        public Document Document { get; }
        public AttributeSets AttributeSets { get; }
        public Parameters Parameters => Document.parameters;
        public MassProperties MassProperties => new MassProperties(Document);
        /// <summary>The box around the model, as the document file gives it.</summary>
        public Box RangeBox => Document.rangeBox;
        /// <summary>The components placed in it (an assembly's; a part's stays empty).</summary>
        public ComponentOccurrences Occurrences => occurrences ?? (occurrences = new ComponentOccurrences(this));
        private ComponentOccurrences occurrences;
        public WorkPlanes WorkPlanes { get; } = new WorkPlanes(new[]
        {
            new WorkPlane("YZ Plane", new Plane(new Point(0, 0, 0), new Vector(1, 0, 0))),
            new WorkPlane("XZ Plane", new Plane(new Point(0, 0, 0), new Vector(0, 1, 0))),
            new WorkPlane("XY Plane", new Plane(new Point(0, 0, 0), new Vector(0, 0, 1)))
        });
        public Application Application => Document.Application;
        public DataIO DataIO => new DataIO(Document);
        public ObjectTypeEnum Type => this is AssemblyComponentDefinition ? ObjectTypeEnum.kAssemblyComponentDefinitionObject : ObjectTypeEnum.kPartComponentDefinitionObject;
    }

    public class UserCoordinateSystems : ObjectList<object>
    {
        internal UserCoordinateSystems() : base(new object[0]) { }
    }

    /// <summary>Writes data of the model to a file; nothing is computed: the file names the document and the format asked for.</summary>
    public class DataIO
    {
        private readonly Document document;
        internal DataIO(Document document) { this.document = document; }
        public void WriteDataToFile(string Format, string FileName) =>
            System.IO.File.WriteAllLines(FileName, new[] { "Source=" + document.FullFileName, "Format=" + Format });
    }

    /// <summary>The definition of a sheet metal part (file line Part|SheetMetal); its bends are counted in the file: Part|Bends=n.</summary>
    public class SheetMetalComponentDefinition : PartComponentDefinition
    {
        internal SheetMetalComponentDefinition(PartDocument document) : base(document) { }
        public Bends Bends { get; } = new Bends();
    }

    public class Bends
    {
        public int Count { get; internal set; }
    }

    public class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(PartDocument document) : base(document) { }
        public PartFeatures Features => Document.features;
        /// <summary>A part of the content center carries the content library's property set.</summary>
        public bool IsContentMember => Document.PropertySets.PropertySetExists("Content Library Component Properties", out _);
        /// <summary>The part's user coordinate systems (the stand-in's parts have none).</summary>
        public UserCoordinateSystems UserCoordinateSystems { get; } = new UserCoordinateSystems();
        internal readonly SurfaceBody body = new SurfaceBody(new List<Face>(), new List<Edge>());
        /// <summary>The part's solid (none while the file gives no faces or edges).</summary>
        public SurfaceBodies SurfaceBodies => new SurfaceBodies(body.faces.Count + body.edges.Count > 0 ? new[] { body } : new SurfaceBody[0]);
        /// <summary>The part's material; setting it copies a library material into the part.</summary>
        public Material Material
        {
            get => new Material(((PartDocument)Document).ActiveMaterial);
            set => ((PartDocument)Document).ActiveMaterial = value.Asset;
        }
    }

    /// <summary>Mass properties from the volume and area of the document file and the material's density.</summary>
    public class MassProperties
    {
        private readonly Document doc;
        internal MassProperties(Document doc) { this.doc = doc; }
        public double Volume => doc.volume;
        public double Area => doc.area;
        /// <summary>kg/cm³ of the active material (0 without one), as the host gives it.</summary>
        public double Density => ((doc as PartDocument)?.ActiveMaterial?.Density ?? 0) / 1000;
        /// <summary>kg: volume (cm³) times density (kg/cm³).</summary>
        public double Mass => Volume * Density;
    }

    public class Parameters
    {
        internal readonly Dictionary<string, Parameter> items = new Dictionary<string, Parameter>(StringComparer.OrdinalIgnoreCase);
        public Parameter this[object name] => items.TryGetValue(Convert.ToString(name), out var p) ? p : throw new ArgumentException("No parameter " + name);
    }

    public class Parameter
    {
        public string Name { get; internal set; }
        public string Expression { get; set; }
        /// <summary>The value in the API's units (cm, rad).</summary>
        public object Value { get; set; }
        public Tolerance Tolerance { get; } = new Tolerance();
    }

    public class PartDocument : Document
    {
        internal PartDocument() : base(DocumentTypeEnum.kPartDocumentObject) { ComponentDefinition = new PartComponentDefinition(this); }
        private Asset activeMaterial, appearanceOverride;

        /// <summary>A sheet metal part (file line Part|SheetMetal) has a SheetMetalComponentDefinition.</summary>
        public PartComponentDefinition ComponentDefinition { get; private set; }
        public AssetsEnumerator MaterialAssets => assets.OfKind(true);
        public AssetsEnumerator AppearanceAssets => assets.OfKind(false);
        public Assets Assets => assets;
        public Materials Materials => new Materials(this);

        public Asset ActiveMaterial
        {
            get => activeMaterial;
            set => activeMaterial = value.Parent == assets ? value : assets.Find(value.DisplayName, true) ?? value.CopyTo(this);
        }

        public AppearanceSourceTypeEnum AppearanceSourceType
        {
            get => appearanceOverride == null ? AppearanceSourceTypeEnum.kMaterialAppearance : AppearanceSourceTypeEnum.kOverrideAppearance;
            set { if (value == AppearanceSourceTypeEnum.kMaterialAppearance) appearanceOverride = null; }
        }

        /// <summary>The override, else the material's appearance (the appearance asset of the material's name).</summary>
        public Asset ActiveAppearance
        {
            get => appearanceOverride ?? (activeMaterial == null ? null
                : assets.FindHereOrInLibrary(activeMaterial.DisplayName, false));
            set => appearanceOverride = value.Parent == assets ? value : value.CopyTo(this);
        }

        /// <summary>Brings the iProperties the host keeps up to date with the model: material and mass.</summary>
        public void Update()
        {
            var tracking = PropertySets["Design Tracking Properties"];
            tracking["Material"].Value = activeMaterial?.DisplayName ?? "";
            tracking["Mass"].Value = ComponentDefinition.MassProperties.Mass;
        }

        internal override bool ReadLine(string kind, string rest)
        {
            // The solid's lines are read and kept as they are, to be written back unchanged.
            if (kind == "Face" || kind == "Edge")
            {
                ComponentDefinition.body.ReadLine(kind, rest.Split('|'));
                return false;
            }
            if (kind == "WorkPlane")
            {
                var f = rest.Split('|');
                var plane = new WorkPlane(f[0], f.Length > 2 ? new Plane(Point.Parse(f[1]), Vector.Parse(f[2])) : new Plane(new Point(0, 0, 0), new Vector(0, 0, 1)));
                plane.owner = ComponentDefinition.WorkPlanes;
                plane.owner.items.Add(plane);
                return true;
            }
            // The sheet metal line is kept, to be written back unchanged.
            if (kind == "Part" && rest == "SheetMetal")
            {
                ComponentDefinition = new SheetMetalComponentDefinition(this);
                return false;
            }
            var e = rest.IndexOf('=');
            if (kind == "Part" && e > 0)
            {
                string key = rest.Substring(0, e), value = rest.Substring(e + 1);
                if (key == "Material") activeMaterial = assets.FindHereOrInLibrary(value, true, this);
                else if (key == "Appearance") appearanceOverride = assets.FindHereOrInLibrary(value, false, this);
                else if (key == "Bends" && ComponentDefinition is SheetMetalComponentDefinition sheetMetal) sheetMetal.Bends.Count = int.Parse(value);
                else return base.ReadLine(kind, rest);
                return true;
            }
            return base.ReadLine(kind, rest);
        }

        internal override IEnumerable<string> WriteLines()
        {
            foreach (var l in base.WriteLines()) yield return l;
            foreach (var w in ComponentDefinition.WorkPlanes.items.Skip(3)) yield return "WorkPlane|" + w.Name + "|" + w.Plane.RootPoint + "|" + w.Plane.Normal.AsVector();
            if (activeMaterial != null) yield return "Part|Material=" + activeMaterial.DisplayName;
            if (appearanceOverride != null) yield return "Part|Appearance=" + appearanceOverride.DisplayName;
        }
    }

    /// <summary>A material as the older part of the API sees it; it stands for a material asset.</summary>
    public class Material
    {
        internal Material(Asset asset) { Asset = asset; }
        internal readonly Asset Asset;
        public string Name => Asset.DisplayName;
    }

    /// <summary>The materials a part can take: its own, then those of the active material library.</summary>
    public class Materials : IEnumerable
    {
        private readonly PartDocument part;
        internal Materials(PartDocument part) { this.part = part; }
        public IEnumerator GetEnumerator() => part.MaterialAssets.Cast<Asset>().Concat(Session.MaterialLibrary.MaterialAssets.Cast<Asset>())
            .GroupBy(a => a.DisplayName).Select(g => new Material(g.First())).ToList().GetEnumerator();
        public Material this[object name]
        {
            get
            {
                var asset = part.Assets.FindHereOrInLibrary(Convert.ToString(name), true);
                return asset != null ? new Material(asset) : throw new ArgumentException("No material " + name);
            }
        }
    }

    public class Asset
    {
        internal Asset(Assets parent, bool isMaterial, string name, string value) { Parent = parent; IsMaterial = isMaterial; DisplayName = name; Value = value; }
        internal readonly Assets Parent;
        internal readonly bool IsMaterial;
        /// <summary>A material's density (g/cm³) or an appearance's colour "r,g,b", as the file gives it.</summary>
        internal string Value;
        public string Name => DisplayName;
        public string DisplayName { get; }
        public AssetTypeEnum AssetType => IsMaterial ? AssetTypeEnum.kAssetTypeMaterial : AssetTypeEnum.kAssetTypeAppearance;
        internal double Density => double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;
        /// <summary>Colour of an appearance asset; setting it changes the asset.</summary>
        public byte[] Color
        {
            get => (Value ?? "").Split(',').Select(s => byte.TryParse(s, out var b) ? b : (byte)0).ToArray();
            set => Value = string.Join(",", value);
        }
        /// <summary>Copies this asset into a document and gives back the copy.</summary>
        public Asset CopyTo(Document document)
        {
            var copy = new Asset(document.assets, IsMaterial, DisplayName, Value);
            document.assets.items.Add(copy);
            return copy;
        }
    }

    /// <summary>The assets of a document or a library.</summary>
    public class Assets
    {
        internal readonly List<Asset> items = new List<Asset>();
        internal Asset Find(string name, bool material) => items.FirstOrDefault(a => a.IsMaterial == material && a.DisplayName == name);
        internal AssetsEnumerator OfKind(bool material) => new AssetsEnumerator(items.Where(a => a.IsMaterial == material));
        /// <summary>The asset of these (a document's), else that of the session's active material or appearance library,
        /// copied into the document where one is given.</summary>
        internal Asset FindHereOrInLibrary(string name, bool material, Document copyInto = null)
        {
            var asset = Find(name, material);
            if (asset != null) return asset;
            asset = (material ? Session.MaterialLibrary : Session.AppearanceLibrary).assets.Find(name, material);
            return copyInto == null ? asset : asset?.CopyTo(copyInto);
        }
        /// <summary>Creates an asset from a template (an appearance gets a white colour).</summary>
        public Asset Add(AssetTypeEnum assetType, string templateName, string name, string displayName)
        {
            if (string.IsNullOrEmpty(displayName) || items.Any(a => a.DisplayName == displayName)) throw new ArgumentException("Asset name missing or used: " + displayName);
            var asset = new Asset(this, assetType == AssetTypeEnum.kAssetTypeMaterial, displayName, assetType == AssetTypeEnum.kAssetTypeMaterial ? "0" : "255,255,255");
            items.Add(asset);
            return asset;
        }
        /// <summary>Reads a Material| or Appearance| line.</summary>
        internal bool ReadLine(string kind, string rest)
        {
            var e = rest.IndexOf('=');
            if ((kind != "Material" && kind != "Appearance") || e < 0) return false;
            items.Add(new Asset(this, kind == "Material", rest.Substring(0, e), rest.Substring(e + 1)));
            return true;
        }
        internal IEnumerable<string> WriteLines() => items.Select(a => (a.IsMaterial ? "Material|" : "Appearance|") + a.DisplayName + "=" + a.Value);
    }

    public class AssetsEnumerator : IEnumerable
    {
        private readonly List<Asset> items;
        internal AssetsEnumerator(IEnumerable<Asset> items) { this.items = items.ToList(); }
        public int Count => items.Count;
        public Asset this[object name] => Find(Convert.ToString(name)) ?? throw new ArgumentException("No asset " + name);
        internal Asset Find(string name) => items.FirstOrDefault(a => a.DisplayName == name);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A material and appearance library; a library file holds Material| and Appearance| lines.</summary>
    public class AssetLibrary
    {
        internal readonly Assets assets = new Assets();
        public string DisplayName { get; internal set; }
        public string FullFileName { get; internal set; }
        public AssetsEnumerator MaterialAssets => assets.OfKind(true);
        public AssetsEnumerator AppearanceAssets => assets.OfKind(false);
    }

    /// <summary>The open libraries; the session starts with one empty library.</summary>
    public class AssetLibraries : IEnumerable
    {
        internal readonly List<AssetLibrary> items = new List<AssetLibrary> { new AssetLibrary { DisplayName = "Inventor Material Library", FullFileName = "" } };
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        /// <summary>Opens a library file (or gives back the one open from that file).</summary>
        public AssetLibrary Open(string fullFileName)
        {
            var path = Path.GetFullPath(fullFileName);
            var library = items.FirstOrDefault(l => l.FullFileName == path);
            if (library != null) return library;
            library = new AssetLibrary { DisplayName = Path.GetFileNameWithoutExtension(path), FullFileName = path };
            foreach (var (_, kind, rest) in Document.FileLines(path))
                if (kind != null) library.assets.ReadLine(kind, rest);
            items.Add(library);
            return library;
        }
    }

    /// <summary>A pane of the model browser; its top node holds the folders, a folder the nodes filed in it.</summary>
    public class BrowserPane
    {
        internal readonly List<BrowserNode> nodes = new List<BrowserNode>();
        /// <summary>The selection of the pane's document.</summary>
        internal SelectSet selectSet;
        public string Name { get; internal set; }
        public string InternalName { get; internal set; }
        public BrowserNode TopNode { get; } = new BrowserNode();

        /// <summary>A new folder in the top node (a name in use is refused), holding the nodes given.</summary>
        public BrowserFolder AddBrowserFolder(string Name, ObjectCollection BrowserNodesCollection = null)
        {
            if (TopNode.folders.Any(f => f.Name == Name)) throw new ArgumentException("Browser folder exists: " + Name);
            var folder = new BrowserFolder(this, Name);
            TopNode.folders.Add(folder);
            if (BrowserNodesCollection != null)
                foreach (BrowserNode node in BrowserNodesCollection) folder.Add(node);
            return folder;
        }

        /// <summary>The node that shows the object, the same one each time.</summary>
        public BrowserNode GetBrowserNodeFromObject(object NativeObject)
        {
            var node = nodes.FirstOrDefault(n => n.NativeObject == NativeObject);
            if (node == null) nodes.Add(node = new BrowserNode { NativeObject = NativeObject, Parent = TopNode, selectSet = selectSet });
            return node;
        }

        /// <summary>The object is gone: its node leaves the pane and its folder.</summary>
        internal void Remove(object nativeObject)
        {
            nodes.RemoveAll(n => n.NativeObject == nativeObject);
            foreach (var folder in TopNode.folders) folder.BrowserNode.children.RemoveAll(n => n.NativeObject == nativeObject);
        }
    }

    public class BrowserNode
    {
        internal readonly List<BrowserFolder> folders = new List<BrowserFolder>();
        internal readonly List<BrowserNode> children = new List<BrowserNode>();
        /// <summary>Where the nodes below it come from, when they follow the document (an assembly's components, a drawing's sheets and views).</summary>
        internal Func<IEnumerable<BrowserNode>> fill;
        internal SelectSet selectSet;
        public bool Selected { get; private set; }
        /// <summary>A click on the node: it is selected, and its object in the document's selection (where the node knows the document).</summary>
        public void DoSelect()
        {
            Selected = true;
            selectSet?.Select(NativeObject);
        }
        public object NativeObject { get; internal set; }
        public BrowserNode Parent { get; internal set; }
        public bool Expanded { get; set; }
        /// <summary>Opens the nodes above it, so that it shows.</summary>
        public void EnsureVisible()
        {
            for (var node = Parent; node != null; node = node.Parent) node.Expanded = true;
        }
        public BrowserFolders BrowserFolders => new BrowserFolders(folders);
        public BrowserNodesEnumerator BrowserNodes => new BrowserNodesEnumerator(fill?.Invoke() ?? children);
    }

    /// <summary>The panes of a document's browser; the first is the model pane, the active one.</summary>
    public class BrowserPanes : List<BrowserPane>
    {
        public BrowserPane ActivePane => this[0];
    }

    public class BrowserFolder
    {
        private readonly BrowserPane pane;
        internal BrowserFolder(BrowserPane pane, string name) { this.pane = pane; Name = name; }
        public string Name { get; }
        public BrowserNode BrowserNode { get; } = new BrowserNode();

        /// <summary>Files the node in this folder (out of any other), after the target node or at the end.</summary>
        public void Add(BrowserNode BrowserNode, BrowserNode TargetNode = null, bool InsertBefore = false)
        {
            foreach (var folder in pane.TopNode.folders) folder.BrowserNode.children.Remove(BrowserNode);
            var children = this.BrowserNode.children;
            var target = TargetNode == null ? -1 : children.IndexOf(TargetNode);
            children.Insert(target < 0 ? children.Count : InsertBefore ? target : target + 1, BrowserNode);
        }
    }

    public class BrowserFolders : ObjectList<BrowserFolder>
    {
        internal BrowserFolders(IEnumerable<BrowserFolder> items) : base(items) { }
        public BrowserFolder this[string name] => items.FirstOrDefault(f => f.Name == name) ?? throw new ArgumentException("No browser folder " + name);
    }

    public class BrowserNodesEnumerator : ObjectList<BrowserNode>
    {
        internal BrowserNodesEnumerator(IEnumerable<BrowserNode> items) : base(items) { }
    }

    /// <summary>A solid: its faces and edges (a part file's Face| and Edge| lines); a transient copy keeps where it was moved.</summary>
    public class SurfaceBody
    {
        internal readonly List<Face> faces;
        internal readonly List<Edge> edges;
        internal SurfaceBody(List<Face> faces, List<Edge> edges) { this.faces = faces; this.edges = edges; }
        public Faces Faces => new Faces(faces);
        public Edges Edges => new Edges(edges);
        internal Matrix Transformation;

        internal void ReadLine(string kind, string[] f)
        {
            double Number(string t) => double.Parse(t, CultureInfo.InvariantCulture);
            int[] FaceNumbers(string t) => t.Split(',').Select(int.Parse).ToArray();
            if (kind == "Face")
                faces.Add(new Face(this, faces.Count + 1, f[0] == "Plane" ? new Plane(Point.Parse(f[1]), Vector.Parse(f[2]))
                    : (object)new Cylinder(Point.Parse(f[1]), Vector.Parse(f[2]), Number(f[3]))));
            else if (f[0] == "Line")
                edges.Add(new Edge(this, edges.Count + 1, new LineSegment(Point.Parse(f[1]), Point.Parse(f[2])), FaceNumbers(f[3])));
            else
                edges.Add(new Edge(this, edges.Count + 1, f[0] == "Circle" ? new Circle(Point.Parse(f[1]), Vector.Parse(f[2]), Number(f[3]))
                    : (object)new Arc3d(Point.Parse(f[1]), Vector.Parse(f[2]), Number(f[3])), FaceNumbers(f[4])));
        }
    }

    /// <summary>A part's solid as seen in an assembly, through the occurrence that places it.</summary>
    public class SurfaceBodyProxy : SurfaceBody
    {
        internal SurfaceBodyProxy(SurfaceBody native, ComponentOccurrence occurrence) : base(native.faces, native.edges) { NativeObject = native; ContainingOccurrence = occurrence; }
        public SurfaceBody NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence { get; }
        public ComponentOccurrence Parent => ContainingOccurrence;
    }

    public class SurfaceBodies : ObjectList<SurfaceBody>
    {
        internal SurfaceBodies(IEnumerable<SurfaceBody> items) : base(items) { }
    }

    public class Face
    {
        internal readonly int Number;
        internal Face(SurfaceBody parent, int number, object geometry) { Parent = parent; Number = number; Geometry = geometry; }
        public SurfaceBody Parent { get; }
        public object Geometry { get; }
        public virtual Edges Edges => new Edges(Parent.edges.Where(e => e.faceNumbers.Contains(Number)));
        public SurfaceEvaluator Evaluator => new SurfaceEvaluator(Geometry);
    }

    public class FaceProxy : Face
    {
        internal FaceProxy(Face native, ComponentOccurrence occurrence) : base(native.Parent, native.Number, native.Geometry) { NativeObject = native; ContainingOccurrence = occurrence; }
        public Face NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence { get; }
        public override Edges Edges => new Edges(NativeObject.Edges.items.Select(e => new EdgeProxy(e, ContainingOccurrence)));
    }

    public class Faces : ObjectList<Face>
    {
        internal Faces(IEnumerable<Face> items) : base(items) { }
    }

    public class Edge
    {
        internal readonly int[] faceNumbers;
        internal Edge(SurfaceBody parent, int transientKey, object geometry, int[] faceNumbers) { Parent = parent; TransientKey = transientKey; Geometry = geometry; this.faceNumbers = faceNumbers; }
        public SurfaceBody Parent { get; }
        /// <summary>The same for the edge in every placement of the part.</summary>
        public int TransientKey { get; }
        public object Geometry { get; }
        public CurveTypeEnum CurveType => Geometry is Circle ? CurveTypeEnum.kCircleCurve : Geometry is Arc3d ? CurveTypeEnum.kCircularArcCurve : CurveTypeEnum.kLineSegmentCurve;
        public CurveTypeEnum GeometryType => CurveType;
        public virtual Faces Faces => new Faces(faceNumbers.Select(n => Parent.faces[n - 1]));
    }

    /// <summary>An edge of a part as seen in an assembly (the stand-in keeps the part's coordinates).</summary>
    public class EdgeProxy : Edge
    {
        internal EdgeProxy(Edge native, ComponentOccurrence occurrence) : base(native.Parent, native.TransientKey, native.Geometry, native.faceNumbers) { NativeObject = native; ContainingOccurrence = occurrence; }
        public Edge NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence { get; }
        public new SurfaceBodyProxy Parent => new SurfaceBodyProxy(NativeObject.Parent, ContainingOccurrence);
        public override Faces Faces => new Faces(NativeObject.Faces.items.Select(f => new FaceProxy(f, ContainingOccurrence)));
    }

    public class Edges : ObjectList<Edge>
    {
        internal Edges(IEnumerable<Edge> items) : base(items) { }
    }

    /// <summary>Evaluates a face's surface; the stand-in has the normal of a plane only, and no extent.</summary>
    public class SurfaceEvaluator
    {
        private readonly object surface;
        internal SurfaceEvaluator(object surface) { this.surface = surface; }
        public Box2d ParamRangeRect => new Box2d(0, 0, 0, 0);
        public void GetNormal(ref double[] Params, ref double[] Normals)
        {
            var normal = (surface as Plane)?.Normal ?? throw new NotSupportedException("The stand-in evaluates planes only");
            for (int i = 0; i < Params.Length / 2; i++) { Normals[3 * i] = normal.X; Normals[3 * i + 1] = normal.Y; Normals[3 * i + 2] = normal.Z; }
        }
    }

    /// <summary>A work plane; its name is unique among the planes of its part (a name in use is refused).</summary>
    public class WorkPlane
    {
        internal WorkPlanes owner;
        private string name;
        internal WorkPlane(string name, Plane plane) { this.name = name; Plane = plane; }
        public string Name
        {
            get => name;
            set
            {
                if (owner != null && owner.items.Any(w => w != this && w.name == value)) throw new ArgumentException("Name in use: " + value);
                name = value;
            }
        }
        public Plane Plane { get; }
    }

    public class WorkPlaneProxy : WorkPlane
    {
        internal WorkPlaneProxy(WorkPlane native, ComponentOccurrence occurrence) : base(native.Name, native.Plane) { NativeObject = native; ContainingOccurrence = occurrence; }
        public WorkPlane NativeObject { get; }
        public ComponentOccurrence ContainingOccurrence { get; }
    }

    public class WorkPlanes : ObjectList<WorkPlane>
    {
        internal WorkPlanes(IEnumerable<WorkPlane> items) : base(items) { foreach (var w in this.items) w.owner = this; }
    }

    /// <summary>
    /// The features of a part or an assembly, 1-based. A document file holds one line a feature, sizes in cm (angles in rad):
    ///   Feature|Fillet|&lt;name&gt;|Radius=0.2     Feature|Chamfer|&lt;name&gt;|Distance=0.1[|Distance2=0.2 or |Angle=0.785]
    ///   Feature|Hole|&lt;name&gt;|Diameter=1[|Tolerance=&lt;ToleranceTypeEnum&gt;|Upper=|Lower=|Hole=H7|Shaft=]
    ///   Feature|Thread|&lt;name&gt;|Designation=M10x1.5[|Depth=2 (no depth: the full length)]
    /// and, on any of them, |Suppressed=true or |Health=&lt;HealthStatusEnum&gt;.
    /// </summary>
    public class Features : ObjectList<PartFeature>
    {

        internal bool ReadLine(string kind, string rest)
        {
            var f = rest.Split('|');
            if (kind != "Feature" || f.Length < 2) return false;
            var v = Document.Fields(f.Skip(2));
            Parameter Size(string key) => v.TryGetValue(key, out var x) ? new Parameter { Name = key, Value = double.Parse(x, CultureInfo.InvariantCulture) } : null;
            PartFeature feature;
            switch (f[0])
            {
                case "Fillet": feature = new FilletFeature(); break;
                case "Chamfer":
                    feature = new ChamferFeature
                    {
                        DefinitionType = v.ContainsKey("Angle") ? ChamferTypeEnum.kDistanceAndAngle : v.ContainsKey("Distance2") ? ChamferTypeEnum.kTwoDistances : ChamferTypeEnum.kDistance
                    };
                    break;
                case "Hole":
                    var hole = new HoleFeature { HoleDiameter = Size("Diameter") };
                    var t = hole.HoleDiameter.Tolerance;
                    if (v.TryGetValue("Tolerance", out var type)) t.ToleranceType = (ToleranceTypeEnum)Enum.Parse(typeof(ToleranceTypeEnum), type);
                    t.Upper = Size("Upper")?.Value as double? ?? 0;
                    t.Lower = Size("Lower")?.Value as double? ?? 0;
                    t.HoleTolerance = v.TryGetValue("Hole", out var h) ? h : "";
                    t.ShaftTolerance = v.TryGetValue("Shaft", out var sh) ? sh : "";
                    feature = hole;
                    break;
                case "Thread":
                    feature = new ThreadFeature { ThreadInfo = new ThreadInfo { ThreadDesignation = v.TryGetValue("Designation", out var d) ? d : "" }, ThreadDepth = Size("Depth") };
                    break;
                default: return false;
            }
            feature.name = f[1];
            feature.owner = this;
            feature.Suppressed = v.TryGetValue("Suppressed", out var sup) && sup == "true";
            if (v.TryGetValue("Health", out var health)) feature.HealthStatus = (HealthStatusEnum)Enum.Parse(typeof(HealthStatusEnum), health);
            foreach (var key in new[] { "Radius", "Distance", "Distance2", "Angle" }.Where(v.ContainsKey)) feature.FeatureDimensions.items.Add(new FeatureDimension { Parameter = Size(key) });
            feature.line = f.Skip(2).ToArray();
            items.Add(feature);
            return true;
        }

        internal IEnumerable<string> WriteLines() => items.Select(x => string.Join("|", new[] { "Feature", x.GetType().Name.Replace("Feature", ""), x.Name }.Concat(x.line)));
    }

    public class PartFeatures : Features { }

    /// <summary>A feature; its name is unique in its document (a name in use is refused).</summary>
    public class PartFeature
    {
        internal Features owner;
        internal string name;
        internal string[] line;
        public string Name
        {
            get => name;
            set
            {
                if (owner.items.Any(x => x != this && x.name == value)) throw new ArgumentException("Name in use: " + value);
                name = value;
            }
        }
        public bool Suppressed { get; set; }
        public HealthStatusEnum HealthStatus { get; internal set; } = HealthStatusEnum.kUpToDateHealth;
        public FeatureDimensions FeatureDimensions { get; } = new FeatureDimensions();
    }

    public class FeatureDimensions : ObjectList<FeatureDimension> { }

    public class FeatureDimension
    {
        public Parameter Parameter { get; internal set; }
    }

    public class FilletFeature : PartFeature { }

    public class ChamferFeature : PartFeature
    {
        public ChamferTypeEnum DefinitionType { get; internal set; }
    }

    public class ThreadFeature : PartFeature
    {
        public ThreadInfo ThreadInfo { get; internal set; }
        public bool FullThreadDepth => ThreadDepth == null;
        /// <summary>Null for a thread over the full length.</summary>
        public Parameter ThreadDepth { get; internal set; }
    }

    public class ThreadInfo
    {
        public string ThreadDesignation { get; internal set; }
    }

    public class HoleFeature : PartFeature
    {
        public Parameter HoleDiameter { get; internal set; }
    }

    /// <summary>A hole of a part as seen in an assembly.</summary>
    public class HoleFeatureProxy : HoleFeature { }
}

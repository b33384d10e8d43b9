// Stand-in of Inventor's API (the host program is not rebuilt): parts, the definition of a part or an
// assembly, materials and appearances (assets) and their libraries, the feature types the code tests for.
// No geometry is modelled: what the host
// would compute from it (range box, volume, surface area) is read from the document file:
//   Model|RangeBox=x0,y0,z0,x1,y1,z1  Model|Volume=<cm³>  Model|Area=<cm²>   (lengths in cm)
//   Part|Material=<name>              the active material; Part|Appearance=<name> an appearance override
//   Part|SubType=<id>                 the kind of part (sheet metal: a SheetMetalComponentDefinition); Part|Bends=<n>
//   Material|<name>=<density g/cm³>   Appearance|<name>=<r,g,b>   assets kept in the document
//   Parameter|<name>=<value>          a model parameter
//   Feature|<kind>|<name>|...         a feature (see Features below)
// An asset library file (AssetLibraries.Open) holds Material| and Appearance| lines the same way.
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
        internal ComponentDefinition(Document document) { AttributeSets = new AttributeSets(document); Document = document; }
        internal readonly Document Document;
        public AttributeSets AttributeSets { get; }
        public Parameters Parameters => Document.parameters;
        public MassProperties MassProperties => new MassProperties(Document);
        /// <summary>The box around the model, as the document file gives it.</summary>
        public Box RangeBox => Document.rangeBox;
        public Application Application => Document.Application;
        public DataIO DataIO => new DataIO(Document);
    }

    /// <summary>Writes data of the model to a file; nothing is computed: the file names the document and the format asked for.</summary>
    public class DataIO
    {
        private readonly Document document;
        internal DataIO(Document document) { this.document = document; }
        public void WriteDataToFile(string Format, string FileName) =>
            System.IO.File.WriteAllLines(FileName, new[] { "Source=" + document.FullFileName, "Format=" + Format });
    }

    /// <summary>The definition of a sheet metal part (SubType below); its bends are counted in the file: Part|Bends=n.</summary>
    public class SheetMetalComponentDefinition : PartComponentDefinition
    {
        internal const string SubTypeId = "{9C464203-9BAE-11D3-8BAD-0060B0CE6BB4}";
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
        /// <summary>g/cm³ of the active material (0 without one).</summary>
        public double Density => (doc as PartDocument)?.ActiveMaterial?.Density ?? 0;
        /// <summary>kg: volume (cm³) times density (g/cm³).</summary>
        public double Mass => Volume * Density / 1000;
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

        public PartComponentDefinition ComponentDefinition { get; private set; }
        private string subType = "{4D29B490-49B2-11D0-93C3-7E0706000000}";
        /// <summary>The kind of part; a sheet metal part has a SheetMetalComponentDefinition.</summary>
        public string SubType
        {
            get => subType;
            set
            {
                subType = value;
                if ((value == SheetMetalComponentDefinition.SubTypeId) != (ComponentDefinition is SheetMetalComponentDefinition))
                    ComponentDefinition = value == SheetMetalComponentDefinition.SubTypeId ? new SheetMetalComponentDefinition(this) : new PartComponentDefinition(this);
            }
        }
        public AssetsEnumerator MaterialAssets => new AssetsEnumerator(assets.items.Where(a => a.IsMaterial));
        public AssetsEnumerator AppearanceAssets => new AssetsEnumerator(assets.items.Where(a => !a.IsMaterial));
        public Assets Assets => assets;
        public Materials Materials => new Materials(this);
        public List<BrowserPane> BrowserPanes { get; } = new List<BrowserPane> { new BrowserPane { Name = "Model" } };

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
                : assets.Find(activeMaterial.DisplayName, false) ?? Session.AppearanceLibrary.AppearanceAssets.Find(activeMaterial.DisplayName));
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
            var e = rest.IndexOf('=');
            if (kind == "Part" && e > 0)
            {
                string key = rest.Substring(0, e), value = rest.Substring(e + 1);
                if (key == "Material") activeMaterial = assets.Find(value, true) ?? Session.MaterialLibrary.MaterialAssets.Find(value)?.CopyTo(this);
                else if (key == "Appearance") appearanceOverride = assets.Find(value, false) ?? Session.AppearanceLibrary.AppearanceAssets.Find(value)?.CopyTo(this);
                else if (key == "SubType") SubType = value;
                else if (key == "Bends" && ComponentDefinition is SheetMetalComponentDefinition sheetMetal) sheetMetal.Bends.Count = int.Parse(value);
                else return base.ReadLine(kind, rest);
                return true;
            }
            return base.ReadLine(kind, rest);
        }

        internal override IEnumerable<string> WriteLines()
        {
            foreach (var l in base.WriteLines()) yield return l;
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
    public class Materials
    {
        private readonly PartDocument part;
        internal Materials(PartDocument part) { this.part = part; }
        public Material this[object name]
        {
            get
            {
                var asset = part.Assets.Find(Convert.ToString(name), true) ?? Session.MaterialLibrary.MaterialAssets.Find(Convert.ToString(name));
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
        public AssetsEnumerator MaterialAssets => new AssetsEnumerator(assets.items.Where(a => a.IsMaterial));
        public AssetsEnumerator AppearanceAssets => new AssetsEnumerator(assets.items.Where(a => !a.IsMaterial));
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
            foreach (var line in System.IO.File.ReadAllLines(path))
            {
                var bar = line.IndexOf('|');
                if (bar > 0) library.assets.ReadLine(line.Substring(0, bar), line.Substring(bar + 1));
            }
            items.Add(library);
            return library;
        }
    }

    public class BrowserPane
    {
        public string Name { get; internal set; }
        public BrowserNode TopNode { get; } = new BrowserNode();
    }

    public class BrowserNode
    {
        public bool Selected { get; private set; }
        public void DoSelect() => Selected = true;
    }

    /// <summary>
    /// The features of a part or an assembly, 1-based. A document file holds one line a feature, sizes in cm (angles in rad):
    ///   Feature|Fillet|&lt;name&gt;|Radius=0.2     Feature|Chamfer|&lt;name&gt;|Distance=0.1[|Distance2=0.2 or |Angle=0.785]
    ///   Feature|Hole|&lt;name&gt;|Diameter=1[|Tolerance=&lt;ToleranceTypeEnum&gt;|Upper=|Lower=|Hole=H7|Shaft=]
    ///   Feature|Thread|&lt;name&gt;|Designation=M10x1.5[|Depth=2 (no depth: the full length)]
    /// and, on any of them, |Suppressed=true or |Health=&lt;HealthStatusEnum&gt;.
    /// </summary>
    public class Features : IEnumerable
    {
        internal readonly List<PartFeature> items = new List<PartFeature>();
        public int Count => items.Count;
        public PartFeature this[int index] => items[index - 1];
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();

        internal bool ReadLine(string kind, string rest)
        {
            var f = rest.Split('|');
            if (kind != "Feature" || f.Length < 2) return false;
            var v = f.Skip(2).Where(x => x.Contains("=")).ToDictionary(x => x.Substring(0, x.IndexOf('=')), x => x.Substring(x.IndexOf('=') + 1));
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

    public class FeatureDimensions : IEnumerable
    {
        internal readonly List<FeatureDimension> items = new List<FeatureDimension>();
        public int Count => items.Count;
        public FeatureDimension this[int index] => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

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

// Stand-in of Inventor's API (the host program is not rebuilt): drawing documents. Nothing is
// drawn; sheets, sketches and symbols keep what the project and the document file put in them.
// A drawing file holds, besides the lines every document has, one line per object on its sheet
// (numbers in cm, as the API gives them; fields in any order, all but the first optional):
//   Sheet|Name=Blatt:1|Width=42|Height=29.7   (a further Sheet line adds a sheet; the lines after it are its own)
//   TitleBlock|MinX=24|MinY=0|MaxX=42|MaxY=5.6
//   Dimension|Linear|Value=2.5|Text=<DimensionValue/> H7        (Linear, Diameter or Other)
//   Dimension|Diameter|Value=1.2|Tolerance=kLimitsFitsShowTolerance|Hole=H7|Shaft=
//   SurfaceTextureSymbol|X=10|Y=12|MaximumRoughness=Rz 6,3|Attribute:<set>:<name>=<value>
//     (any text, yes/no or enumeration field of SurfaceTextureSymbol by its name)
//   SketchedSymbol|Name=KlammerAuf|X=10|Y=12
//   SketchedSymbolDefinition|Name=Barcode 4711|Attribute:<set>:<name>=<value>   (a definition and its attributes)
//   TitleBlockDefinition|DIN-Schriftfeld      BorderDefinition|Rahmen A3       (the definitions the drawing holds)
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Inventor
{
    public class DrawingDocument : Document
    {
        internal DrawingDocument() : base(DocumentTypeEnum.kDrawingDocumentObject)
        {
            ActiveSheet = new Sheet(this, 42, 29.7);
            Sheets.items.Add(ActiveSheet);
            StylesManager = new DrawingStylesManager(this);
            // The model pane shows the sheets, their views and the components each view shows.
            var pane = BrowserPanes[0];
            pane.TopNode.fill = () => Sheets.items.Select(sheet =>
            {
                var sheetNode = pane.GetBrowserNodeFromObject(sheet);
                sheetNode.fill = () => sheet.DrawingViews.items.Select(view =>
                {
                    var viewNode = pane.GetBrowserNodeFromObject(view);
                    viewNode.Parent = sheetNode;
                    viewNode.fill = () => view.Nodes(viewNode);
                    return viewNode;
                });
                return sheetNode;
            });
            SketchedSymbolDefinitions = new SketchedSymbolDefinitions(this);
        }
        /// <summary>A new drawing has one A3 landscape sheet (sizes in cm).</summary>
        public Sheet ActiveSheet { get; internal set; }
        /// <summary>Each Sheet line of the file after the first adds a sheet; the lines after it are its objects.</summary>
        public Sheets Sheets { get; } = new Sheets();
        private Sheet reading;
        public DrawingSettings DrawingSettings { get; } = new DrawingSettings();
        public DrawingStylesManager StylesManager { get; }
        public SketchedSymbolDefinitions SketchedSymbolDefinitions { get; }
        public ObjectList<TitleBlockDefinition> TitleBlockDefinitions { get; } = new ObjectList<TitleBlockDefinition>();
        public ObjectList<BorderDefinition> BorderDefinitions { get; } = new ObjectList<BorderDefinition>();
        /// <summary>True while the sheets do not show the models' latest state; Update2 brings them up to date.</summary>
        public bool RequiresUpdate { get; internal set; }
        public void Update2(bool acceptErrorsAndContinue = false) => RequiresUpdate = false;

        private static double Number(Dictionary<string, string> f, string key, double otherwise) =>
            f.TryGetValue(key, out var v) ? double.Parse(v, CultureInfo.InvariantCulture) : otherwise;
        private static string Text(double x) => x.ToString("R", CultureInfo.InvariantCulture);

        internal override bool ReadLine(string kind, string rest)
        {
            var fields = rest.Split('|');
            var f = Fields(fields);
            var sheet = reading ?? ActiveSheet;
            switch (kind)
            {
                case "View":
                    sheet.DrawingViews.items.Add(new DrawingView(sheet, File.ReferencedFileDescriptors.Add(FullPathOf(rest))));
                    return true;
                case "Sheet":
                    if (reading != null) Sheets.items.Add(sheet = new Sheet(this, sheet.Width, sheet.Height) { Name = "Blatt:" + (Sheets.Count + 1) });
                    reading = sheet;
                    sheet.Name = f.TryGetValue("Name", out var name) ? name : sheet.Name;
                    sheet.Width = Number(f, "Width", sheet.Width);
                    sheet.Height = Number(f, "Height", sheet.Height);
                    return true;
                case "TitleBlockDefinition":
                    TitleBlockDefinitions.items.Add(new TitleBlockDefinition { Name = rest });
                    return false;
                case "BorderDefinition":
                    BorderDefinitions.items.Add(new BorderDefinition { Name = rest });
                    return false;
                case "TitleBlock":
                    sheet.TitleBlock = new TitleBlock { RangeBox = new Box2d(Number(f, "MinX", 0), Number(f, "MinY", 0), Number(f, "MaxX", 0), Number(f, "MaxY", 0)) };
                    return true;
                case "Dimension":
                    var dim = fields[0] == "Linear" ? new LinearGeneralDimension() : fields[0] == "Diameter" ? new DiameterGeneralDimension() : new DrawingDimension();
                    dim.ModelValue = Number(f, "Value", 0);
                    if (f.TryGetValue("Text", out var text)) dim.Text.FormattedText = text;
                    if (f.TryGetValue("Tolerance", out var type)) dim.Tolerance.ToleranceType = (ToleranceTypeEnum)Enum.Parse(typeof(ToleranceTypeEnum), type);
                    if (f.TryGetValue("Hole", out var hole)) dim.Tolerance.HoleTolerance = hole;
                    if (f.TryGetValue("Shaft", out var shaft)) dim.Tolerance.ShaftTolerance = shaft;
                    sheet.DrawingDimensions.items.Add(dim);
                    return true;
                case "SurfaceTextureSymbol":
                    var sym = new SurfaceTextureSymbol(sheet, new Point2d(Number(f, "X", 0), Number(f, "Y", 0)), StylesManager.SurfaceTextureStyles.Standard);
                    foreach (var field in f)
                    {
                        var p = typeof(SurfaceTextureSymbol).GetProperty(field.Key);
                        if (!sym.AttributeSets.ReadField(field.Key, field.Value) && p != null && p.CanWrite && p.PropertyType != typeof(Point2d))
                            p.SetValue(sym, p.PropertyType == typeof(string) ? field.Value : p.PropertyType == typeof(bool) ? (object)(field.Value == "true")
                                : Enum.Parse(p.PropertyType, field.Value));
                    }
                    sheet.SurfaceTextureSymbols.items.Add(sym);
                    return true;
                case "SketchedSymbol":
                    sheet.SketchedSymbols.Add(SketchedSymbolDefinitions.FindOrAdd(f["Name"]), new Point2d(Number(f, "X", 0), Number(f, "Y", 0)));
                    return true;
                case "SketchedSymbolDefinition":
                    var definition = SketchedSymbolDefinitions.FindOrAdd(f["Name"]);
                    foreach (var field in f) definition.AttributeSets.ReadField(field.Key, field.Value);
                    return true;
            }
            return base.ReadLine(kind, rest);
        }

        internal override IEnumerable<string> WriteLines()
        {
            foreach (SketchedSymbolDefinition d in SketchedSymbolDefinitions)
                yield return "SketchedSymbolDefinition|Name=" + d.Name + d.AttributeSets.Fields();
            foreach (Sheet sheet in Sheets)
                foreach (var l in WriteLines(sheet)) yield return l;
            foreach (var l in base.WriteLines()) yield return l;
        }

        private IEnumerable<string> WriteLines(Sheet sheet)
        {
            yield return "Sheet|Name=" + sheet.Name + "|Width=" + Text(sheet.Width) + "|Height=" + Text(sheet.Height);
            foreach (var view in sheet.DrawingViews.items) yield return "View|" + view.ReferencedFile.FullFileName;
            if (sheet.TitleBlock != null)
            {
                var box = sheet.TitleBlock.RangeBox;
                yield return "TitleBlock|MinX=" + Text(box.MinPoint.X) + "|MinY=" + Text(box.MinPoint.Y) + "|MaxX=" + Text(box.MaxPoint.X) + "|MaxY=" + Text(box.MaxPoint.Y);
            }
            foreach (DrawingDimension d in sheet.DrawingDimensions)
                yield return "Dimension|" + (d is LinearGeneralDimension ? "Linear" : d is DiameterGeneralDimension ? "Diameter" : "Other") + "|Value=" + Text(d.ModelValue)
                    + "|Text=" + d.Text.FormattedText + "|Tolerance=" + d.Tolerance.ToleranceType + "|Hole=" + d.Tolerance.HoleTolerance + "|Shaft=" + d.Tolerance.ShaftTolerance;
            foreach (SurfaceTextureSymbol s in sheet.SurfaceTextureSymbols)
            {
                var line = "SurfaceTextureSymbol|X=" + Text(s.Position.X) + "|Y=" + Text(s.Position.Y);
                foreach (var p in typeof(SurfaceTextureSymbol).GetProperties().Where(p => p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType == typeof(bool) || p.PropertyType.IsEnum)))
                    line += "|" + p.Name + "=" + (p.PropertyType == typeof(bool) ? ((bool)p.GetValue(s) ? "true" : "false") : Convert.ToString(p.GetValue(s)));
                yield return line + s.AttributeSets.Fields();
            }
            foreach (SketchedSymbol s in sheet.SketchedSymbols)
                yield return "SketchedSymbol|Name=" + s.Name + "|X=" + Text(s.Position.X) + "|Y=" + Text(s.Position.Y);
        }
    }

    public class DrawingSettings
    {
        /// <summary>Set: the drawing's views are not brought up to date with their models.</summary>
        public bool DeferUpdates { get; set; }
    }

    public class DrawingViews : ObjectList<DrawingView> { }

    /// <summary>A view of a model file ("View|model file" in the drawing file, relative to its folder), one of the
    /// drawing's referenced files; the model is opened (not shown) when it is asked for.</summary>
    public class DrawingView
    {
        private readonly FileDescriptor model;
        private readonly Dictionary<string, DrawingCurve[]> curves = new Dictionary<string, DrawingCurve[]>();
        internal DrawingView(Sheet sheet, FileDescriptor model) { Parent = sheet; this.model = model; }
        public Sheet Parent { get; }
        public ReferencedFileDescriptor ReferencedFile => new ReferencedFileDescriptor(model);
        public DocumentDescriptor ReferencedDocumentDescriptor => new DocumentDescriptor(ReferencedFile);

        /// <summary>
        /// The curves the view draws of a component of its assembly (a subassembly: of all its parts). No geometry is
        /// projected: each part shows one curve of its visible edges (layer "Sichtbar (ISO)") and one of its hidden
        /// edges ("Verdeckt (ISO)"), the same curves each time they are asked for.
        /// </summary>
        public DrawingCurvesEnumerator get_DrawingCurves(object ModelObject)
        {
            IEnumerable<DrawingCurve> Of(ComponentOccurrence occurrence)
            {
                if (occurrence.Definition is AssemblyComponentDefinition) return occurrence.SubOccurrences.items.SelectMany(Of);
                if (!curves.TryGetValue(occurrence.NamePath, out var drawn))
                    curves[occurrence.NamePath] = drawn = new[] { "Sichtbar (ISO)", "Verdeckt (ISO)" }.Select(layer => new DrawingCurve(Parent.Parent.StylesManager.Layers[layer])).ToArray();
                return drawn;
            }
            return new DrawingCurvesEnumerator(Of((ComponentOccurrence)ModelObject));
        }

        /// <summary>The curves of all the components the view shows.</summary>
        internal IEnumerable<DrawingCurve> curvesDrawn => Model?.ComponentDefinition.Occurrences.items.SelectMany(o => get_DrawingCurves(o).items) ?? Enumerable.Empty<DrawingCurve>();
        private AssemblyDocument Model => ReferencedDocumentDescriptor.ReferencedDocument as AssemblyDocument;

        /// <summary>The browser nodes of the components the view shows (below its own node), made once.</summary>
        internal List<BrowserNode> Nodes(BrowserNode viewNode)
        {
            BrowserNode Node(ComponentOccurrence o, BrowserNode parent)
            {
                var node = new BrowserNode { NativeObject = o, Parent = parent, selectSet = viewNode.selectSet };
                if (o.Definition is AssemblyComponentDefinition) node.children.AddRange(o.SubOccurrences.items.Select(s => Node(s, node)));
                return node;
            }
            return nodes ?? (nodes = Model?.ComponentDefinition.Occurrences.items.Select(o => Node(o, viewNode)).ToList() ?? new List<BrowserNode>());
        }
        private List<BrowserNode> nodes;
    }

    public class DrawingCurvesEnumerator : ObjectList<DrawingCurve>
    {
        internal DrawingCurvesEnumerator(IEnumerable<DrawingCurve> items) : base(items) { }
    }

    /// <summary>A curve of a view; its colour, line type and weight override those of its segments' layer where set.</summary>
    public class DrawingCurve
    {
        internal DrawingCurve(Layer layer) { Segments = new DrawingCurveSegments(new[] { new DrawingCurveSegment { Parent = this, Layer = layer } }); }
        public DrawingCurveSegments Segments { get; }
        public Color Color { get; set; }
        public LineTypeEnum LineType { get; set; } = LineTypeEnum.kDefaultLineType;
        /// <summary>cm; -1 while the layer's weight applies.</summary>
        public double LineWeight { get; set; } = -1;
    }

    public class DrawingCurveSegments : ObjectList<DrawingCurveSegment>
    {
        internal DrawingCurveSegments(IEnumerable<DrawingCurveSegment> items) : base(items) { }
    }

    public class DrawingCurveSegment
    {
        public DrawingCurve Parent { get; internal set; }
        public Layer Layer { get; internal set; }
    }

    /// <summary>A file that a view shows or (Apprentice) that a document references.</summary>
    public class ReferencedFileDescriptor
    {
        private readonly FileDescriptor file;
        internal ReferencedFileDescriptor(FileDescriptor file) { this.file = file; }
        internal ReferencedFileDescriptor(string fullFileName) : this(new FileDescriptor(System.IO.Path.GetFullPath(fullFileName))) { }
        public string FullFileName => file.FullFileName;
        public DocumentTypeEnum ReferencedDocumentType => Document.TypeOfFile(FullFileName);
        public void ReplaceReference(string FullFileName) => file.ReplaceReference(FullFileName);
    }

    public class DocumentDescriptor
    {
        private readonly ReferencedFileDescriptor file;
        internal DocumentDescriptor(ReferencedFileDescriptor file) { this.file = file; }
        public DocumentTypeEnum ReferencedDocumentType => file.ReferencedDocumentType;
        public string FullDocumentName => file.FullFileName;
        /// <summary>The model, opened when its file is there; null when it is missing.</summary>
        public Document ReferencedDocument => System.IO.File.Exists(file.FullFileName) ? new Documents().Open(file.FullFileName, false) : null;
    }

    public class Sheet
    {
        internal Sheet(DrawingDocument parent, double width, double height)
        {
            Parent = parent;
            Width = width;
            Height = height;
            SurfaceTextureSymbols = new SurfaceTextureSymbols(this);
            SketchedSymbols = new SketchedSymbols();
        }
        public DrawingDocument Parent { get; }
        public string Name { get; internal set; } = "Blatt:1";
        public double Width { get; internal set; }
        public double Height { get; internal set; }
        public DrawingViews DrawingViews { get; } = new DrawingViews();
        public DrawingSketches DrawingSketches { get; } = new DrawingSketches();
        public SurfaceTextureSymbols SurfaceTextureSymbols { get; }
        public SketchedSymbols SketchedSymbols { get; }
        public DrawingNotes DrawingNotes { get; } = new DrawingNotes();
        public DrawingDimensions DrawingDimensions { get; } = new DrawingDimensions();
        /// <summary>Null when the sheet has none.</summary>
        public TitleBlock TitleBlock { get; internal set; }
        public void Activate() => Parent.ActiveSheet = this;

        /// <summary>Puts the objects (curve segments) on the layer.</summary>
        public void ChangeLayer(ObjectCollection Objects, Layer Layer)
        {
            foreach (DrawingCurveSegment segment in Objects) segment.Layer = Layer;
        }
    }

    public class TitleBlock
    {
        public Box2d RangeBox { get; internal set; }
    }

    public class TitleBlockDefinition
    {
        public string Name { get; internal set; }
        public DrawingSketch Sketch { get; } = new DrawingSketches().Add();
    }

    public class BorderDefinition
    {
        public string Name { get; internal set; }
    }

    public class Sheets : ObjectList<Sheet> { }

    public class DrawingDimensions : ObjectList<DrawingDimension> { }

    /// <summary>A dimension: its model value (cm), tolerance and text.</summary>
    public class DrawingDimension
    {
        public double ModelValue { get; internal set; }
        public Tolerance Tolerance { get; } = new Tolerance();
        public DimensionText Text { get; } = new DimensionText();
    }

    public class LinearGeneralDimension : DrawingDimension { }

    public class DiameterGeneralDimension : DrawingDimension { }

    public class Tolerance
    {
        public ToleranceTypeEnum ToleranceType { get; internal set; } = ToleranceTypeEnum.kDefaultTolerance;
        public string HoleTolerance { get; internal set; } = "";
        public string ShaftTolerance { get; internal set; } = "";
        /// <summary>The deviations of a symmetric, deviation or limit tolerance (cm).</summary>
        public double Upper { get; internal set; }
        public double Lower { get; internal set; }
    }

    public class DimensionText
    {
        /// <summary>The text with its value tag, e.g. "&lt;DimensionValue/&gt; H7".</summary>
        public string FormattedText { get; set; } = "<DimensionValue/>";
    }

    /// <summary>A layer of the drawing's styles (the symbols' layer of a symbol, where no drawing holds it).</summary>
    public class Layer
    {
        internal DrawingDocument document;
        public string Name { get; internal set; } = "Symbole (ISO)";
        public Color Color { get; set; } = new Color();
        /// <summary>cm</summary>
        public double LineWeight { get; set; } = 0.035;
        public LineTypeEnum LineType { get; set; } = LineTypeEnum.kContinuousLineType;
        /// <summary>Whether a curve of the drawing's views lies on it.</summary>
        public bool InUse => document != null && document.Sheets.items.SelectMany(s => s.DrawingViews.items).SelectMany(v => v.curvesDrawn).Any(c => c.Segments.items.Any(s => s.Layer == this));
        /// <summary>A new layer of the drawing with this one's properties (a name in use is refused).</summary>
        public Layer Copy(string Name) => document.StylesManager.Layers.Add(new Layer { Name = Name, Color = Color, LineWeight = LineWeight, LineType = LineType });
    }

    /// <summary>The layers of a drawing: those of its standard (visible and hidden lines, symbols) and the copies made.</summary>
    public class Layers : IEnumerable
    {
        private readonly DrawingDocument document;
        private readonly List<Layer> items = new List<Layer>();
        internal Layers(DrawingDocument document)
        {
            this.document = document;
            foreach (var (name, type) in new[] { ("Sichtbar (ISO)", LineTypeEnum.kContinuousLineType), ("Verdeckt (ISO)", LineTypeEnum.kDashedLineType), ("Symbole (ISO)", LineTypeEnum.kContinuousLineType) })
                Add(new Layer { Name = name, LineType = type });
        }
        public int Count => items.Count;
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
        /// <summary>By 1-based index or by name.</summary>
        public Layer this[object indexOrName] => indexOrName is int i ? items[i - 1]
            : items.FirstOrDefault(l => l.Name == Convert.ToString(indexOrName)) ?? throw new ArgumentException("No layer " + indexOrName);
        internal Layer Add(Layer layer)
        {
            if (items.Any(l => l.Name == layer.Name)) throw new ArgumentException("Layer exists: " + layer.Name);
            layer.document = document;
            items.Add(layer);
            return layer;
        }
    }

    public class SurfaceTextureSymbols : ObjectList<SurfaceTextureSymbol>
    {
        private readonly Sheet sheet;
        internal SurfaceTextureSymbols(Sheet sheet) { this.sheet = sheet; }

        /// <summary>Places a symbol at the first point of the collection (the point's place now; later moves of it don't move the symbol).</summary>
        public SurfaceTextureSymbol Add(ObjectCollection Points, SurfaceTypeEnum SurfaceType, bool HoldLeader = false, bool AllAround = false,
            bool MajorityCondition = false, string MachiningAllowance = "", string SamplingLength = "", string MaximumRoughness = "", string Cutoff = "",
            string MinimumRoughness = "", string OtherRoughness = "", LayDirectionTypeEnum Lay = LayDirectionTypeEnum.kNoLayDirection, string ProductionMethod = "",
            string SecondRoughness = "", string Comment = "", SurfaceTextureStyle Style = null, Layer Layer = null)
        {
            var at = (Point2d)Points[1];
            var symbol = new SurfaceTextureSymbol(sheet, new Point2d(at.X, at.Y), Style ?? sheet.Parent.StylesManager.SurfaceTextureStyles.Standard)
            {
                SurfaceType = SurfaceType, HoldLeader = HoldLeader, AllAround = AllAround, MajorityCondition = MajorityCondition,
                MachiningAllowance = MachiningAllowance, SamplingLength = SamplingLength, MaximumRoughness = MaximumRoughness, Cutoff = Cutoff,
                MinimumRoughness = MinimumRoughness, OtherRoughness = OtherRoughness, Lay = Lay, ProductionMethod = ProductionMethod,
                SecondRoughness = SecondRoughness, Comment = Comment, Layer = Layer ?? new Layer()
            };
            items.Add(symbol);
            return symbol;
        }
    }

    /// <summary>A surface texture symbol: its texts and options as the symbol dialog has them.</summary>
    public class SurfaceTextureSymbol
    {
        internal SurfaceTextureSymbol(Sheet parent, Point2d position, SurfaceTextureStyle style)
        {
            Parent = parent;
            Position = position;
            Style = style;
            AttributeSets = new AttributeSets(parent.Parent) { Parent = this };
        }
        public Sheet Parent { get; }
        public Point2d Position { get; }
        public AttributeSets AttributeSets { get; }
        public SurfaceTextureStyle Style { get; }
        public Layer Layer { get; internal set; } = new Layer();
        public SurfaceTypeEnum SurfaceType { get; set; }
        public LayDirectionTypeEnum Lay { get; set; }
        public bool HoldLeader { get; set; }
        public bool AllAround { get; set; }
        public bool MajorityCondition { get; set; }
        public string MachiningAllowance { get; set; } = "";
        public string SamplingLength { get; set; } = "";
        public string MaximumRoughness { get; set; } = "";
        public string MinimumRoughness { get; set; } = "";
        public string SecondRoughness { get; set; } = "";
        public string OtherRoughness { get; set; } = "";
        public string Cutoff { get; set; } = "";
        public string ProductionMethod { get; set; } = "";
        public string Comment { get; set; } = "";

        public void Delete()
        {
            Parent.SurfaceTextureSymbols.items.Remove(this);
            AttributeSets.Detach(Parent.Parent);
        }
    }

    public class TextStyle
    {
        /// <summary>Text height in cm.</summary>
        public double FontSize { get; internal set; } = 0.35;
        public double TextHeight => FontSize;
    }

    /// <summary>The styles of a drawing: those of its current standard.</summary>
    public class DrawingStylesManager
    {
        internal DrawingStylesManager(DrawingDocument document) { SurfaceTextureStyles = new SurfaceTextureStyles(document); Layers = new Layers(document); }
        public Layers Layers { get; }
        public ObjectDefaultsStylesEnumerator ObjectDefaultsStyles { get; } = new ObjectDefaultsStylesEnumerator();
        public SurfaceTextureStyles SurfaceTextureStyles { get; }
    }

    public class ObjectDefaultsStylesEnumerator : IEnumerable
    {
        private readonly ObjectDefaultsStyle[] items = { new ObjectDefaultsStyle() };
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ObjectDefaultsStyle
    {
        public bool UsedInCurrentStandard => true;
        /// <summary>The drawing's one object defaults style, that of its standard, is the one in use.</summary>
        public bool InUse => true;
        public TextStyle GeneralNoteTextStyle { get; } = new TextStyle();
        public TextStyle NoteTextStyle => GeneralNoteTextStyle;
    }

    /// <summary>The surface texture styles of a drawing: the standard's one.</summary>
    public class SurfaceTextureStyles : IEnumerable
    {
        internal readonly SurfaceTextureStyle Standard;
        internal SurfaceTextureStyles(DrawingDocument document) { Standard = new SurfaceTextureStyle(document); }
        public IEnumerator GetEnumerator() => new[] { Standard }.GetEnumerator();
    }

    public class SurfaceTextureStyle
    {
        private readonly DrawingDocument document;
        internal SurfaceTextureStyle(DrawingDocument document) { this.document = document; }
        public TextStyle TextStyle { get; } = new TextStyle();
        /// <summary>True while a symbol of the drawing uses it.</summary>
        public bool InUse => document.ActiveSheet.SurfaceTextureSymbols.items.Any(s => s.Style == this);
    }

    public class DrawingNotes
    {
        public GeneralNotes GeneralNotes { get; } = new GeneralNotes();
    }

    public class GeneralNotes : ObjectList<GeneralNote>
    {
        /// <summary>A note whose text starts at the first corner; its range is the size of its text.</summary>
        public GeneralNote AddByRectangle(Point2d TextBoxStartPoint, Point2d TextBoxEndPoint, string FormattedText, TextStyle TextStyle = null)
        {
            var note = new GeneralNote(this, TextBoxStartPoint, FormattedText, (TextStyle ?? new TextStyle()).FontSize);
            items.Add(note);
            return note;
        }
    }

    public class GeneralNote
    {
        private readonly GeneralNotes parent;
        internal GeneralNote(GeneralNotes parent, Point2d start, string text, double fontSize)
        {
            this.parent = parent;
            FormattedText = text;
            // Nothing is rendered: a character is taken as 0.6 of the text height wide.
            RangeBox = new Box2d(start.X, start.Y - fontSize, start.X + 0.6 * fontSize * text.Length, start.Y);
        }
        public string FormattedText { get; }
        public Box2d RangeBox { get; }
        public void Delete() => parent.items.Remove(this);
    }

    public class SketchedSymbolDefinitions : ObjectList<SketchedSymbolDefinition>
    {
        private readonly DrawingDocument document;
        internal SketchedSymbolDefinitions(DrawingDocument document) { this.document = document; }
        public SketchedSymbolDefinition this[string name] => items.FirstOrDefault(d => d.Name == name) ?? throw new ArgumentException("No sketched symbol definition " + name);
        internal SketchedSymbolDefinition FindOrAdd(string name) => items.FirstOrDefault(d => d.Name == name) ?? Add(name);
        public SketchedSymbolDefinition Add(string Name)
        {
            if (items.Any(d => d.Name == Name)) throw new ArgumentException("Sketched symbol definition exists: " + Name);
            var def = new SketchedSymbolDefinition(document, Name);
            items.Add(def);
            return def;
        }
    }

    /// <summary>A symbol's definition: its sketch, changed between Edit and ExitEdit, and its attributes.</summary>
    public class SketchedSymbolDefinition
    {
        private readonly DrawingDocument document;
        private DrawingSketch editing;
        internal SketchedSymbolDefinition(DrawingDocument document, string name) { this.document = document; Name = name; AttributeSets = new AttributeSets(document) { Parent = this }; }
        public string Name { get; set; }
        public AttributeSets AttributeSets { get; }
        public DrawingSketch Sketch { get; private set; } = new DrawingSketch(null);
        /// <summary>Hands out a copy of the sketch to change; it becomes the definition's on ExitEdit(true).</summary>
        public void Edit(out DrawingSketch DrawingSketch)
        {
            editing = Sketch.Copy();
            editing.Edit();
            DrawingSketch = editing;
        }
        public void ExitEdit(bool SaveChanges, object Comment = null)
        {
            if (editing == null) throw new InvalidOperationException("The definition is not being edited.");
            editing.ExitEdit();
            if (SaveChanges) Sketch = editing;
            editing = null;
        }
        /// <summary>A definition that a placed symbol uses can't be deleted.</summary>
        public void Delete()
        {
            if (document.ActiveSheet.SketchedSymbols.items.Any(s => s.Definition == this)) throw new InvalidOperationException("Definition in use: " + Name);
            document.SketchedSymbolDefinitions.items.Remove(this);
        }
    }

    public class SketchedSymbols : ObjectList<SketchedSymbol>
    {
        public SketchedSymbol Add(SketchedSymbolDefinition SketchedSymbolDefinition, Point2d Position, double Rotation = 0, double Scale = 1, object PromptStrings = null)
        {
            var symbol = new SketchedSymbol(this) { Definition = SketchedSymbolDefinition, Position = new Point2d(Position.X, Position.Y), Rotation = Rotation, Scale = Scale };
            items.Add(symbol);
            return symbol;
        }
    }

    public class SketchedSymbol
    {
        private readonly SketchedSymbols parent;
        internal SketchedSymbol(SketchedSymbols parent) { this.parent = parent; }
        public SketchedSymbolDefinition Definition { get; internal set; }
        public string Name => Definition.Name;
        public Point2d Position { get; internal set; }
        public double Rotation { get; internal set; }
        public double Scale { get; internal set; }
        public void Delete() => parent.items.Remove(this);
    }

    public class DrawingSketches
    {
        internal readonly List<DrawingSketch> items = new List<DrawingSketch>();
        /// <summary>By 1-based index or by name.</summary>
        public DrawingSketch this[object indexOrName] => indexOrName is int i ? items[i - 1]
            : items.Find(s => s.Name == Convert.ToString(indexOrName)) ?? throw new ArgumentException("No sketch " + indexOrName);
        public DrawingSketch Add()
        {
            var sketch = new DrawingSketch(this) { Name = "Skizze" + (items.Count + 1) };
            items.Add(sketch);
            return sketch;
        }
    }

    /// <summary>A sketch: its texts, lines, arcs, points and filled regions (copies of the points given, in cm).</summary>
    public class DrawingSketch
    {
        internal DrawingSketch(DrawingSketches parent) { parentList = parent; TextBoxes = new TextBoxes(this); }
        private readonly DrawingSketches parentList;
        public string Name { get; set; }
        internal bool IsEditing { get; private set; }
        public TextBoxes TextBoxes { get; }
        public SketchLines SketchLines { get; } = new SketchLines();
        public SketchArcs SketchArcs { get; } = new SketchArcs();
        public SketchPoints SketchPoints { get; } = new SketchPoints();
        public SketchFillRegions SketchFillRegions { get; } = new SketchFillRegions();
        public Profiles Profiles { get; } = new Profiles();
        public Application Application => new Application();
        /// <summary>A sketch with the same items, to be changed without changing this one.</summary>
        internal DrawingSketch Copy()
        {
            var copy = new DrawingSketch(parentList) { Name = Name };
            foreach (var box in TextBoxes.items) box.CopyInto(copy.TextBoxes.items);
            foreach (var line in SketchLines.items) line.CopyInto(copy.SketchLines.items);
            foreach (var region in SketchFillRegions.items) region.CopyInto(copy.SketchFillRegions.items);
            copy.SketchArcs.items.AddRange(SketchArcs.items);
            copy.SketchPoints.items.AddRange(SketchPoints.items);
            return copy;
        }
        public ObjectList<SketchImage> SketchImages { get; } = new ObjectList<SketchImage>();
        public void Edit() => IsEditing = true;
        public void ExitEdit() => IsEditing = false;
        public void Delete() => parentList.items.Remove(this);
    }

    public class SketchLines : ObjectList<SketchLine>
    {
        public SketchLine AddByTwoPoints(Point2d StartPoint, Point2d EndPoint)
        {
            var line = new SketchLine { StartPoint = new Point2d(StartPoint.X, StartPoint.Y), EndPoint = new Point2d(EndPoint.X, EndPoint.Y), owner = items };
            items.Add(line);
            return line;
        }
        /// <summary>The four sides of the rectangle with these opposite corners, bottom, right, top, left.</summary>
        public SketchEntitiesEnumerator AddAsTwoPointRectangle(Point2d PointOne, Point2d PointTwo)
        {
            Point2d corner1 = new Point2d(PointTwo.X, PointOne.Y), corner2 = new Point2d(PointOne.X, PointTwo.Y);
            return new SketchEntitiesEnumerator(new[] { AddByTwoPoints(PointOne, corner1), AddByTwoPoints(corner1, PointTwo), AddByTwoPoints(PointTwo, corner2), AddByTwoPoints(corner2, PointOne) });
        }
    }

    public class SketchEntitiesEnumerator : ObjectList<object>
    {
        internal SketchEntitiesEnumerator(object[] items) : base(items) { }
    }

    /// <summary>An item of a sketch that can be deleted from it.</summary>
    public class SketchEntity
    {
        internal IList owner;
        public void Delete() => owner.Remove(this);
        internal void CopyInto<T>(List<T> list) where T : SketchEntity
        {
            var copy = (T)MemberwiseClone();
            copy.owner = list;
            list.Add(copy);
        }
    }

    public class SketchLine : SketchEntity
    {
        public Point2d StartPoint { get; internal set; }
        public Point2d EndPoint { get; internal set; }
        public bool NaturalAppearance { get; set; }
        public double Length => Math.Sqrt(Math.Pow(EndPoint.X - StartPoint.X, 2) + Math.Pow(EndPoint.Y - StartPoint.Y, 2));
        public Box2d RangeBox => new Box2d(Math.Min(StartPoint.X, EndPoint.X), Math.Min(StartPoint.Y, EndPoint.Y), Math.Max(StartPoint.X, EndPoint.X), Math.Max(StartPoint.Y, EndPoint.Y));
        public double LineWeight { get; set; }
        public LineTypeEnum LineType { get; set; } = LineTypeEnum.kDefaultLineType;
        public bool Construction { get; set; }
    }

    public class SketchImage
    {
        public Point2d Position { get; internal set; }
        public string FileName { get; internal set; }
    }

    public class SketchArcs : ObjectList<SketchArc>
    {
        public SketchArc AddByThreePoints(Point2d StartPoint, Point2d PointOnArc, Point2d EndPoint)
        {
            var arc = new SketchArc { StartPoint = new Point2d(StartPoint.X, StartPoint.Y), PointOnArc = new Point2d(PointOnArc.X, PointOnArc.Y), EndPoint = new Point2d(EndPoint.X, EndPoint.Y) };
            items.Add(arc);
            return arc;
        }
    }

    public class SketchArc
    {
        public Point2d StartPoint { get; internal set; }
        public Point2d PointOnArc { get; internal set; }
        public Point2d EndPoint { get; internal set; }
    }

    public class SketchPoints : ObjectList<SketchPoint>
    {
        public SketchPoint Add(Point2d Point, bool HoleCenter = false)
        {
            var point = new SketchPoint { Geometry = new Point2d(Point.X, Point.Y) };
            items.Add(point);
            return point;
        }
    }

    public class SketchPoint
    {
        public Point2d Geometry { get; internal set; }
        /// <summary>The point where a symbol of this sketch is placed.</summary>
        public bool InsertionPoint { get; set; }
    }

    /// <summary>A sketch point of a part as seen in an assembly.</summary>
    public class SketchPointProxy : SketchPoint { }

    public class TextBoxes : ObjectList<TextBox>
    {
        private readonly DrawingSketch parent;
        internal TextBoxes(DrawingSketch parent) { this.parent = parent; }
        /// <summary>A text box that takes the size of its text; only in a sketch being edited.</summary>
        public TextBox AddFitted(Point2d position, string formattedText, object style = null) =>
            Add(new TextBox { Position = position, FormattedText = formattedText });
        /// <summary>A text box in the rectangle of two corners; only in a sketch being edited.</summary>
        public TextBox AddByRectangle(Point2d Corner1, Point2d Corner2, string FormattedText, object Style = null) =>
            Add(new TextBox { Position = new Point2d(Corner1.X, Corner1.Y), Corner = new Point2d(Corner2.X, Corner2.Y), FormattedText = FormattedText });
        private TextBox Add(TextBox box)
        {
            if (!parent.IsEditing) throw new InvalidOperationException("The sketch is not being edited.");
            box.owner = items;
            items.Add(box);
            return box;
        }
    }

    /// <summary>A text in a sketch: its formatted text, place (and far corner where given by a rectangle), rotation (radians) and justification.</summary>
    public class TextBox : SketchEntity
    {
        public string FormattedText { get; set; }
        public Point2d Position { get; set; }
        public Point2d Corner { get; internal set; }
        public double Rotation { get; set; }
        public HorizontalTextAlignmentEnum HorizontalJustification { get; set; } = HorizontalTextAlignmentEnum.kAlignTextLeft;
        public VerticalTextAlignmentEnum VerticalJustification { get; set; } = VerticalTextAlignmentEnum.kAlignTextUpper;
        /// <summary>The text is not measured: its box is its place (and far corner where given).</summary>
        public Box2d RangeBox => new Box2d(Position.X, Position.Y, (Corner ?? Position).X, (Corner ?? Position).Y);
    }

    /// <summary>The filled regions of a sketch; nothing is drawn, each keeps its profile and colour.</summary>
    public class SketchFillRegions : ObjectList<SketchFillRegion>
    {
        public SketchFillRegion Add(Profile Profile, Color Color = null)
        {
            var region = new SketchFillRegion { Profile = Profile, Color = Color, owner = items };
            items.Add(region);
            return region;
        }
    }

    public class SketchFillRegion : SketchEntity
    {
        public Profile Profile { get; internal set; }
        public Color Color { get; internal set; }
    }

    public class Profiles : ObjectList<Profile>
    {
        /// <summary>A closed profile of the sketch entities given.</summary>
        public Profile AddForSolid(bool Combine = true, ObjectCollection ProfilePathSegments = null)
        {
            var profile = new Profile { Segments = ProfilePathSegments };
            items.Add(profile);
            return profile;
        }
    }

    public class Profile
    {
        public ObjectCollection Segments { get; internal set; }
    }
}

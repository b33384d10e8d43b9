// Stand-in of Inventor's API (the host program is not rebuilt): drawing documents. Nothing is
// drawn; sheets and sketches keep what the project puts in them.
namespace Inventor
{
    public class DrawingDocument : Document
    {
        internal DrawingDocument() : base(DocumentTypeEnum.kDrawingDocumentObject) { }
        /// <summary>A new drawing has one A3 landscape sheet (sizes in cm).</summary>
        public Sheet ActiveSheet { get; } = new Sheet(42, 29.7);
        public DrawingStylesManager StylesManager { get; } = new DrawingStylesManager();
        public DrawingSettings DrawingSettings { get; } = new DrawingSettings();
        public DrawingDefinitions<TitleBlockDefinition> TitleBlockDefinitions { get; } = new DrawingDefinitions<TitleBlockDefinition>();
        public DrawingDefinitions<BorderDefinition> BorderDefinitions { get; } = new DrawingDefinitions<BorderDefinition>();

        /// <summary>A line "TitleBlockDefinition|name" or "BorderDefinition|name" of the file names a definition; it is kept as written.</summary>
        private protected override bool ReadLine(string kind, string rest)
        {
            if (kind == "TitleBlockDefinition") TitleBlockDefinitions.items.Add(new TitleBlockDefinition { Name = rest });
            if (kind == "BorderDefinition") BorderDefinitions.items.Add(new BorderDefinition { Name = rest });
            return base.ReadLine(kind, rest);
        }
    }

    public class DrawingSettings
    {
        /// <summary>While true, the views of the drawing are not brought up to date.</summary>
        public bool DeferUpdates { get; set; }
    }

    public class DrawingDefinitions<T> : System.Collections.IEnumerable
    {
        internal readonly System.Collections.Generic.List<T> items = new System.Collections.Generic.List<T>();
        public int Count => items.Count;
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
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

    public class Sheet
    {
        internal Sheet(double width, double height) { Width = width; Height = height; }
        public double Width { get; }
        public double Height { get; }
        public DrawingSketches DrawingSketches { get; } = new DrawingSketches();
    }

    public class DrawingSketches
    {
        internal readonly System.Collections.Generic.List<DrawingSketch> items = new System.Collections.Generic.List<DrawingSketch>();
        /// <summary>By 1-based index or by name.</summary>
        public DrawingSketch this[object indexOrName] => indexOrName is int i ? items[i - 1]
            : items.Find(s => s.Name == System.Convert.ToString(indexOrName)) ?? throw new System.ArgumentException("No sketch " + indexOrName);
        public DrawingSketch Add()
        {
            var sketch = new DrawingSketch(this) { Name = "Skizze" + (items.Count + 1) };
            items.Add(sketch);
            return sketch;
        }
    }

    public class DrawingSketch
    {
        internal DrawingSketch(DrawingSketches parent) { parentList = parent; TextBoxes = new TextBoxes(this); }
        private readonly DrawingSketches parentList;
        public string Name { get; set; }
        internal bool IsEditing { get; private set; }
        public TextBoxes TextBoxes { get; }
        /// <summary>Lines and images: none, since no geometry is drawn here.</summary>
        public System.Collections.Generic.List<SketchLine> SketchLines { get; } = new System.Collections.Generic.List<SketchLine>();
        public System.Collections.Generic.List<SketchImage> SketchImages { get; } = new System.Collections.Generic.List<SketchImage>();
        public void Edit() => IsEditing = true;
        public void ExitEdit() => IsEditing = false;
        public void Delete() => parentList.items.Remove(this);
    }

    public class TextBoxes : System.Collections.IEnumerable
    {
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
        private readonly System.Collections.Generic.List<TextBox> items = new System.Collections.Generic.List<TextBox>();
        private readonly DrawingSketch parent;
        internal TextBoxes(DrawingSketch parent) { this.parent = parent; }
        public TextBox this[int index] => items[index - 1];
        /// <summary>A text box that takes the size of its text; only in a sketch being edited.</summary>
        public TextBox AddFitted(Point2d position, string formattedText, object style = null)
        {
            if (!parent.IsEditing) throw new System.InvalidOperationException("The sketch is not being edited.");
            var box = new TextBox { Position = position, FormattedText = formattedText };
            items.Add(box);
            return box;
        }
    }

    /// <summary>A text in a sketch: its formatted text, place, rotation (radians) and justification.</summary>
    public class TextBox
    {
        public string FormattedText { get; set; }
        public Point2d Position { get; set; }
        public double Rotation { get; set; }
        public HorizontalTextAlignmentEnum HorizontalJustification { get; set; } = HorizontalTextAlignmentEnum.kAlignTextLeft;
        public VerticalTextAlignmentEnum VerticalJustification { get; set; } = VerticalTextAlignmentEnum.kAlignTextUpper;
        /// <summary>The text is not measured: the box is its position.</summary>
        public Box2d RangeBox => new Box2d(Position, Position);
    }

    public class SketchLine
    {
        public double Length { get; set; }
        public Box2d RangeBox { get; set; }
        public double LineWeight { get; set; }
        public LineTypeEnum LineType { get; set; }
        public bool Construction { get; set; }
    }

    public class SketchImage
    {
        public Point2d Position { get; set; }
        public string FileName { get; set; }
    }

    public class TextStyle
    {
    }

    /// <summary>The styles of a drawing: one object-defaults style of the current standard.</summary>
    public class DrawingStylesManager
    {
        public ObjectDefaultsStylesEnumerator ObjectDefaultsStyles { get; } = new ObjectDefaultsStylesEnumerator();
    }

    public class ObjectDefaultsStylesEnumerator : System.Collections.IEnumerable
    {
        private readonly ObjectDefaultsStyle[] items = { new ObjectDefaultsStyle() };
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ObjectDefaultsStyle
    {
        public bool UsedInCurrentStandard => true;
        public TextStyle GeneralNoteTextStyle { get; } = new TextStyle();
    }
}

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
    }

    public class DrawingSettings
    {
        /// <summary>Set: the drawing's views are not brought up to date with their models.</summary>
        public bool DeferUpdates { get; set; }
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
        public void Edit() => IsEditing = true;
        public void ExitEdit() => IsEditing = false;
        public void Delete() => parentList.items.Remove(this);
    }

    public class TextBoxes
    {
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

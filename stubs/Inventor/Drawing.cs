// Stand-in of Inventor's API (the host program is not rebuilt): drawing documents. Nothing is
// drawn; sheets and sketches keep what the project puts in them.
namespace Inventor
{
    public class DrawingDocument : Document
    {
        internal DrawingDocument() : base(DocumentTypeEnum.kDrawingDocumentObject) { ActiveSheet = new Sheet(this, "Blatt:1", 42, 29.7); }
        /// <summary>A new drawing has one A3 landscape sheet (sizes in cm).</summary>
        public Sheet ActiveSheet { get; set; }
        public DrawingStylesManager StylesManager { get; } = new DrawingStylesManager();
    }

    public class Sheet
    {
        internal Sheet(DrawingDocument parent, string name, double width, double height)
        {
            Parent = parent; Name = name; Width = width; Height = height;
            DrawingSketches = new DrawingSketches(this);
        }
        public DrawingDocument Parent { get; }
        public string Name { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public DrawingSketches DrawingSketches { get; }
    }

    public class DrawingSketches : System.Collections.IEnumerable
    {
        internal readonly System.Collections.Generic.List<DrawingSketch> items = new System.Collections.Generic.List<DrawingSketch>();
        internal DrawingSketches(Sheet parent) { Parent = parent; }
        public Sheet Parent { get; }
        public int Count => items.Count;
        /// <summary>By 1-based index or by name.</summary>
        public DrawingSketch this[object indexOrName] => indexOrName is int i ? items[i - 1]
            : items.Find(s => s.Name == System.Convert.ToString(indexOrName)) ?? throw new System.ArgumentException("No sketch " + indexOrName);
        public DrawingSketch Add()
        {
            var sketch = new DrawingSketch(this) { Name = "Skizze" + (items.Count + 1) };
            items.Add(sketch);
            return sketch;
        }
        public System.Collections.IEnumerator GetEnumerator() => items.ToArray().GetEnumerator();
    }

    public class DrawingSketch
    {
        internal DrawingSketch(DrawingSketches parent) { parentList = parent; TextBoxes = new TextBoxes(this); }
        private readonly DrawingSketches parentList;
        public Sheet Parent => parentList.Parent;
        public string Name { get; set; }
        public bool IsEditing { get; private set; }
        public TextBoxes TextBoxes { get; }
        public void Edit() => IsEditing = true;
        public void ExitEdit() => IsEditing = false;
        public void Delete() => parentList.items.Remove(this);
    }

    public class TextBoxes : System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<TextBox> items = new System.Collections.Generic.List<TextBox>();
        internal TextBoxes(DrawingSketch parent) { Parent = parent; }
        public DrawingSketch Parent { get; }
        public int Count => items.Count;
        public TextBox this[int index] => items[index - 1];
        /// <summary>A text box that takes the size of its text; only in a sketch being edited.</summary>
        public TextBox AddFitted(Point2d position, string formattedText, object style = null)
        {
            if (!Parent.IsEditing) throw new System.InvalidOperationException("The sketch is not being edited.");
            var box = new TextBox { Position = position, FormattedText = formattedText, Style = style as TextStyle };
            items.Add(box);
            return box;
        }
        public System.Collections.IEnumerator GetEnumerator() => items.ToArray().GetEnumerator();
    }

    /// <summary>A text in a sketch: its formatted text, place, rotation (radians) and justification.</summary>
    public class TextBox
    {
        public string FormattedText { get; set; }
        public Point2d Position { get; set; }
        public double Rotation { get; set; }
        public TextStyle Style { get; set; }
        public HorizontalTextAlignmentEnum HorizontalJustification { get; set; } = HorizontalTextAlignmentEnum.kAlignTextLeft;
        public VerticalTextAlignmentEnum VerticalJustification { get; set; } = VerticalTextAlignmentEnum.kAlignTextUpper;
    }

    public class TextStyle
    {
        public string Name { get; set; }
    }

    /// <summary>The styles of a drawing: one object-defaults style of the current standard.</summary>
    public class DrawingStylesManager
    {
        public ObjectDefaultsStylesEnumerator ObjectDefaultsStyles { get; } = new ObjectDefaultsStylesEnumerator();
    }

    public class ObjectDefaultsStylesEnumerator : System.Collections.IEnumerable
    {
        private readonly ObjectDefaultsStyle[] items = { new ObjectDefaultsStyle() };
        public int Count => items.Length;
        public ObjectDefaultsStyle this[int index] => items[index - 1];
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ObjectDefaultsStyle
    {
        public string Name { get; set; } = "Standard";
        public bool UsedInCurrentStandard { get; set; } = true;
        public TextStyle GeneralNoteTextStyle { get; set; } = new TextStyle { Name = "Beschriftungstext" };
    }
}

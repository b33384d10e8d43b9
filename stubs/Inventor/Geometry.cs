// Stand-in of Inventor's API (the host program is not rebuilt): transient geometry (points and
// matrices) and transient collections. Values are kept as given; nothing is rendered.
namespace Inventor
{
    public class TransientGeometry
    {
        public Point2d CreatePoint2d(double x = 0, double y = 0) => new Point2d(x, y);
        public Matrix CreateMatrix() => new Matrix();
    }

    public class Point2d
    {
        internal Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>A graphics window's view; nothing is shown.</summary>
    public class View { }

    /// <summary>A rectangle on the sheet (cm).</summary>
    public class Box2d
    {
        internal Box2d(double minX, double minY, double maxX, double maxY) { MinPoint = new Point2d(minX, minY); MaxPoint = new Point2d(maxX, maxY); }
        public Point2d MinPoint { get; }
        public Point2d MaxPoint { get; }
    }

    public class TransientObjects
    {
        public ObjectCollection CreateObjectCollection(object Collection = null) => new ObjectCollection();
        public NameValueMap CreateNameValueMap() => new NameValueMap();
        public Color CreateColor(byte Red, byte Green, byte Blue, double Opacity = 1) => new Color { Red = Red, Green = Green, Blue = Blue, Opacity = Opacity };
    }

    public class Color
    {
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
        public double Opacity { get; set; }
    }

    /// <summary>A list of objects, 1-based.</summary>
    public class ObjectCollection : System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();
        public int Count => items.Count;
        public object this[int index] => items[index - 1];
        public void Add(object Entity) => items.Add(Entity);
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>The objects an event hands over (a selection).</summary>
    public class ObjectsEnumerator { }

    /// <summary>A 4x4 transformation matrix, identity when created.</summary>
    public class Matrix
    {
        private readonly double[] cells = { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 };
        /// <summary>Row by row, 16 values.</summary>
        public void GetMatrixData(ref double[] data)
        {
            if (data == null || data.Length < 16) data = new double[16];
            cells.CopyTo(data, 0);
        }
        public void PutMatrixData(ref double[] data) => System.Array.Copy(data, cells, 16);
    }

    public class Point
    {
        internal Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }
    }

    /// <summary>A box by its two corners (cm); an empty box is at the origin.</summary>
    public class Box
    {
        internal Box(double[] values = null) { Values = values; }
        internal readonly double[] Values;
        public Point MinPoint => Values == null ? new Point(0, 0, 0) : new Point(Values[0], Values[1], Values[2]);
        public Point MaxPoint => Values == null ? new Point(0, 0, 0) : new Point(Values[3], Values[4], Values[5]);
    }

    public class Line
    {
    }

    public class Face
    {
    }
}

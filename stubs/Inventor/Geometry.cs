// Stand-in of Inventor's API (the host program is not rebuilt): transient geometry (points, vectors,
// matrices, curves and surfaces), transient bodies and transient collections. Values are kept as given;
// nothing is rendered, and no solid is modelled.
namespace Inventor
{
    public class TransientGeometry
    {
        public Point2d CreatePoint2d(double x = 0, double y = 0) => new Point2d(x, y);
        public Matrix CreateMatrix() => new Matrix();
        public Point CreatePoint(double XCoord = 0, double YCoord = 0, double ZCoord = 0) => new Point(XCoord, YCoord, ZCoord);
        public Vector CreateVector(double XCoord = 0, double YCoord = 0, double ZCoord = 0) => new Vector(XCoord, YCoord, ZCoord);
        public Line CreateLine(Point RootPoint, Vector Direction) => new Line(RootPoint, Direction);
    }

    /// <summary>Bodies made for display: copies and moves are kept as made; a cylinder or cone is an empty body (no solid is computed).</summary>
    public class TransientBRep
    {
        public SurfaceBody Copy(SurfaceBody Body) => new SurfaceBody(Body.faces, Body.edges);
        public void Transform(SurfaceBody Body, Matrix Matrix) => Body.Transformation = Matrix;
        public SurfaceBody CreateSolidCylinderCone(Point BottomCenter, Point TopCenter, double MajorRadius, double MinorRadius, double TopMajorRadius, object TopMinorRadius = null) =>
            new SurfaceBody(new System.Collections.Generic.List<Face>(), new System.Collections.Generic.List<Edge>());
    }

    public class Point2d
    {
        internal Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    /// <summary>A graphics window's view; nothing is shown, so an update draws nothing and its screen position is the corner.</summary>
    public class View
    {
        public int HWND => 0;
        public int Left => 0;
        public int Top => 0;
        public void Update() { }
    }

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
        public Color CreateColor(byte Red, byte Green, byte Blue, object Opacity = null) => new Color { Red = Red, Green = Green, Blue = Blue };
        public TranslationContext CreateTranslationContext() => new TranslationContext();
        public DataMedium CreateDataMedium() => new DataMedium();
    }

    public class Color
    {
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
    }

    /// <summary>How a translator is asked to work (here only through a file).</summary>
    public class TranslationContext
    {
        public IOMechanismEnum Type { get; set; }
    }

    /// <summary>Where a translator writes: a file.</summary>
    public class DataMedium
    {
        public string FileName { get; set; }
    }

    /// <summary>A list of objects, 1-based.</summary>
    public class ObjectCollection : System.Collections.IEnumerable
    {
        private readonly System.Collections.Generic.List<object> items = new System.Collections.Generic.List<object>();
        public int Count => items.Count;
        public object this[int index] => items[index - 1];
        public void Add(object Entity) => items.Add(Entity);
        public void Clear() => items.Clear();
        public System.Collections.IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>A list the API hands out, 1-based: what was there when it was asked for, or the objects a document
    /// holds (empty when made). Enumerating takes a copy, so items may be deleted meanwhile.</summary>
    public class ObjectList<T> : System.Collections.IEnumerable
    {
        internal readonly System.Collections.Generic.List<T> items;
        internal ObjectList() : this(new T[0]) { }
        internal ObjectList(System.Collections.Generic.IEnumerable<T> items) { this.items = System.Linq.Enumerable.ToList(items); }
        public int Count => items.Count;
        public T this[int index] => items[index - 1];
        public System.Collections.IEnumerator GetEnumerator() => System.Linq.Enumerable.ToList(items).GetEnumerator();
    }

    /// <summary>The objects an event hands over (a selection).</summary>
    public class ObjectsEnumerator : ObjectList<object>
    {
        internal ObjectsEnumerator(System.Collections.Generic.IEnumerable<object> items) : base(items) { }
    }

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
        public void SetToIdentity() => System.Array.Copy(new Matrix().cells, cells, 16);
        /// <summary>The move part (last column); reading gives a copy.</summary>
        public Vector Translation
        {
            get => new Vector(cells[3], cells[7], cells[11]);
            set { cells[3] = value.X; cells[7] = value.Y; cells[11] = value.Z; }
        }
        internal Matrix Copy()
        {
            var copy = new Matrix();
            System.Array.Copy(cells, copy.cells, 16);
            return copy;
        }
    }

    public class Point
    {
        internal Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        public void TranslateBy(Vector Vector) { X += Vector.X; Y += Vector.Y; Z += Vector.Z; }
        internal static Point Parse(string text)
        {
            var v = Vector.Parse(text);
            return new Point(v.X, v.Y, v.Z);
        }
        public override string ToString() => new Vector(X, Y, Z).ToString();
    }

    public class Vector
    {
        internal Vector(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        public void ScaleBy(double Scale) { X *= Scale; Y *= Scale; Z *= Scale; }
        public void AddVector(Vector Vector) { X += Vector.X; Y += Vector.Y; Z += Vector.Z; }
        internal double Length => System.Math.Sqrt(X * X + Y * Y + Z * Z);
        internal Vector Cross(Vector v) => new Vector(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        /// <summary>"x,y,z" with a decimal point.</summary>
        internal static Vector Parse(string text)
        {
            var n = System.Array.ConvertAll(text.Split(','), t => double.Parse(t, System.Globalization.CultureInfo.InvariantCulture));
            return new Vector(n[0], n[1], n[2]);
        }
        public override string ToString() => string.Join(",", System.Array.ConvertAll(new[] { X, Y, Z }, d => d.ToString("R", System.Globalization.CultureInfo.InvariantCulture)));
    }

    /// <summary>A direction of length 1.</summary>
    public class UnitVector
    {
        internal UnitVector(Vector v) { Set(v); }
        public double X { get; private set; }
        public double Y { get; private set; }
        public double Z { get; private set; }
        private void Set(Vector v) { X = v.X / v.Length; Y = v.Y / v.Length; Z = v.Z / v.Length; }
        public void PutUnitVectorData(ref double[] Coords) => Set(new Vector(Coords[0], Coords[1], Coords[2]));
        public Vector AsVector() => new Vector(X, Y, Z);
    }

    /// <summary>A box by its two corners (cm); an empty box is at the origin.</summary>
    public class Box
    {
        internal Box(double[] values = null) { Values = values; }
        internal readonly double[] Values;
        public Point MinPoint => Values == null ? new Point(0, 0, 0) : new Point(Values[0], Values[1], Values[2]);
        public Point MaxPoint => Values == null ? new Point(0, 0, 0) : new Point(Values[3], Values[4], Values[5]);
    }

    /// <summary>An endless line through a point.</summary>
    public class Line
    {
        internal Line(Point rootPoint, Vector direction) { RootPoint = rootPoint; Direction = new UnitVector(direction); }
        public Point RootPoint { get; }
        public UnitVector Direction { get; }
    }

    /// <summary>A straight edge from one point to another.</summary>
    public class LineSegment
    {
        internal LineSegment(Point start, Point end) { StartPoint = start; EndPoint = end; }
        public Point StartPoint { get; }
        public Point EndPoint { get; }
    }

    /// <summary>A full circle (centre, the normal of its plane, radius in cm).</summary>
    public class Circle
    {
        internal Circle(Point center, Vector normal, double radius) { Center = center; Normal = new UnitVector(normal); Radius = radius; }
        public Point Center { get; }
        public UnitVector Normal { get; }
        public double Radius { get; }
    }

    /// <summary>A part of a circle (the stand-in keeps no angles).</summary>
    public class Arc3d
    {
        internal Arc3d(Point center, Vector normal, double radius) { Center = center; Normal = new UnitVector(normal); Radius = radius; }
        public Point Center { get; }
        public UnitVector Normal { get; }
        public double Radius { get; }
    }

    public class Plane
    {
        internal Plane(Point rootPoint, Vector normal) { RootPoint = rootPoint; Normal = new UnitVector(normal); }
        public Point RootPoint { get; }
        public UnitVector Normal { get; }
        /// <summary>True when the line runs along the plane's normal.</summary>
        public bool IsPerpendicularTo(Line Line, double Tolerance = 1e-8) => Normal.AsVector().Cross(Line.Direction.AsVector()).Length <= Tolerance;
    }

    /// <summary>A cylinder about an axis through a point (radius in cm).</summary>
    public class Cylinder
    {
        internal Cylinder(Point basePoint, Vector axis, double radius) { BasePoint = basePoint; AxisVector = new UnitVector(axis); Radius = radius; }
        public Point BasePoint { get; }
        public UnitVector AxisVector { get; }
        public double Radius { get; }
    }
}

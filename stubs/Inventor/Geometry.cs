// Stand-in of Inventor's API (the host program is not rebuilt): transient geometry (points and
// matrices). Values are kept as given; nothing is rendered.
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
        public double X { get; }
        public double Y { get; }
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

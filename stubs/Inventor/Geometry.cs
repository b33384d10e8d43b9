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

    public class Box2d
    {
        internal Box2d(Point2d min, Point2d max) { MinPoint = min; MaxPoint = max; }
        public Point2d MinPoint { get; }
        public Point2d MaxPoint { get; }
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
}

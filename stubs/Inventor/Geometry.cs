// Stand-in of Inventor's API (the host program is not rebuilt): transient objects (collections,
// name-value maps, colours), transient geometry (points, vectors, matrices) and units.
// Values are kept as given; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Inventor
{
    public class TransientObjects
    {
        public ObjectCollection CreateObjectCollection(object seed = null)
        {
            var c = new ObjectCollection();
            if (seed is IEnumerable e && !(seed is string)) foreach (var o in e) c.Add(o);
            return c;
        }
        public NameValueMap CreateNameValueMap() => new NameValueMap();
        public Color CreateColor(byte red, byte green, byte blue, double opacity = 1.0) => new Color(red, green, blue) { Opacity = opacity };
    }

    public class ObjectCollection : IEnumerable
    {
        private readonly List<object> items = new List<object>();
        public int Count => items.Count;
        public object this[int index] => items[index - 1];
        public void Add(object o) => items.Add(o);
        public void Remove(int index) => items.RemoveAt(index - 1);
        public void RemoveByObject(object o) => items.Remove(o);
        public void Clear() => items.Clear();
        internal bool Contains(object o) => items.Contains(o);
        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    public class ObjectsEnumerator : IEnumerable
    {
        private readonly List<object> items;
        public ObjectsEnumerator(IEnumerable<object> items) { this.items = items.ToList(); }
        public int Count => items.Count;
        public object this[int index] => items[index - 1];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    /// <summary>Ordered name-value pairs, as the host hands to commands and translators.</summary>
    public class NameValueMap : IEnumerable
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();
        public int Count => items.Count;
        public void Add(string name, object value) => set_Value(name, value);
        public string get_Name(int index) => items[index - 1].Key;
        public object get_Value(string name)
        {
            var i = items.FindIndex(p => p.Key == name);
            if (i < 0) throw new ArgumentException("No value " + name);
            return items[i].Value;
        }
        public void set_Value(string name, object value)
        {
            var i = items.FindIndex(p => p.Key == name);
            if (i < 0) items.Add(new KeyValuePair<string, object>(name, value));
            else items[i] = new KeyValuePair<string, object>(name, value);
        }
        public Indexer<string, object> Value => new Indexer<string, object>(get_Value, set_Value);
        public Indexer<int, string> Name => new Indexer<int, string>(get_Name);
        public object this[object indexOrName] => indexOrName is int i ? items[i - 1].Value : get_Value(Convert.ToString(indexOrName));
        public void Remove(object indexOrName)
        {
            if (indexOrName is int i) items.RemoveAt(i - 1);
            else items.RemoveAll(p => p.Key == Convert.ToString(indexOrName));
        }
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.Select(p => p.Value).ToList().GetEnumerator();
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }
        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
        public double Opacity { get; set; } = 1.0;
        public void SetColor(byte red, byte green, byte blue) { Red = red; Green = green; Blue = blue; }
    }

    public class TransientGeometry
    {
        public Point2d CreatePoint2d(double x = 0, double y = 0) => new Point2d(x, y);
        public Point CreatePoint(double x = 0, double y = 0, double z = 0) => new Point(x, y, z);
        public Vector CreateVector(double x = 0, double y = 0, double z = 0) => new Vector(x, y, z);
        public Vector2d CreateVector2d(double x = 0, double y = 0) => new Vector2d(x, y);
        public Matrix CreateMatrix() => new Matrix();
    }

    public class Point2d
    {
        public Point2d(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
        public double DistanceTo(Point2d p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y));
        public Point2d Copy() => new Point2d(X, Y);
        public void TranslateBy(Vector2d v) { X += v.X; Y += v.Y; }
    }

    public class Point
    {
        public Point(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public double DistanceTo(Point p) => Math.Sqrt((X - p.X) * (X - p.X) + (Y - p.Y) * (Y - p.Y) + (Z - p.Z) * (Z - p.Z));
    }

    public class Vector2d
    {
        public Vector2d(double x, double y) { X = x; Y = y; }
        public double X { get; set; }
        public double Y { get; set; }
    }

    public class Vector
    {
        public Vector(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    /// <summary>A 4x4 transformation matrix, identity when created.</summary>
    public class Matrix
    {
        private readonly double[,] cells = new double[4, 4];
        public Matrix() { SetToIdentity(); }
        public void SetToIdentity()
        {
            for (var r = 0; r < 4; r++) for (var c = 0; c < 4; c++) cells[r, c] = r == c ? 1 : 0;
        }
        public double get_Cell(int row, int column) => cells[row - 1, column - 1];
        public void set_Cell(int row, int column, double value) => cells[row - 1, column - 1] = value;
        public Indexer<(int, int), double> Cell => new Indexer<(int, int), double>(k => get_Cell(k.Item1, k.Item2), (k, v) => set_Cell(k.Item1, k.Item2, v));
        /// <summary>Row by row, 16 values.</summary>
        public void GetMatrixData(ref double[] data)
        {
            if (data == null || data.Length < 16) data = new double[16];
            for (var i = 0; i < 16; i++) data[i] = cells[i / 4, i % 4];
        }
        public void PutMatrixData(ref double[] data)
        {
            for (var i = 0; i < 16; i++) cells[i / 4, i % 4] = data[i];
        }
        public Vector Translation
        {
            get => new Vector(cells[0, 3], cells[1, 3], cells[2, 3]);
            set { cells[0, 3] = value.X; cells[1, 3] = value.Y; cells[2, 3] = value.Z; }
        }
    }

    /// <summary>Units: database length is cm, angle is radian, mass is kg; display in mm and degree.</summary>
    public class UnitsOfMeasure
    {
        public UnitsTypeEnum LengthUnits { get; set; } = UnitsTypeEnum.kMillimeterLengthUnits;
        public UnitsTypeEnum AngleUnits { get; set; } = UnitsTypeEnum.kDegreeAngleUnits;
        public UnitsTypeEnum MassUnits { get; set; } = UnitsTypeEnum.kKilogramMassUnits;
        public int LengthDisplayPrecision { get; set; } = 3;
        public int AngleDisplayPrecision { get; set; } = 2;

        private static double Factor(UnitsTypeEnum u)
        {
            switch (u)
            {
                case UnitsTypeEnum.kMillimeterLengthUnits: return 10;
                case UnitsTypeEnum.kCentimeterLengthUnits: return 1;
                case UnitsTypeEnum.kMeterLengthUnits: return 0.01;
                case UnitsTypeEnum.kInchLengthUnits: return 1 / 2.54;
                case UnitsTypeEnum.kDegreeAngleUnits: return 180 / Math.PI;
                case UnitsTypeEnum.kGramMassUnits: return 1000;
                default: return 1;
            }
        }

        private static string Suffix(UnitsTypeEnum u)
        {
            switch (u)
            {
                case UnitsTypeEnum.kMillimeterLengthUnits: return "mm";
                case UnitsTypeEnum.kCentimeterLengthUnits: return "cm";
                case UnitsTypeEnum.kMeterLengthUnits: return "m";
                case UnitsTypeEnum.kInchLengthUnits: return "in";
                case UnitsTypeEnum.kDegreeAngleUnits: return "°";
                case UnitsTypeEnum.kRadianAngleUnits: return "rad";
                case UnitsTypeEnum.kKilogramMassUnits: return "kg";
                case UnitsTypeEnum.kGramMassUnits: return "g";
                default: return "";
            }
        }

        private UnitsTypeEnum Resolve(object units)
        {
            var u = units is UnitsTypeEnum e ? e : UnitsTypeEnum.kDefaultDisplayLengthUnits;
            if (u == UnitsTypeEnum.kDefaultDisplayLengthUnits) return LengthUnits;
            if (u == UnitsTypeEnum.kDefaultDisplayAngleUnits) return AngleUnits;
            if (u == UnitsTypeEnum.kDefaultDisplayMassUnits) return MassUnits;
            return u;
        }

        /// <summary>A database value as display text in the given units, e.g. 0.5 cm → "5 mm".</summary>
        public string GetStringFromValue(double value, object unitsSpecifier)
        {
            var u = Resolve(unitsSpecifier);
            var shown = Math.Round(value * Factor(u), 6);
            return shown.ToString("0.######", CultureInfo.CurrentCulture) + " " + Suffix(u);
        }

        public double ConvertUnits(double value, object fromUnits, object toUnits) => value / Factor(Resolve(fromUnits)) * Factor(Resolve(toUnits));

        /// <summary>A number with an optional unit, in display units when none is given, as a database value.</summary>
        public object GetValueFromExpression(string expression, object unitsSpecifier)
        {
            var u = Resolve(unitsSpecifier);
            var text = expression.Trim();
            foreach (UnitsTypeEnum k in new[] { UnitsTypeEnum.kMillimeterLengthUnits, UnitsTypeEnum.kCentimeterLengthUnits, UnitsTypeEnum.kMeterLengthUnits, UnitsTypeEnum.kInchLengthUnits, UnitsTypeEnum.kDegreeAngleUnits, UnitsTypeEnum.kRadianAngleUnits, UnitsTypeEnum.kKilogramMassUnits, UnitsTypeEnum.kGramMassUnits })
                if (text.EndsWith(Suffix(k)) && Suffix(k).Length > 0 && char.IsDigit(text.TrimEnd(Suffix(k).ToCharArray()).Trim().LastOrDefault()))
                {
                    u = k;
                    text = text.Substring(0, text.Length - Suffix(k).Length).Trim();
                    break;
                }
            if (!double.TryParse(text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var v))
                throw new ArgumentException("Not a valid expression: " + expression);
            return v / Factor(u);
        }

        public bool IsExpressionValid(string expression, object unitsSpecifier)
        {
            try { GetValueFromExpression(expression, unitsSpecifier); return true; }
            catch (ArgumentException) { return false; }
        }

        public string GetLocaleCorrectedExpression(string expression, object unitsSpecifier) =>
            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == "," ? expression.Replace('.', ',') : expression.Replace(',', '.');
    }
}

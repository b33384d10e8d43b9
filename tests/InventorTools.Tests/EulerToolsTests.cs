using InventorTools;
using Xunit;

public class EulerToolsTests
{
    [Theory]
    [InlineData(EulerTools.AxisSequence.ZYX)]
    [InlineData(EulerTools.AxisSequence.XYZ)]
    [InlineData(EulerTools.AxisSequence.ZYZ)]
    public void Angles_written_into_a_matrix_read_back_the_same(EulerTools.AxisSequence sequence)
    {
        var matrix = new Inventor.Application().TransientGeometry.CreateMatrix();
        EulerTools.Euler2Matrix(matrix, new[] { 30.0, 20.0, 10.0 }, sequence, EulerTools.AngleUnit.Degrees);
        var angles = EulerTools.Matrix2Euler(matrix, sequence, EulerTools.AngleUnit.Degrees);
        // The round trip through the matrix may change each angle by float rounding, so angles are
        // compared within 1e-9 degrees, not exactly.
        Assert.Equal(new[] { 30.0, 20.0, 10.0 }, angles, new Tolerance());
    }

    private class Tolerance : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double a, double b) => System.Math.Abs(a - b) < 1e-9;
        /// <summary>
        /// One hash for every value, so values equal within the tolerance never hash apart.
        /// </summary>
        public int GetHashCode(double d) => 0;
    }
}

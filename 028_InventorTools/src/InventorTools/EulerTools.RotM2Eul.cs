using System;

namespace InventorTools
{
    public static partial class EulerTools
    {
        /// <summary>
        /// Method calcs the euler angles of a 3x3 rotation matrix (the inverse of Eul2RotM)
        /// </summary>
        /// <param name="R">3x3 Rotation matrix</param>
        /// <param name="sequence">Angle sequence</param>
        /// <param name="angleUnit">Unit of the returned euler angles</param>
        /// <returns>Euler angles</returns>
        public static double[] RotM2Eul(double[,] R, AxisSequence sequence = AxisSequence.ZYX, AngleUnit angleUnit = AngleUnit.Radiant)
        {
            const double eps = 1e-9;
            double[] a = new double[3];
            switch (sequence)
            {
                case AxisSequence.ZYX:
                    // Rounding can push the entry just beyond ±1, where Asin would return NaN; the
                    // clamp prevents it.
                    a[1] = -Math.Asin(Math.Max(-1.0, Math.Min(1.0, R[2, 0])));
                    // Near a pitch of ±90° the first and third angles are coupled and only their
                    // sum is defined.
                    if (Math.Abs(Math.Cos(a[1])) > eps)
                    {
                        a[0] = Math.Atan2(R[1, 0], R[0, 0]);
                        a[2] = Math.Atan2(R[2, 1], R[2, 2]);
                    }
                    else
                    {
                        // Gimbal lock: the third angle is taken as 0.
                        a[0] = Math.Atan2(-R[0, 1], R[1, 1]);
                    }
                    break;
                case AxisSequence.XYZ:
                    a[1] = Math.Asin(Math.Max(-1.0, Math.Min(1.0, R[0, 2])));
                    if (Math.Abs(Math.Cos(a[1])) > eps)
                    {
                        a[0] = Math.Atan2(-R[1, 2], R[2, 2]);
                        a[2] = Math.Atan2(-R[0, 1], R[0, 0]);
                    }
                    else
                    {
                        // Same gimbal case: the third angle stays 0.
                        a[0] = Math.Atan2(R[2, 1], R[1, 1]);
                    }
                    break;
                case AxisSequence.ZYZ:
                    // Acos yields 0..π; a middle angle of 0 or π is the degenerate case.
                    a[1] = Math.Acos(Math.Max(-1.0, Math.Min(1.0, R[2, 2])));
                    if (Math.Abs(Math.Sin(a[1])) > eps)
                    {
                        a[0] = Math.Atan2(R[1, 2], R[0, 2]);
                        a[2] = Math.Atan2(R[2, 1], -R[2, 0]);
                    }
                    else
                    {
                        // R[2,2] is ±1 here; its sign turns the π case into α−γ.
                        a[0] = Math.Atan2(R[1, 0] * R[2, 2], R[0, 0] * R[2, 2]);
                    }
                    break;
            }
            if (angleUnit == AngleUnit.Degrees)
            {
                for (int i = 0; i < 3; i++)
                {
                    // E.g. π/2 becomes 90.
                    a[i] = a[i] * (180.0 / Math.PI);
                }
            }
            return a;
        }
    }
}

using System;
using System.Linq;

namespace InventorTools
{
    public static partial class EulerTools

    {
        /// <summary>
        /// Each name lists the axes in the order their angles appear in the array; element 0
        /// belongs to the first letter.
        /// </summary>
        public enum AxisSequence
        {
            /// <summary>
            /// First Z-Axis, second Y-Axis, third X-Axis
            /// </summary>
            ZYX,

            /// <summary>
            /// First Z-Axis, second Y-Axis, third Z-Axis
            /// </summary>
            ZYZ,
            
            /// <summary>
            /// First X-Axis, second Y-Axis, third Z-Axis
            /// </summary>
            XYZ,
        }

        public enum AngleUnit
        {
            /// <summary>
            /// Radians are the default everywhere below; degrees are converted before cos and sin
            /// are taken.
            /// </summary>
            Radiant = 0,
            Degrees = 1,
        }




        /// <summary>
        /// Method sets a inventor matrix based on euler angles
        /// </summary>
        /// <param name="iM">Inventor matrix</param>
        /// <param name="eulerAngles">Euler angles</param>
        /// <param name="sequence">Angle sequence</param>
        /// <param name="angleUnit">Unit of the euler angles</param>
        public static void Euler2Matrix(Inventor.Matrix iM, double[] eulerAngles, AxisSequence sequence = AxisSequence.ZYX, AngleUnit angleUnit = AngleUnit.Radiant)
        {
            RotM2InvM(Eul2RotM(eulerAngles, sequence, angleUnit), iM);
        }

        /// <summary>
        /// Method calcs the euler angles based on a inventor marix
        /// </summary>
        /// <param name="iM">Inventor matrix</param>
        /// <param name="sequence">Angle sequence</param>
        /// <param name="angleUnit">Unit of the euler angles</param>
        /// <returns>Euler angles</returns>
        public static double[] Matrix2Euler(Inventor.Matrix iM, AxisSequence sequence = AxisSequence.ZYX, AngleUnit angleUnit = AngleUnit.Radiant)
        {
            return RotM2Eul(InvM2RotM(iM), sequence, angleUnit);
        }


        /// <summary>
        /// Method to convert euler angles to a 3x3 rotation matrix
        /// </summary>
        /// <param name="eulerAngles">Euler angles</param>
        /// <param name="sequence">Angle sequence</param>
        /// <param name="angleUnit">Unit of the euler angles</param>
        /// <returns>3x3 Rotation matrix</returns>
        public static double[,] Eul2RotM(double[] eulerAngles, AxisSequence sequence = AxisSequence.ZYX, AngleUnit angleUnit = AngleUnit.Radiant)
        {
            // Exactly three angles are required, one per axis of the sequence.
            if (eulerAngles.Length != 3)
            {
                throw new ArgumentException("Euler angles must have length 3");
            }

            double[] cEulerAngles = new double[3];
            double[] sEulerAngles = new double[3];

            for (int i = 0; i < eulerAngles.Length; i++)
            {
                // Degrees are turned into radians in a local copy, so 90 becomes PI/2 (about 1.5708)
                // before cos and sin are taken.
                double angle = eulerAngles[i];
                if (angleUnit == AngleUnit.Degrees)
                {
                    angle = angle * (Math.PI / 180.0);
                }
                cEulerAngles[i] = Math.Cos(angle);
                sEulerAngles[i] = Math.Sin(angle);
            }

            // A sequence value outside the three cases matches none of them and comes back as an
            // all-zero matrix.
            double[,] rM = new double[3, 3];
            switch (sequence)
            {
                // Rz(a0) * Ry(a1) * Rx(a2), so bottom-left is -sin(a1); with all angles 0 this is
                // the identity.
                case AxisSequence.ZYX:
                    rM[0, 0] = cEulerAngles[1] * cEulerAngles[0];
                    rM[0, 1] = sEulerAngles[2] * sEulerAngles[1] * cEulerAngles[0] - cEulerAngles[2] * sEulerAngles[0];
                    rM[0, 2] = cEulerAngles[2] * sEulerAngles[1] * cEulerAngles[0] + sEulerAngles[2] * sEulerAngles[0];
                    rM[1, 0] = cEulerAngles[1] * sEulerAngles[0];
                    rM[1, 1] = sEulerAngles[2] * sEulerAngles[1] * sEulerAngles[0] + cEulerAngles[2] * cEulerAngles[0];
                    rM[1, 2] = cEulerAngles[2] * sEulerAngles[1] * sEulerAngles[0] - sEulerAngles[2] * cEulerAngles[0];
                    rM[2, 0] = -sEulerAngles[1];
                    rM[2, 1] = sEulerAngles[2] * cEulerAngles[1];
                    rM[2, 2] = cEulerAngles[2] * cEulerAngles[1];
                    break;
                // Rx(a0) * Ry(a1) * Rz(a2), so top-right is sin(a1).
                case AxisSequence.XYZ:
                    rM[0, 0] = cEulerAngles[1] * cEulerAngles[2];
                    rM[0, 1] = -cEulerAngles[1] * sEulerAngles[2];
                    rM[0, 2] = sEulerAngles[1];
                    rM[1, 0] = cEulerAngles[0] * sEulerAngles[2] + cEulerAngles[2] * sEulerAngles[0] * sEulerAngles[1];
                    rM[1, 1] = cEulerAngles[0] * cEulerAngles[2] - sEulerAngles[0] * sEulerAngles[1] * sEulerAngles[2];
                    rM[1, 2] = -cEulerAngles[1] * sEulerAngles[0];
                    rM[2, 0] = sEulerAngles[0] * sEulerAngles[2] - cEulerAngles[0] * cEulerAngles[2] * sEulerAngles[1];
                    rM[2, 1] = cEulerAngles[2] * sEulerAngles[0] + cEulerAngles[0] * sEulerAngles[1] * sEulerAngles[2];
                    rM[2, 2] = cEulerAngles[0] * cEulerAngles[1];
                    break;
                // Rz(a0) * Ry(a1) * Rz(a2); the bottom-right entry depends only on the middle
                // angle, cos(a1).
                case AxisSequence.ZYZ:
                    rM[0, 0] = cEulerAngles[0] * cEulerAngles[2] * cEulerAngles[1] - sEulerAngles[0] * sEulerAngles[2];
                    rM[0, 1] = -cEulerAngles[0] * cEulerAngles[1] * sEulerAngles[2] - sEulerAngles[0] * cEulerAngles[2];
                    rM[0, 2] = cEulerAngles[0] * sEulerAngles[1];
                    rM[1, 0] = sEulerAngles[0] * cEulerAngles[2] * cEulerAngles[1] + cEulerAngles[0] * sEulerAngles[2];
                    rM[1, 1] = -sEulerAngles[0] * cEulerAngles[1] * sEulerAngles[2] + cEulerAngles[0] * cEulerAngles[2];
                    rM[1, 2] = sEulerAngles[0] * sEulerAngles[1];
                    rM[2, 0] = -sEulerAngles[1] * cEulerAngles[2];
                    rM[2, 1] = sEulerAngles[1] * sEulerAngles[2];
                    rM[2, 2] = cEulerAngles[1];
                    break;
            }
            return rM ;
        }


        /// <summary>
        /// Method calcs a 3x3 rotation matrix from a inventor matrix
        /// </summary>
        /// <param name="iM">Inventor matrix</param>
        /// <returns>3x3 Rotation matrix</returns>
        public static double[,] InvM2RotM(Inventor.Matrix iM)
        {
            // The matrix data comes as 16 values in row-major order: row r, column c is at index
            // 4*r + c.
            double[] V = new double[16];
            iM.GetMatrixData(ref V);

            double[,] R = new double[3,3];
            // Only the upper-left 3x3 block is copied; indices 3, 7 and 11 (translation) and the
            // bottom row are left out.
            R[0, 0] = V[0];
            R[0, 1] = V[1];
            R[0, 2] = V[2];
            R[1, 0] = V[4];
            R[1, 1] = V[5];
            R[1, 2] = V[6];
            R[2, 0] = V[8];
            R[2, 1] = V[9];
            R[2, 2] = V[10];
            return R;
        }

        /// <summary>
        /// Method sets a 3x3 rotation matrix to a inventor matrix
        /// </summary>
        /// <param name="R">3x3 Rotation matrix</param>
        /// <param name="iM">Inventor matrix</param>
        public static void RotM2InvM(double[,] R, Inventor.Matrix iM)
        {
            if (R.GetLength(0) != 3 || R.GetLength(1) != 3)
            {
                throw new ArgumentException("Rotational part of transformation matrix must have size 3x3");
            }
            // The current data is read first so that the translation and bottom row are written
            // back unchanged.
            double[] V = new double[16];
            iM.GetMatrixData(ref V);

            // Same row-major layout as in InvM2RotM: entry [r, c] goes to index 4*r + c.
            V[0] = R[0, 0];
            V[1] = R[0, 1];
            V[2] = R[0, 2];

            V[4] = R[1, 0];
            V[5] = R[1, 1];
            V[6] = R[1, 2];

            V[8] = R[2, 0];
            V[9] = R[2, 1];
            V[10] = R[2, 2];

            // The change reaches the matrix only once the whole array is put back.
            iM.PutMatrixData(ref V);
        }


    }
}

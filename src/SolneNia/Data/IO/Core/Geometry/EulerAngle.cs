/*
 * Holds a rotation as three Euler angles in radians and exposes them in degrees, converting from a
 * quaternion or a rotation matrix and back to a quaternion. The y field is the heading, z the
 * attitude and x the bank, as ToQuaternion uses them.
 */
using System;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry
{
    public struct EulerAngle
    {
        private float y;
        private float z;
        private float x;
        /// <summary>
        /// Properties read and write degrees: setting X to 90 stores π/2, and X then reads back 90
        /// up to float rounding.
        /// </summary>
        public float X { get => RadToDeg(x); set => x = DegToRad(value); }
        public float Y { get => RadToDeg(y); set => y = DegToRad(value); }
        public float Z { get => RadToDeg(z); set => z = DegToRad(value); }
        private static float RadToDeg(float rad) => rad * 180 / MathF.PI;
        private static float DegToRad(float deg) => deg / 180 * MathF.PI;

        /// <summary>
        /// Arguments are stored as given, without the degree conversion the properties apply, so
        /// they are radians: y is heading, p attitude, r bank.
        /// </summary>
        public EulerAngle(float y, float p, float r)
        {
            this.y = y;
            this.z = p;
            this.x = r;
        }

        public EulerAngle(Quaternion q)
        {
            // When test nears ±0.5 the attitude is ±90° and heading and bank can't be told apart,
            // so bank is set to 0 and heading takes the whole turn. For example, q =
            // (0.5,0.5,0.5,0.5) gives test 0.5, heading π/2 and attitude π/2.
            var test = q.X * q.Y + q.Z * q.W;
            if (test > 0.499)
            {
                // singularity at north pole
                y = 2 * (float)Math.Atan2(q.X, q.W);
                z = MathF.PI / 2;
                x = 0;
                return;
            }
            if (test < -0.499)
            {
                // singularity at south pole
                y = -2 * (float)Math.Atan2(q.X, q.W);
                z = -MathF.PI / 2;
                x = 0;
                return;
            }

            double sqx = q.X * q.X;
            double sqy = q.Y * q.Y;
            double sqz = q.Z * q.Z;
            y = (float)Math.Atan2(2 * q.Y * q.W - 2 * q.X * q.Z, 1 - 2 * sqy - 2 * sqz);
            z = (float)Math.Asin(2 * test);
            x = (float)Math.Atan2(2 * q.X * q.W - 2 * q.Y * q.Z, 1 - 2 * sqx - 2 * sqz);
        }

        public Quaternion ToQuaternion()
        {
            var heading = this.y;
            var attitude = this.z;
            // All angles zero give every cosine 1 and sine 0, so the result is the identity (W =
            // 1, X = Y = Z = 0).
            Quaternion q = new();
            double c1 = Math.Cos(heading / 2);
            double c2 = Math.Cos(attitude / 2);
            double c3 = Math.Cos(this.x / 2);
            double s1 = Math.Sin(heading / 2);
            double s2 = Math.Sin(attitude / 2);
            double s3 = Math.Sin(this.x / 2);

            q.W = (float)(c1 * c2 * c3 - s1 * s2 * s3);
            q.X = (float)(s1 * s2 * c3 + c1 * c2 * s3);
            q.Y = (float)(s1 * c2 * c3 + c1 * s2 * s3);
            q.Z = (float)(c1 * s2 * c3 - s1 * c2 * s3);
            return q;
        }

        public EulerAngle(System.Numerics.Matrix4x4 m)
        {
            // M21 near ±1 marks the same ±90° attitude case as the quaternion path, with bank
            // again fixed at 0.
            if (m.M21 > 0.998)
            { // singularity at north pole
                y = (float)Math.Atan2(m.M13, m.M33);
                z = MathF.PI / 2;
                x = 0;
                return;
            }
            if (m.M21 < -0.998)
            { // singularity at south pole
                y = (float)Math.Atan2(m.M13, m.M33);
                z = -MathF.PI / 2;
                x = 0;
                return;
            }
            y = (float)Math.Atan2(-m.M31, m.M11);
            x = (float)Math.Atan2(-m.M23, m.M22);
            z = (float)Math.Asin(m.M21);
        }
    }
}

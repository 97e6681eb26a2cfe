/*
 * Reads and writes a 3D vector as three little-endian floats. Two vectors are equal when their
 * components are equal, and the hash uses the same three components.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.IO.VFX.SWB
{
    /// <summary>
    /// Three floats, X, Y and Z, little-endian.
    /// </summary>
    public class Vector3ValueLE : DataElement, IEquatable<Vector3ValueLE>
    {
        public float X { get; set; }

        public float Y { get; set; }

        public float Z { get; set; }

        public override void Read(Stream stream)
        {
            // Little-endian whatever order the surrounding data uses.
            var r = new BinaryStreamWrapper(stream, ByteOrder.LittleEndian);
            X = r.ReadFloat();
            Y = r.ReadFloat();
            Z = r.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream, ByteOrder.LittleEndian);
            w.Write(X);
            w.Write(Y);
            w.Write(Z);
        }

        /// <summary>
        /// Components are compared exactly, so a NaN component makes a vector unequal even to
        /// itself.
        /// </summary>
        public bool Equals(Vector3ValueLE other)
        {
            return other != null && X == other.X && Y == other.Y && Z == other.Z;
        }

        public override bool Equals(object obj) => Equals(obj as Vector3ValueLE);

        public override int GetHashCode() => HashCode.Combine(X, Y, Z);
    }
}

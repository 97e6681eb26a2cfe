/*
 * Reads and writes geometry values on a BinaryStreamWrapper as sequences of components. Each
 * Serialize method writes fields in the same order its Deserialize partner reads them. The methods
 * cover colors, quaternions, vectors and a 4x3 matrix layout, and MatrixCompare tests two
 * transforms for near-equal translation and rotation.
 */
using SolneNia.Data.IO.Util;
using System;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry
{
  public static class Sims4GeometryIOExt
  {
    /// <summary>
    /// Reads three floats as scRGB red, green and blue. Alpha is fixed at 1 and SerializeColorRgbSc
    /// never writes it, so alpha is lost on a round trip.
    /// </summary>
    public static Color DeserializeColorRgbSc(this BinaryStreamWrapper s) => Color.FromScRgb(1f, s.ReadFloat(), s.ReadFloat(), s.ReadFloat());

    public static void SerializeColorRgbSc(this BinaryStreamWrapper s, Color c)
    {
      s.Write(c.ScR);
      s.Write(c.ScG);
      s.Write(c.ScB);
    }

    /// <summary>
    /// Component order in the stream is X, Y, Z, then W.
    /// </summary>
    public static Quaternion DeserializeQuaternion(this BinaryStreamWrapper s) => new Quaternion()
    {
      X = s.ReadFloat(),
      Y = s.ReadFloat(),
      Z = s.ReadFloat(),
      W = s.ReadFloat()
    };

    public static void SerializeQuaternion(this BinaryStreamWrapper s, Quaternion m)
    {
      s.Write(m.X);
      s.Write(m.Y);
      s.Write(m.Z);
      s.Write(m.W);
    }

    /// <summary>
    /// Works like DeserializeVector3 but reads each component with ReadFloat16, matching
    /// SerializeVector3_16F.
    /// </summary>
    public static Vector3 DeserializeVector3_16F(this BinaryStreamWrapper s) => new Vector3()
    {
      X = s.ReadFloat16(),
      Y = s.ReadFloat16(),
      Z = s.ReadFloat16()
    };

    public static Vector3 DeserializeVector3(this BinaryStreamWrapper s) => new Vector3()
    {
      X = s.ReadFloat(),
      Y = s.ReadFloat(),
      Z = s.ReadFloat()
    };

    public static Vector2 DeserializeVector2(this BinaryStreamWrapper s) => new Vector2()
    {
      X = s.ReadFloat(),
      Y = s.ReadFloat()
    };

    public static void SerializeVector3(this BinaryStreamWrapper s, Vector3 m)
    {
      s.Write(m.X);
      s.Write(m.Y);
      s.Write(m.Z);
    }

    public static void SerializeVector3_16F(this BinaryStreamWrapper s, Vector3 m)
    {
      s.WriteFloat16(m.X);
      s.WriteFloat16(m.Y);
      s.WriteFloat16(m.Z);
    }

    public static void SerializeVector2(this BinaryStreamWrapper s, Vector2 m)
    {
      s.Write(m.X);
      s.Write(m.Y);
    }

    /// <summary>
    /// Reads twelve floats column by column into the first three columns of a Matrix4x4, leaving
    /// the fourth column at identity (0,0,0,1). The fourth float of each group of four lands in
    /// M41, M42 or M43, which together form Translation.
    /// </summary>
    public static Matrix4x4 DeserializeMatrix4X3(this BinaryStreamWrapper s)
    {
      Matrix4x4 matrix = Matrix4x4.Identity;
      matrix.M11 = s.ReadFloat();
      matrix.M21 = s.ReadFloat();
      matrix.M31 = s.ReadFloat();
      matrix.M41 = s.ReadFloat();
      matrix.M12 = s.ReadFloat();
      matrix.M22 = s.ReadFloat();
      matrix.M32 = s.ReadFloat();
      matrix.M42 = s.ReadFloat();
      matrix.M13 = s.ReadFloat();
      matrix.M23 = s.ReadFloat();
      matrix.M33 = s.ReadFloat();
      matrix.M43 = s.ReadFloat();
      return matrix;
    }

    public static void SerializeMatrix4X3(this BinaryStreamWrapper s, Matrix4x4 m)
    {
      s.Write(m.M11);
      s.Write(m.M21);
      s.Write(m.M31);
      s.Write(m.M41);
      s.Write(m.M12);
      s.Write(m.M22);
      s.Write(m.M32);
      s.Write(m.M42);
      s.Write(m.M13);
      s.Write(m.M23);
      s.Write(m.M33);
      s.Write(m.M43);
    }

    public static bool MatrixCompare(this Matrix4x4 self, Matrix4x4 other)
    {
      Vector3 translation1 = self.Translation;
      Vector3 translation2 = other.Translation;
      if ((double) Math.Abs((translation1 - translation2).Length()) > 1E-05)
        return false;
      // Quaternions q and -q describe the same rotation. Taking the absolute dot product gives
      // both a difference of 0, just as identical rotations give 1 - 1 = 0.
      Quaternion selfRotation = Quaternion.CreateFromRotationMatrix(self);
      Quaternion otherRotation = Quaternion.CreateFromRotationMatrix(other);
      double rotationDifference = (double) (1f - Math.Abs(Quaternion.Dot(selfRotation, otherRotation)));
      return !(Math.Abs(rotationDifference) > 1E-05);
    }
  }
}

/*
 * Represents a line segment by two endpoints and offers two notions of equality. Segment.Equals is
 * exact and ignores direction. Its hash XORs both endpoint hashes, which does not depend on order,
 * so A-B and B-A land in the same bucket. SegmentComparer instead allows an epsilon per coordinate
 * but matches A with A and B with B, so a reversed segment is unequal under it.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry
{
  public class SegmentComparer : IEqualityComparer<Segment>
  {
    private readonly float epsilon;

    public SegmentComparer(float epsilon) => this.epsilon = epsilon;

    public bool Equals(Segment x, Segment y) => x.A.EqualsEpsilon(y.A, this.epsilon) && x.B.EqualsEpsilon(y.B, this.epsilon);

    public int GetHashCode(Segment obj)
    {
      // Epsilon matching is not transitive, so only a constant hash stays consistent with Equals.
      return 0;
    }
  }

  public class Segment : IEquatable<Segment>
  {
    public Segment()
    {
    }

    public Segment(Vector3 a, Vector3 b)
    {
      this.A = a;
      this.B = b;
    }

    public Vector3 A { get; set; }

    public Vector3 B { get; set; }

    public float Length => Math.Abs((this.A - this.B).Length());

    public override bool Equals(object obj) => this.Equals(obj as Segment);

    public bool Equals(Segment other) => other != null && (other.A == this.A && other.B == this.B || other.A == this.B && other.B == this.A);

    public override int GetHashCode() => 1193046 ^ this.A.GetHashCode() ^ this.B.GetHashCode();

    public override string ToString() => string.Format("L={0:0.00} {{A={1:0.00},{2:0.00},{3:0.00} B={4:0.00},{5:0.00},{6:0.00}}}", this.Length, this.A.X, this.A.Y, this.A.Z, this.B.X, this.B.Y, this.B.Z);
  }
}

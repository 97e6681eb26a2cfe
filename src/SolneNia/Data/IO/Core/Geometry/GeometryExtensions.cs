using System;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry
{
  public static class GeometryExtensions
  {
    /// <summary>
    /// Inclusive per-axis test: a difference exactly equal to epsilon still counts as equal.
    /// </summary>
    public static bool EqualsEpsilon(this Vector3 a, Vector3 b, float epsilon) => (double) Math.Abs(b.X - a.X) <= (double) epsilon && (double) Math.Abs(b.Y - a.Y) <= (double) epsilon && (double) Math.Abs(b.Z - a.Z) <= (double) epsilon;

    /// <summary>
    /// The turn from p over q to r seen from above, on the ground plane (X and Z).
    /// </summary>
    public static Direction orientation(Vector3 p, Vector3 q, Vector3 r)
    {
      float val = (q.Z - p.Z) * (r.X - q.X) - (q.X - p.X) * (r.Z - q.Z);
      if (val == 0)
        return Direction.Colinear;
      return val > 0 ? Direction.ClockWise : Direction.CounterClockWise;
    }

    public static double DistanceTo(this Vector3 a, Vector3 b) => Math.Abs((a - b).Length());

    /// <summary>
    /// For example, 1.5707964 rad × 180 / π gives 90 degrees. DegToRad below is the inverse.
    /// </summary>
    public static float RadToDeg(this float rad) => rad * 180f / 3.1415927f;

    public static float DegToRad(this float deg) => deg / 180f * 3.1415927f;
  }
}

/*
 * Groups nearby 3D points into a cluster whose Center is the mean of the points it holds. Add
 * accepts the first point without a check. Each later point must fall inside an axis-aligned box
 * of half-width Range around the current Center, and the mean is then recomputed, so the accepted
 * region moves as points join. The directional HitTest methods compare two clusters' centers to
 * tell which lies left, right, above or below the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry
{
  public class Centroid
  {
    /// <summary>
    /// Set only by the constructor; Add uses it as the per-axis tolerance for every point after the
    /// first.
    /// </summary>
    private double range;

    public HashSet<int> Indices { get; private set; }

    public HashSet<Vector3> Points { get; private set; }

    public double Range
    {
      get => this.range;
      private set => this.range = value;
    }

    public Centroid(float x, float y, float z, int index, double range)
      : this(new Vector3(x, y, z), index, range)
    {
    }

    public Centroid(Vector3 point, int index, double range)
    {
      this.Indices = new HashSet<int>();
      this.Points = new HashSet<Vector3>();
      this.Range = range;
      this.Add(point, index);
    }

    public Vector3 Center { get; set; }

    public bool Add(float x, float y, float z, int index) => this.Add(new Vector3(x, y, z), index);

    public bool Add(Vector3 vector, int index)
    {
      if (!this.Points.Any<Vector3>())
      {
        this.Points.Add(vector);
        this.Indices.Add(index);
        this.Center = vector;
        return true;
      }
      // Example with Range 1: starting at (0,0,0), adding (0.5,0,0) moves Center to (0.25,0,0).
      // Then (1.2,0,0) passes because 0.95 < 1, although it is 1.2 from the first point.
      if (!this.HitTest(vector.X, vector.Y, vector.Z, this.Range))
        return false;
      Vector3 sum = vector.Copy<Vector3>();
      foreach (Vector3 point in this.Points)
        sum += point;
      this.Center = sum / (this.Points.Count + 1);
      this.Points.Add(vector);
      this.Indices.Add(index);
      return true;
    }

    /// <summary>
    /// The comparison is strict on each axis, so a point exactly threshold away is rejected.
    /// </summary>
    public bool HitTest(float x, float y, float z, double threshold) => (double) Math.Abs(this.Center.X - x) < threshold && (double) Math.Abs(this.Center.Y - y) < threshold && (double) Math.Abs(this.Center.Z - z) < threshold;

    public bool HitTestX(float x, double threshold) => this.HitTest(x, this.Center.Y, this.Center.Z, threshold);

    public bool HitTestY(float y, double threshold) => this.HitTest(this.Center.X, y, this.Center.Z, threshold);

    /// <summary>
    /// Only Y is compared against the threshold, because HitTestY supplies this centroid's own X
    /// and Z. With a threshold of zero or less the result is always false.
    /// </summary>
    public bool HitTestLeft(Centroid other, double threshold) => this.Center.X < other.Center.X && this.HitTestY(other.Center.Y, threshold);

    public bool HitTestRight(Centroid other, double threshold) => this.Center.X > other.Center.X && this.HitTestY(other.Center.Y, threshold);

    public bool HitTestBottom(Centroid other, double threshold) => this.Center.Y < other.Center.Y && this.HitTestX(other.Center.X, threshold);

    public bool HitTestTop(Centroid other, double threshold) => this.Center.Y > other.Center.Y && this.HitTestX(other.Center.X, threshold);

    public override string ToString() => string.Format("{0} ({1} points)", this.Center, this.Points.Count);
  }
}

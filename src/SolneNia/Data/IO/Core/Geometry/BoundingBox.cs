/*
 * Keeps an axis-aligned box as a min and max corner, reads and writes it as two vectors through
 * the geometry IO helpers, and grows it point by point. Both corners go through property setters,
 * so an unchanged value is skipped and a real change sets IsChanged and raises PropertyChanged.
 * For accumulation, call Init() first and then Add each point or box; Reset() instead starts from
 * the origin, which then stays inside the box.
 */
using System.Numerics;
using static SolneNia.Data.IO.Core.Geometry.Sims4GeometryIOExt;
using System.IO;
using SolneNia.Data.IO.Util;
using System.Windows;

namespace SolneNia.Data.IO.Core.Geometry;

public class BoundingBox : Serializable {
    private Vector3 min;
    private Vector3 max;

    public Vector3 Min {
        get => min;
        set {
            if (min == value) return;
            min = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Min));
        }
    }

    public Vector3 Max {
        get => max;
        set {
            if (max == value) return;
            max = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Max));
        }
    }

    /// <summary>
    /// Min is read before Max, matching Write; a new wrapper over the same stream continues from
    /// the stream's current position.
    /// </summary>
    public override void Read(Stream stream) {
        BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
        Min = Sims4GeometryIOExt.DeserializeVector3(wrapper);
        Max = Sims4GeometryIOExt.DeserializeVector3(wrapper);
    }

    public override void Write(Stream stream) {
        BinaryStreamWrapper wrapper = new BinaryStreamWrapper(stream);
        Sims4GeometryIOExt.SerializeVector3(wrapper, Min);
        Sims4GeometryIOExt.SerializeVector3(wrapper, Max);
    }

    public void Reset() {
        Min = new Vector3();
        Max = new Vector3();
    }

    public void Init() {
        // Inverted extremes make the first Add collapse the box onto that point: after Init(),
        // Add((1,2,3)) gives Min=Max=(1,2,3), and then Add((-1,5,0)) gives Min=(-1,2,0),
        // Max=(1,5,3).
        Min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
        Max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
    }

    public void Init(Vector3 v) {
        Min = v;
        Max = v;
    }

    public void Init(BoundingBox b) {
        Min = b.Min;
        Max = b.Max;
    }

    public void Add(Vector3 v) {
        float maxx, maxy, maxz;
        maxx = Max.X;
        maxy = Max.Y;
        maxz = Max.Z;
        if (v.X > maxx) maxx = v.X;
        if (v.Y > maxy) maxy = v.Y;
        if (v.Z > maxz) maxz = v.Z;
        // A whole new vector is assigned, so a change notification fires only when some axis
        // actually moved.
        Max = new Vector3(maxx, maxy, maxz);

        float minx, miny, minz;
        minx = Min.X;
        miny = Min.Y;
        minz = Min.Z;
        if (v.X < minx) minx = v.X;
        if (v.Y < miny) miny = v.Y;
        if (v.Z < minz) minz = v.Z;
        Min = new Vector3(minx, miny, minz);
    }

    public void Add(BoundingBox other) {
        // Adding both corners is enough for an axis-aligned box, since every other point lies
        // between them.
        Add(other.Min);
        Add(other.Max);
    }

    public bool Contains(BoundingBox other) {
        // Bounds are inclusive on every axis, so a box contains itself.
        return Min.X <= other.Min.X &&
               Min.Y <= other.Min.Y &&
               Min.Z <= other.Min.Z &&
               Max.X >= other.Max.X &&
               Max.Y >= other.Max.Y &&
               Max.Z >= other.Max.Z;
    }

    public override string ToString() {
        return $"Min: {Min}, Max: {Max}";
    }

    /// <summary>
    /// Uses only the X and Y extents and ignores Z; right after Init() both deltas overflow to
    /// negative infinity, so the result is positive infinity.
    /// </summary>
    public double GetArea2D() {
        var delta = Max - Min;
        return delta.X * delta.Y;
    }
}

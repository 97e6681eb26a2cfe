/*
 * Holds an ordered loop of points, treated as closed, and offers measurements and in-place edits
 * over it. Bounds, Direction and the text previews are recomputed from the point list on every
 * read. SetRoot, Reverse, Scale and Offset rewrite that list in place, while ClampFloor may rotate
 * it and then swap in a new, shorter list.
 */
#pragma warning disable CA1416
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace SolneNia.Data.IO.Core.Geometry
{
    public class EdgeLoop
    {
        /// <summary>
        /// Corners go min/min, min/max, max/max, max/min at Z = 0, so the box's Z range is dropped.
        /// </summary>
        public EdgeLoop(BoundingBox bb) : this(
            new Vector3(bb.Min.X, bb.Min.Y, 0),
            new Vector3(bb.Min.X, bb.Max.Y, 0),
            new Vector3(bb.Max.X, bb.Max.Y, 0),
            new Vector3(bb.Max.X, bb.Min.Y, 0))
        { }

        /// <summary>
        /// Pairs each point with the next, wrapping the last back to the first. For
        /// (0,0,0),(0,1,0),(2,1,0),(2,0,0) the rows read 1.00, 2.00, 1.00 and 2.00, the last
        /// measuring (2,0,0) back to (0,0,0).
        /// </summary>
        public string DistanceMap => string.Join(Environment.NewLine, Enumerable.Range(0, Segments.Count)
            .Select(i => new { i, v = Segments[i] })
            .Select((a) => new { a, ix = a.i == (Segments.Count - 1) ? 0 : (a.i + 1) })
            .Select(a => new { a, b = Segments[a.ix] })
            .Select(a => new { a, distance = Math.Abs((a.a.a.v - a.b).Length()) })
            .Select(a => $"[{a.a.a.a.i}] {a.distance:0.00} {a.a.a.a.v}<=>{a.a.b}"));

        /// <summary>
        /// Copies the points into a new list, so later changes to the caller's array don't reach
        /// the loop.
        /// </summary>
        public EdgeLoop(params Vector3[] points)
        {
            this.Segments = new List<Vector3>(points);
        }

        public List<Vector3> Segments { get; set; }

        public bool Empty => Length == 0;
        /// <summary>
        /// On an empty loop Head and Tail return the zero vector rather than throwing.
        /// </summary>
        public Vector3 Head => Segments.FirstOrDefault();
        public Vector3 Tail => Segments.LastOrDefault();
        public int Length => Segments.Count();
        public BoundingBox Bounds
        {
            get
            {
                var result = new BoundingBox();
                result.Init();
                foreach (var seg in Segments)
                    result.Add(seg);
                return result;
            }
        }
        public EdgeLoop Simplify(double tolerance)
        {
            EdgeLoopSimplifier simplifier = new EdgeLoopSimplifier();
           return simplifier.Simplify(this, tolerance);
        }
        public string PointListPreview
        {
            get
            {
                return string.Join(Environment.NewLine, Segments.Select(x => $"{x.X} {x.Y}"));
            }
            set
            {
            }
        }
        public override string ToString() => $"L={Length} Dir={Direction} Z={Bounds.Min.Z}\n{string.Join("", Segments.Select(x => $"[{x.X:0.00},{x.Y:0.00}]"))}";

        public Direction Direction
        {
            get
            {
                if (Segments.Count < 3)
                {
                    return Direction.Colinear;
                }
                Direction res = Direction.Colinear;
                // Takes the first consecutive triple that is not colinear; triples don't wrap past
                // the end. For (0,0),(1,0),(2,0),(2,1) the first triple is colinear and the second
                // decides, while fewer than three points or all-colinear triples yield Colinear.
                for (int i = 0; i <= Segments.Count - 3; i++)
                { 
                    res = GeometryExtensions.orientation(Segments[i], Segments[i+1], Segments[i+2]);
                    if (res != Direction.Colinear)
                    {
                        return res;
                    }
                }

                return res;
            }
        }

        internal void ClampFloor()
        {
            // Both picks lie on the lowest Y row: head is its leftmost point and tail its
            // rightmost.
            var head = Segments.OrderBy(x => x.Y).ThenBy(x => x.X).FirstOrDefault();
            var tail = Segments.OrderBy(x => x.Y).ThenByDescending(x => x.X).FirstOrDefault();
            if (Math.Abs(head.X - Bounds.Min.X) > 0.01)
            {
                return;
            }
            if (tail.Y != head.Y)
            {
                return;
            }
            if (head == tail)
            {
                return;
            }

            // Rotates so the bottom-left point comes first, then cuts everything after the first
            // occurrence of the bottom-right point. Tail is read after SetRoot, so the check sees
            // the rotated order.
            if (head != Head)
            {
                SetRoot(head);
            }
            if (tail != Tail)
            {
                Segments = new List<Vector3>(Segments.Take(Segments.IndexOf(tail) + 1).ToArray());
            }
        }

        public void Reverse()
        {
            Segments.Reverse();
        }

        public bool IsRectangular()
        {
            var bb = this.Bounds;
            // Z is flattened and points are compared exactly, so the loop counts as rectangular
            // when all four bounding corners occur in it, extra points allowed.
            var l = Segments.Select(x => new Vector3(x.X, x.Y, 0)).ToArray();
            return
                l.Contains(new Vector3(bb.Min.X, bb.Min.Y, 0)) &&
                l.Contains(new Vector3(bb.Min.X, bb.Max.Y, 0)) &&
                l.Contains(new Vector3(bb.Max.X, bb.Max.Y, 0)) &&
                l.Contains(new Vector3(bb.Max.X, bb.Min.Y, 0)) &&
                true;
        }

        /// <summary>
        /// Rotates cyclically so v comes first: [A,B,C,D] with C gives [C,D,A,B]. An absent v has
        /// index -1, which keeps the order. The same List instance is refilled, so other holders of
        /// Segments see the change.
        /// </summary>
        public void SetRoot(Vector3 v)
        {
            var index = Segments.IndexOf(v);
            if (index == 0)
            {
                return;
            }
            var l = new List<Vector3>();
            l.AddRange(Segments.Skip(index).ToArray());
            l.AddRange(Segments.Take(index).ToArray());
            Segments.Clear();
            Segments.AddRange(l);
        }

        /// <summary>
        /// Vector3 is a struct, so each changed copy has to be written back into the list.
        /// </summary>
        public void Scale(Vector3 scale)
        {
            for (int i = 0; i < Length; i++)
            {
                var a = Segments[i];
                a *= scale;
                Segments[i] = a;
            }
        }

        public void Offset(Vector3 offset)
        {
            for (int i = 0; i < Length; i++)
            {
                var a = Segments[i];
                a += offset;
                Segments[i] = a;
            }
        }
    }
}
#pragma warning restore CA1416

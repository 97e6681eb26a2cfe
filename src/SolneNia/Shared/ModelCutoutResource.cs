/*
 * Stores a cutout outline as a flat list of directed edges between 2D points, with Z kept at zero.
 * It moves that outline between three forms: a binary stream, an editable text of point loops, and
 * a drawn image. The binary form is a type tag, a version and a counted edge list. The text and
 * the preview both rebuild loops by walking the edges' endpoints through GroupPointsIntoLoops.
 * GenerateFromCutoutImage replaces the list by tracing a bitmap's outline pixels into scaled,
 * counter-clockwise loops behind a bounding rectangle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.Images;
using System.Numerics;

namespace SolneNia.Shared
{
    /// <summary>
    /// The edge list is the only stored content; PointListText, Bitmap and the preview are
    /// recomputed from it on every get.
    /// </summary>
    public class ModelCutoutResource : PackedResource, IVersionResource, IImagePreview
    {
        /// <summary>
        /// One directed segment from PointB to PointA; every builder in this class chains them so
        /// each edge's PointB is the previous edge's PointA.
        /// </summary>
        public class Edge : Serializable, IEquatable<Edge>
        {
            private Vector3 a;
            private Vector3 b;
            public Vector3 PointA {
                get { return a; }
                set {
                    if (a == value) {
                        return;
                    }

                    a = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(PointA));
                }
            }
            public Vector3 PointB {
                get { return b; }
                set {
                    if (b == value) {
                        return;
                    }

                    b = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(PointB));
                }
            }

            /// <summary>
            /// Equal edges always hash alike because Equals compares both points in order; a
            /// reversed edge gets the same hash yet is not equal.
            /// </summary>
            public override int GetHashCode()
            {
                return PointA.GetHashCode() ^ PointB.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as Edge);
            }

            public bool Equals(Edge other)
            {
                return other != null && PointA == other.PointA && PointB == other.PointB;
            }

            /// <summary>
            /// Reads the two vectors in the order Write emits them, through the setters, so a point
            /// that differs from its current value marks the edge changed.
            /// </summary>
            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);
                PointA = r.DeserializeVector3();
                PointB = r.DeserializeVector3();
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);
                w.SerializeVector3(PointA);
                w.SerializeVector3(PointB);
            }
        }

        /// <summary>
        /// Assigning Version 1 over the default 0 goes through the setter, so a new resource starts
        /// with IsChanged set.
        /// </summary>
        public ModelCutoutResource(IResourceKey k) : base(k)
        {
            Edges = new List<Edge>();
            Version = 1;
        }

        public ModelCutoutResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version {
            get { return version; }
            set {
                if (version == value) {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public List<Edge> Edges {
            get { return ed; }
            set {
                // List does not override Equals, so only assigning a different list instance
                // notifies; changing the list's contents in place raises nothing here.
                if (Equals(ed, value)) {
                    return;
                }

                ed = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PointListText));
                OnPropertyChanged(nameof(Bitmap));
                // The preview is announced under the explicit interface member's full name, since
                // PreviewImage is implemented explicitly below.
                OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");
                OnPropertyChanged(nameof(Edges));
            }
        }

        /// <summary>
        /// Layout: uint type tag, uint version, int edge count, then each edge's two vectors; edges
        /// read are appended to whatever the list already holds.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            // A stream with another tag is rejected before Version or Edges change.
            if (r.ReadUInt32() != Type) {
                throw new InvalidDataException($"Expected {Type:X8}");
            }

            Version = r.ReadUInt32();
            this.CheckVersion(1, 0);
            // A zero or negative count reads no edges.
            var count = r.ReadInt32();
            for (var i = 0; i < count; i++) {
                var e = new Edge();
                e.Read(stream);
                Edges.Add(e);
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Type);
            w.Write(Version);
            w.Write(Edges.Count);

            foreach (var e in Edges) {
                e.Write(stream);
            }
        }

        /// <summary>
        /// Turns a line such as "3.5 -2" into (3.5, -2, 0): tokens split on spaces and tabs, values
        /// past the second are dropped, fewer than two throws, and float.Parse uses the current
        /// culture.
        /// </summary>
        private Vector3 ParseVector3(string s)
        {
            var p = s.Trim()
                .Split(new[] {' ', '\t'}, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => float.Parse(x.Trim()))
                .ToArray();

            return new Vector3(p[0], p[1], 0);
        }

        public string PointListText {
            get {
                // Each edge gives its start then its end, so the chain p0→p1→p2→p0 flattens to p0
                // p1 p1 p2 p2 p0.
                var points = Edges.SelectMany(x => new[] {x.PointB, x.PointA}).ToArray();
                var loops = GroupPointsIntoLoops(points);
                // One "X Y" per line, loops separated by one blank line; the setter skips the
                // repeats and the blank line, so a get-then-set round trip rebuilds the same
                // edges.
                return string.Join(Environment.NewLine + Environment.NewLine, loops.Select(x =>
                    string.Join(Environment.NewLine, x.Select(y => $"{y.X} {y.Y}"))
                ));
            }
            set {
                // Text equal to the current rendering is ignored, so rebinding it does not mark
                // the resource changed.
                if (string.Equals(PointListText, value, StringComparison.Ordinal)) {
                    return;
                }
                var newPoints = new List<Edge>();
                // Only Environment.NewLine splits lines; blank or whitespace-only lines become
                // null markers.
                var points = value
                    .Split(new[] {Environment.NewLine}, StringSplitOptions.None)
                    .Select(x => string.IsNullOrWhiteSpace(x) ? (Vector3?)null : ParseVector3(x))
                    .ToArray();

                // Each line after the first becomes an edge from the previous point to it. Blank
                // lines separate loops, so no edge crosses them, and repeated points add no edge.
                for (var i = 1; i < points.Length; i++) {
                    var before = points[i - 1];
                    var current = points[i];
                    if (before == null || current == null || before == current) {
                        continue;
                    }

                    newPoints.Add(new Edge {
                        PointA = current.Value,
                        PointB = before.Value,
                    });
                }
                // The list is refilled in place, so the Edges setter does not run and the
                // notifications are raised here instead.
                Edges.Clear();
                Edges.AddRange(newPoints);
                OnPropertyChanged(nameof(Bitmap));
                IsChanged = true;
                OnPropertyChanged(nameof(PointListText));
            }
        }

        /// <summary>
        /// Hidden from property grids and JSON; a new image is created and drawn on every get.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.Text.Json.Serialization.JsonIgnore]
        public IBitmap Bitmap
        {
            get
            {
                var img = TC.CreateImage();

                var allPoints = Edges.SelectMany(x => new[] { x.PointB, x.PointA }).ToArray();
                var allLoops = GroupPointsIntoLoops(allPoints);
                img.DrawCutouts(allLoops);
                return img;
            }
        }

        IBitmap IImagePreview.PreviewImage => Bitmap;

        /// <summary>
        /// The first point of a loop is its head, and the loop closes at the next point equal to
        /// it. For p0 p1 p1 p2 p2 p0 q0 q1 the result is [p0 p1 p1 p2 p2 p0] plus the unclosed [q0
        /// q1], which is still returned.
        /// </summary>
        private static Vector3[][] GroupPointsIntoLoops(Vector3[] allPoints)
        {
            var loops = new List<Vector3[]>();
            Vector3? head = null;
            Vector3? tail = null;
            var currentLoop = new List<Vector3>();
            for (var i = 0; i < allPoints.Length; i++) {
                var currentPoint = allPoints[i];
                if (head == null)
                {
                    head = currentPoint;
                }
                else
                {
                    tail = currentPoint;
                }
                currentLoop.Add(currentPoint);
                // Right after a head is taken tail is null, so a loop always holds at least two
                // points.
                if (tail == head)
                {
                    loops.Add(currentLoop.ToArray());
                    currentLoop = new List<Vector3>();
                    head = null;
                    tail = null;
                }
            }
            if (currentLoop != null && currentLoop.Count > 0)
            {
                loops.Add(currentLoop.ToArray());
            }

            return loops.ToArray();
        }

        private static Vector3 V3A2(Vector3 v) => new Vector3(v.X, v.Y, 0);

        /// <summary>
        /// Maps a loop from pixel to model units. Y is divided by h, multiplied by
        /// minimumWallHeight * numberOfLevels, then by h/(h-1): with h = 64 and a wall height of 6,
        /// pixel Y 63 becomes 63/64·6·64/63 = 6. X is treated the same with the tile width, but is
        /// shifted left by half that width before the last factor.
        /// </summary>
        private static void ScaleAndOffsetLoop(byte minimumWallHeight, byte numberOfLevels, float cutoutTileWidth, int w, int h,
            EdgeLoop simp)
        {
            simp.Scale(new Vector3(1.0f / w, 1.0f / h, 1));
            simp.Scale(new Vector3(cutoutTileWidth, minimumWallHeight * numberOfLevels, 1));
            simp.Offset(new Vector3(-cutoutTileWidth / 2, 0, 0));
            simp.Scale(new Vector3(w / (w - 1.0f), h / (h - 1.0f), 1));
        }

        /// <summary>
        /// Greedy chaining: starting at the first pixel, it keeps moving to the nearest remaining
        /// pixel and removes it from the caller's list. The walk stops once the nearest is more
        /// than 5 away, leaving the rest for later loops; each step sorts every remaining pixel by
        /// distance.
        /// </summary>
        private static EdgeLoop LoadPixelLoop(List<Vector2> pixels)
        {
            var loop = new List<Vector3>();

            var px = pixels.First();
            pixels.Remove(px);
            loop.Add(new Vector3(px.X, px.Y, 0));

            while (pixels.Any()) {
                var before = px;
                var (nearest, distance) = pixels
                    .Select(x => new {V = x, Distance = Math.Abs((before - x).Length())})
                    .OrderBy(a => a.Distance)
                    .Select(a => (V: a.V, Distance: a.Distance))
                    .FirstOrDefault();

                if (distance > 5) {
                    break;
                }

                px = nearest;

                pixels.Remove(px);
                loop.Add(new Vector3(px.X, px.Y, 0));
            }

            return new EdgeLoop(Array.Empty<Vector3>()) {Segments = loop};
        }

        /// <summary>
        /// Pixel outlines become point chains, which are closed, simplified, scaled, made
        /// counter-clockwise and emitted as edges behind a rectangle around them all. Returns true
        /// on every path.
        /// </summary>
        public bool GenerateFromCutoutImage(IBitmap bmp, byte minimumWallHeight, byte numberOfLevels, byte cutoutTileWidth2, bool diagonal)
        {
            float width = cutoutTileWidth2;
            if (diagonal) {
                // For a diagonal tile the width becomes the diagonal of a square of that side,
                // e.g. 2 gives about 2.83.
                width = MathF.Sqrt(MathF.Pow(width, 2) + MathF.Pow(width, 2));
            }

            Edges.Clear();
            var allTransparentPixels = bmp.GetTransparentPixels(128);
            var w = bmp.Width;
            var h = bmp.Height;

            // Sorting by Y, then by descending X, starts each loop at the lowest remaining row's
            // rightmost pixel.
            var edges = GetPixelEdges(allTransparentPixels, w, h)
                .OrderBy(x => x.Y)
                .ThenByDescending(x => x.X)
                .ToList();

            var edgeLoops = new List<EdgeLoop>();
            // Each pass removes at least one pixel from edges, so this ends even when chains are
            // skipped.
            while (edges.Any()) {
                var edgeLoop = LoadPixelLoop(edges);
                var bb = edgeLoop.Bounds;
                // A chain with no width or no height, such as one pixel or a straight run, is
                // dropped.
                if (bb.Min.X == bb.Max.X || bb.Min.Y == bb.Max.Y) {
                    continue;
                }

                if (edgeLoop.Head != edgeLoop.Tail) {
                    edgeLoop.Segments.Add(edgeLoop.Head);
                }

                if (edgeLoop.Segments.Count < 3) {
                    continue;
                }

                var scaled = edgeLoop.Simplify(1);
                ScaleAndOffsetLoop(minimumWallHeight, numberOfLevels, width, w, h, scaled);

                if (scaled.Empty) {
                    continue;
                }

                edgeLoops.Add(scaled);
            }

            var cameraBoundingBox = new BoundingBox();
            cameraBoundingBox.Init();
            foreach (var e in edgeLoops) {
                // Every loop is made counter-clockwise before emitting, so all generated edges
                // share one winding.
                if (e.Direction != Direction.CounterClockWise) {
                    e.Reverse();
                }

                if (e.Head != e.Tail) {
                    e.Segments.Add(e.Head);
                }

                for (var i = 1; i < e.Segments.Count; i++) {
                    var last = e.Segments[i - 1];
                    var current = e.Segments[i];

                    // Each consecutive pair of points gives one edge from last to current with Z
                    // dropped, the same chain order the text form uses.
                    Edges.Add(new Edge {
                        PointA = V3A2(current),
                        PointB = V3A2(last),
                    });
                }

                cameraBoundingBox.Add(e.Bounds);
            }

            // A single rectangular loop, or more than ten loops, leaves no traced edges; only the
            // rectangle added next remains.
            if ((edgeLoops.Count == 1 && edgeLoops[0].IsRectangular() && cameraBoundingBox.Contains(edgeLoops[0].Bounds)) || edgeLoops.Count > 10) {
                Edges.Clear();
            }

            // Inserted at index 0, so the rectangle is the first loop in Edges and in
            // PointListText.
            AddBoundingBoxCutout(cameraBoundingBox, this);

            OnPropertyChanged(nameof(Bitmap));
            IsChanged = true;
            OnPropertyChanged(nameof(PointListText));
            OnPropertyChanged("SolneNia.Data.IO.Images.IImagePreview.PreviewImage");

            return true;
        }

        /// <summary>
        /// Keeps loop points in the order of the Triangulator's indices, skipping an index only
        /// when it repeats the one just before it.
        /// </summary>
        private static EdgeLoop TriangulateLoop(EdgeLoop simp)
        {
            var result = new EdgeLoop(Array.Empty<Vector3>());

            var allSeg = simp.Segments.ToArray();
            var tri = new Triangulator(allSeg);
            var triangles = tri.Triangulate();

            var lastChecked = -1;
            foreach (var i in triangles) {
                if (lastChecked != i) {
                    result.Segments.Add(allSeg[i]);
                    lastChecked = i;
                }
            }

            return result;
        }

        /// <summary>
        /// Outline pixels are listed pixels (array indexed by x, dictionary keyed by y) missing at
        /// least one of their four neighbours from that set. Neighbours past the left or right edge
        /// count as missing, so listed pixels in the first and last columns are always outline.
        /// </summary>
        private static List<Vector2> GetPixelEdges(Dictionary<int, byte>[] allTransparentPixels,
            int w, int h)
        {
            Tuple<Vector2, bool> checkPixel(int x, int y)
            {
                var point = new Vector2(x, y);
                if (x < 0) {
                    return Tuple.Create(point, false);
                }

                if (x >= w) {
                    return Tuple.Create(point, false);
                }

                var res = allTransparentPixels[x].ContainsKey(y);
                return Tuple.Create(point, res);
            }

            // Centres X in the pixel and flips Y so the image's top row gets the largest Y: with h
            // = 4, pixel (0, 0) maps to (0.5, 3).
            Vector2 transformPixel(int x, int y) =>
                new Vector2(x + 0.5f, h - y - 1);

            var linePixels = new List<Vector2>();
            for (var y = 0; y < h; y++) {
                for (var x = 0; x < w; x++) {
                    var (_, at) = checkPixel(x, y);
                    if (!at) {
                        continue;
                    }

                    var top = checkPixel(x, y + 1);
                    var btm = checkPixel(x, y - 1);
                    var left = checkPixel(x - 1, y);
                    var right = checkPixel(x + 1, y);

                    var adjacent = new[] {top, btm, left, right}.Where(n => n.Item2).Select(n => n.Item1).ToArray();
                    var atPos = transformPixel(x, y);
                    if (adjacent.Length < 4) {
                        linePixels.Add(atPos);
                    }
                }
            }

            return linePixels;
        }

        /// <summary>
        /// The edges run (minX,minY) → (minX,maxY) → (maxX,maxY) → (maxX,minY) and back, forming
        /// one closed chain that GroupPointsIntoLoops reads as a single loop.
        /// </summary>
        private static void AddBoundingBoxCutout(BoundingBox bb, ModelCutoutResource modelCutout)
        {
            var minX = bb.Min.X;
            var maxX = bb.Max.X;
            var minY = bb.Min.Y;
            var maxY = bb.Max.Y;

            modelCutout.Edges.InsertRange(0, new[] {
                new Edge {
                    PointA = new Vector3(minX, maxY, 0),
                    PointB = new Vector3(minX, minY, 0)
                },
                new Edge {
                    PointA = new Vector3(maxX, maxY, 0),
                    PointB = new Vector3(minX, maxY, 0)
                },
                new Edge {
                    PointA = new Vector3(maxX, minY, 0),
                    PointB = new Vector3(maxX, maxY, 0)
                },
                new Edge {
                    PointA = new Vector3(minX, minY, 0),
                    PointB = new Vector3(maxX, minY, 0)
                },
            });
        }

        /// <summary>
        /// Leading tag of the binary form, also used for the key made by the parameterless
        /// constructor.
        /// </summary>
        public static uint Type = 0x07576A17;
        private uint version;
        private List<Edge> ed;
    }
}

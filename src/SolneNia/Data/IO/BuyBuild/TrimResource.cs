/*
 * Holds a trim outline: a list of TrimItem points, a material-set key and optional footprint
 * dimensions, stored behind a "TRIM" tag. Read and Write follow the same field order: tag,
 * version, item count, items, the material set's instance, type and group, a one-byte footprint
 * flag and, only when that flag is set, three floats. UpdateFromMesh is the other way to fill
 * Items. It turns mesh triangles into two-point Segment objects, chains segments that share
 * endpoints into ordered paths, and replaces the contents of Items with the result. The
 * TrimResource property setters mark the resource changed and notify only when the value differs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;

namespace SolneNia.Data.IO.BuyBuild
{
    public class TrimResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x76BCF80C;

        /// <summary>
        /// An undirected edge between two outline points. Contains compares positions with
        /// EqualPosEpsilon, so two segments count as linked when any endpoint of one matches an
        /// endpoint of the other within that tolerance.
        /// </summary>
        public class Segment
        {
            /// <summary>
            /// Takes the larger mapping mode of the points, so a segment whose ends carry 0 and 2
            /// is grouped under 2. A third item causes the exception below, and fewer than two fail
            /// at items[1].
            /// </summary>
            public Segment(TrimItem[] items)
            {
                MappingMode = items.Max(y => y.MappingMode);
                A = items[0];
                B = items[1];
                if (items.Length > 2) {
                    throw new InvalidDataException($"Invalid trim segment count {items.Length}. Expected 2");
                }
            }

            public Segment(TrimItem a, int ai, TrimItem b, int bi) : this(new[]{ a, b}){}

            public bool Contains(TrimItem trimItem) => A.EqualPosEpsilon(trimItem) || B.EqualPosEpsilon(trimItem);
            public bool Contains(Segment segment) => Contains(segment.A) || Contains(segment.B);

            public float MappingMode { get; }
            public TrimItem A { get; private set; }
            public TrimItem B { get; private set; }

            /// <summary>
            /// UpdateFromMesh calls this on the first segment so that B, the end the chain grows
            /// from, is the linked end.
            /// </summary>
            public void Swap()
            {
                var temp = A;
                A = B;
                B = temp;
            }
            public IEnumerable<TrimItem> ToItems()
            {
                return new[] { A, B };
            }
            public override string ToString()
            {
                return $"({A.X},{A.Y})<=>({B.X},{B.Y})";
            }
        }

        private uint version;

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private ObservableCollection<TrimItem> items;

        public ObservableCollection<TrimItem> Items
        {
            get => items;
            set
            {
                if (Equals(items, value))
                {
                    return;
                }

                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        private IResourceKey materialSet;

        public IResourceKey MaterialSet
        {
            get => materialSet;
            set
            {
                if (Equals(materialSet, value))
                {
                    return;
                }

                materialSet = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MaterialSet));
            }
        }

        private bool hasFootprint;

        public bool HasFootprint
        {
            get => hasFootprint;
            set
            {
                if (hasFootprint == value)
                {
                    return;
                }

                hasFootprint = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasFootprint));
            }
        }

        private float footprintThickness;

        public float FootprintThickness
        {
            get => footprintThickness;
            set
            {
                if (footprintThickness == value)
                {
                    return;
                }

                footprintThickness = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FootprintThickness));
            }
        }

        private float footprintMinHeight;

        public float FootprintMinHeight
        {
            get => footprintMinHeight;
            set
            {
                if (footprintMinHeight == value)
                {
                    return;
                }

                footprintMinHeight = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FootprintMinHeight));
            }
        }

        private float footprintMaxHeight;

        public float FootprintMaxHeight
        {
            get => footprintMaxHeight;
            set
            {
                if (footprintMaxHeight == value)
                {
                    return;
                }

                footprintMaxHeight = value;
                IsChanged = true;
                OnPropertyChanged(nameof(FootprintMaxHeight));
            }
        }
        /// <summary>
        /// MaterialSet must exist before Read, which writes its instance, type and group into this
        /// object in place.
        /// </summary>
        public TrimResource(IResourceKey key) : base(key)
        {
            Items = new ObservableCollection<TrimItem>();
            MaterialSet = new ResourceKey();
        }
        public TrimResource() : this(new ResourceKey(Type)) {}

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            // The first four bytes must spell "TRIM" in ASCII, or reading stops before any field
            // has been changed.
            if (Encoding.ASCII.GetString(br.ReadBytes(4)) != "TRIM")
            {
                throw new InvalidDataException("Trim resource has an invalid file identifier.");
            }

            Version = br.ReadUInt32();
            this.CheckVersion(4, 0);

            var count = br.ReadUInt32();

            // Clearing first makes a repeated Read replace the points instead of appending to
            // them.
            Items.Clear();

            for (var i = 0; i < count; i++)
            {
                var item = new TrimItem(this);

                item.Read(stream);

                Items.Add(item);
            }

            MaterialSet.Instance = br.ReadUInt64();
            MaterialSet.Type = br.ReadUInt32();
            MaterialSet.Group = br.ReadUInt32();

            // Any nonzero byte counts as true. When it is false, the three footprint floats are
            // not in the stream and keep their earlier values.
            HasFootprint = br.ReadByte() > 0;

            if (!HasFootprint)
            {
                return;
            }

            FootprintThickness = br.ReadFloat();
            FootprintMinHeight = br.ReadFloat();
            FootprintMaxHeight = br.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Encoding.ASCII.GetBytes("TRIM"));

            bw.Write(Version);
            bw.Write(Items.Count);

            foreach (var item in Items)
            {
                item.Write(stream);
            }

            bw.Write(MaterialSet.Instance);
            bw.Write(MaterialSet.Type);
            bw.Write(MaterialSet.Group);

            // The flag is written as 1 or 0, and the footprint floats follow only when it is 1.
            bw.Write((byte)(HasFootprint ? 1 : 0));

            if (!HasFootprint)
            {
                return;
            }

            bw.Write(FootprintThickness);
            bw.Write(FootprintMinHeight);
            bw.Write(FootprintMaxHeight);
        }
        /// <summary>
        /// Manhattan distance from the origin, used as the last sort key for faces: (3,-4) gives 7.
        /// </summary>
        private static float dist(float x, float y) => Math.Abs(x) + Math.Abs(y);

        /// <summary>
        /// Rebuilds Items as an ordered outline traced from the mesh's edge. Each triangle's
        /// vertices are sorted by position[2], and only vertices with |position[0]| &lt; 0.1 count
        /// as outer points. A face with two such points yields one segment; a face lying wholly on
        /// the outline (three such points) yields none. Segments are grouped by
        /// mapping mode and chained group by group, higher modes first.
        /// </summary>
        public void UpdateFromMesh(MeshData md)
        {
            // The corners of each face are ordered by Position[2] and remapped: X comes from
            // Position[2], Y from Position[1], Z from Position[0], V from the second component of
            // the first UV set, and MappingMode from the first colour component, or 0 when there
            // is none. Faces are then sorted by lowest Y clamped to at most 0, then lowest X
            // clamped the same way, then the smaller endpoint distance. Points (2,1) and (-3,5)
            // give the keys 0, -3 and 3.
            var faces = Enumerable.Range(0, md.Indices.Length / 3)
                .Select(faceIndex => new{ faceIndex, offset = faceIndex * 3})
                .Select(c => new{
                    c.offset,
                    points = Enumerable.Range(0, 3)
                        .Select(facePointIndex => new{ facePointIndex, ix = md.Indices[c.offset + facePointIndex]})
                        .Select(a => new{ a.facePointIndex, a.ix, vert = md.Verts[a.ix]})
                        .OrderBy(d => d.vert.Position[2])
                        .Select(e => new FacePointInfo(
                            e.ix,
                            e.vert.Position[2],
                            e.vert.Position[1],
                            e.vert.Position[0],
                            e.vert.UV[0][1],
                            e.vert.Color?.FirstOrDefault()?.FirstOrDefault() ?? 0))
                        .ToArray()
                })
                .Select(face => new
                {
                    face.points,
                    outerPoints = face.points
                        .Where(p => Math.Abs(p.Z) < 0.1)
                        .Select((p) => new TrimItem(this){
                            X = p.X,
                            Y = p.Y,
                            MappingMode = p.MappingMode,
                            V = p.V,
                            Index = p.Index
                        })
                        .ToArray()
                })
                .Where(a => a.outerPoints.Length == 2)
                .OrderBy(x => Math.Min(x.outerPoints.Min(x => x.Y), 0))
                .ThenBy(x => Math.Min(x.outerPoints.Min(x => x.X), 0))
                .ThenBy(x => Math.Min(dist(x.outerPoints[0].X, x.outerPoints[0].Y), dist(x.outerPoints[1].X, x.outerPoints[1].Y)))
                .Select(a => new Segment(a.outerPoints))
                .GroupBy(x => x.MappingMode)
                .ToList();

            // Groups with a higher mapping mode come first in the output. Inside a group, segments
            // keep the sort order above because GroupBy preserves it.
            var segmentGroups = faces.OrderByDescending(x => x.Key).Select(x => x.ToList()).ToList();
            var all = new List<TrimItem>();

            foreach (var segments in segmentGroups)
            {
                var lastEnds = true;

                var first = segments.First();

                // A segment touching exactly one other segment is the end of an open chain. If
                // none qualifies, as in a closed loop, every segment becomes a candidate, and the
                // one with the lowest V at either end is chosen.
                if (segments.Count > 1)
                {
                    var firstOptions = segments.Where(segment => segments
                        .Where(adj => adj != segment)
                        .Where(adj => adj.Contains(segment))
                        .Count() == 1).ToArray();

                    if (firstOptions.Length == 0)
                    {
                        firstOptions = segments.ToArray();
                    }

                    first = firstOptions
                        .OrderBy(x => Math.Min(x.A.V, x.B.V))
                        .FirstOrDefault();
                }

                segments.Remove(first);

                // If no remaining segment touches B, then B is a loose end, and swapping puts the
                // linked end at the tail.
                if (!segments.Any(x => x.Contains(first.B)))
                {
                    first.Swap();
                }

                var final = new List<TrimItem>(first.ToItems());

                while (segments.Any())
                {
                    var last = lastEnds ? final.Last() : final.First();
                    var used = false;

                    Segment s = null;

                    while (s == null)
                    {
                        // The ordering and the filter test the same condition, so this yields the
                        // first remaining segment that touches last, or null.
                        s = segments.OrderByDescending(x => x.ToItems().Any(y => y.EqualPosEpsilon(last)))
                                .FirstOrDefault(x => x.ToItems().Any(y => y.EqualPosEpsilon(last)));

                        // When nothing touches the tail, the tail is moved back one place once and
                        // the new tail is tried. For example, [p0,p1,p2] becomes [p0,p2,p1] and p1
                        // is tested. A second miss gives up.
                        if (s == null)
                        {
                            if (used)
                            {
                                break;
                            }

                            used = true;

                            final.Remove(last);
                            final.Insert(lastEnds ? final.Count - 1 : 0, last);

                            last = lastEnds ? final.Last() : final.First();
                        }
                    }

                    // Any segments still left in this group are then not added to Items.
                    if (s == null)
                    {
                        break;
                    }

                    // Only endpoints not yet in the chain are added. The exception is the chain's
                    // start when this is the last segment, which closes a loop: with [a,b,c] and
                    // segment c-a, the result is [a,b,c,a]. The query is lazy and runs inside
                    // AddRange or InsertRange while s is still in segments, which is why Count ==
                    // 1 identifies the final segment.
                    var itemsToUse = s.ToItems().Where(x => !final.Any(y => y.EqualPosEpsilon(x)) || (final.First().EqualPosEpsilon(x) && segments.Count == 1));

                    if (lastEnds)
                    {
                        final.AddRange(itemsToUse);
                    } else
                    {
                        final.InsertRange(0, itemsToUse);
                    }

                    segments.Remove(s);
                }

                all.AddRange(final);
            }

            // Items is refilled in place, so the same collection instance raises collection-change
            // events and the Items setter is not called.
            Items.Clear();

            foreach (var item in all)
            {
                Items.Add(item);
            }
        }
    }

    /// <summary>
    /// One face corner in the remapped coordinates used by UpdateFromMesh. Its fields are copied
    /// into a TrimItem when the corner lies on the outline.
    /// </summary>
    class FacePointInfo
    {
        public FacePointInfo(int index, float x, float y, float z, float v, float mappingMode)
        {
            Index = index;
            X = x;
            Y = y;
            Z = z;
            V = v;
            MappingMode = mappingMode;
        }
        public int Index { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }
        public float V { get; set; }
        public float MappingMode { get; set; }

        public override string ToString()
        {
            return $"[{Index}]({X},{Y})={V}";
        }
    }
}

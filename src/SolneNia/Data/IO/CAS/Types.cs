/*
 * Reads and writes blend geometry: per-LOD lists of vertex position and normal deltas, stored as
 * 16-bit fixed-point vectors. Float16 converts single coordinates. BlendLOD holds one LOD's deltas
 * plus the vector pool they point into. BlendGeometryResource reads and writes the whole resource.
 * Each vertex slot has a 16-bit flag: its low two bits say whether a position, a normal or both
 * follow, and its higher bits step a running pool index. On write, MapBlends rebuilds these flags,
 * using GetIndex to reuse or append pool entries. The running index carries across LODs on both
 * sides, so LOD order matters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;

using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.CAS
{
    public struct Float16 : IEquatable<Float16>
    {
        /// <summary>
        /// Values are stored as the rounded product with 8000 in a signed 16-bit range, giving a
        /// span of about -4.096 to 4.096 in steps of 1/8000.
        /// </summary>
        private const float scaleFactor = 8000.0f;
        private const ushort highBit = 0x8000;

        public Float16(ushort v)
        { Value = v; }

        public Float16(float v)
        {
            // Rounds, narrows to short and flips the top bit. 1.0 becomes 8000 (0x1F40) and then
            // 0x9F40; 0.0 becomes 0x8000.
            ushort tmp = (ushort)(short)MathF.Round(v * scaleFactor);
            tmp = (ushort)(tmp ^ highBit);
            Value = tmp;
        }

        private ushort Value { get; }

        public static implicit operator Float16(float v) => new Float16(v);
        public static implicit operator Float16(ushort v) => new Float16(v);

        public static implicit operator ushort(Float16 v) => v.Value;
        public static implicit operator float(Float16 v)
        {
            // A raw zero decodes as NaN rather than a number, since zero itself is stored as
            // 0x8000.
            if (v.Value == 0)
                return float.NaN;

            // Undoes the top-bit flip and reads the result as signed: 0x9F40 gives 8000, which
            // divided by 8000 is 1.0.
            var converted = (short)(v.Value ^ highBit);
            return converted / scaleFactor;
        }

        public override string ToString() => $"{(float)this} ({Value:X4})";
        public bool Equals(Float16 other) => Value.Equals(other.Value);
    }

    /// <summary>
    /// One vertex's delta. Id is the vertex index, and the Has flags say which of Position and
    /// Normal are present, independent of their values.
    /// </summary>
    public class BlendVertex
    {
        public BlendVertex() : this(0)
        { }

        public BlendVertex(int id) : this(id, Vector3.Zero, Vector3.Zero)
        { }

        public BlendVertex(int id, Vector3 pos, Vector3 normal) =>
            (Id, Position, Normal) = (id, pos, normal);

        public bool HasNormal { get; set; }
        public bool HasPosition { get; set; }
        
        public bool HasAll() => HasNormal && HasPosition;
        /// <summary>
        /// A vertex with neither flag only marks an index within the range; MapBlends writes it as
        /// a zero flag.
        /// </summary>
        public bool HasNone() => !HasNormal && !HasPosition;

        public int Id { get; set; }
        public Vector3 Position { get; set; }
        public Vector3 Normal { get; set; }

        public override string ToString() =>
            (HasPosition ? $" P={Position}" : "") + " " + (HasNormal ? $" N={Normal}" : "");
    }

    public class BlendLOD
    {
        public List<BlendVertex> VertexDeltas { get; set; } = new List<BlendVertex>();
        public List<Vector3> Vectors { get; set; } = new List<Vector3>();

        /// <summary>
        /// Counts pool vectors, not vertices.
        /// </summary>
        public int DeltaCount { get => Vectors.Count; }
        /// <summary>
        /// Base and range span the smallest to largest Id, so Ids 5, 7 and 9 give base 5 and range
        /// 5; an empty list gives 0 and 0.
        /// </summary>
        public int IndexBase { get => VertexDeltas.Count > 0 ? VertexDeltas.Min(x => x.Id) : 0; }
        public int IndexRange { get => VertexDeltas.Count > 0 ? VertexDeltas.Max(x => x.Id) - IndexBase + 1 : 0; }

        /// <summary>
        /// Finds where this blend's data already sits in the pool, searching outward from position
        /// i so the step from i stays small; if there is no match, it appends the data.
        /// </summary>
        internal int GetIndex(BlendVertex blend, int i)
        {
            Vector3 val = (blend.HasNormal && !blend.HasPosition) ? blend.Normal : blend.Position;
            // Visits i, i, i+1, i-1, i+2, i-2 and so on, dropping positions outside the pool. With
            // 5 vectors and i = 1 it checks 1, 1, 2, 0, 3, 4.
            var eval = Enumerable.Range(0, Math.Max(Vectors.Count - i, i + 1)).SelectMany(x => new[] { i + x, i - x }).Where(x => x >= 0 && x < Vectors.Count);

            foreach (var v in eval)
            {
                // A normal-only blend is matched on its normal and all others on their position.
                // With both flags, the normal must also sit in the next slot, because the reader
                // takes it from there.
                if (Vectors[v] == val)
                    if (!blend.HasAll() || ((v + 1 < Vectors.Count) && (Vectors[v + 1] == blend.Normal)))
                        return v;
            }

            // New data goes at the end, position first and then normal, and the returned index
            // points at the first of them.
            int result = Vectors.Count;
            if (blend.HasPosition)
                Vectors.Add(blend.Position);
            if (blend.HasNormal)
                Vectors.Add(blend.Normal);

            return result;
        }
    }

    public class BlendGeometryResource : LinkedResource, IVersionResource
    {
        private uint version = 0x600;
        /// <summary>
        /// Four LODs are preallocated. ReadData fills the first lodCount of them and rejects larger
        /// counts, while WriteData writes every element.
        /// </summary>
        private BlendLOD[] lods = new[] { new BlendLOD(), new BlendLOD(), new BlendLOD(), new BlendLOD() };

        public BlendGeometryResource(IResourceKey key)
            : base(key)
        { }

        public BlendGeometryResource()
            : this(new ResourceKey(Type))
        { }

        protected override string Tag { get => "BGEO"; }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value)
                    return;

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public BlendLOD[] Lods
        {
            get { return lods; }
            set
            {
                if (Equals(lods, value))
                    return;

                lods = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Lods));
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var reader = new IO.Util.BinaryStreamWrapper(stream);

            ReadTag(stream);
            Version = reader.ReadUInt32();
            this.CheckVersion(0x600, 0);

            // header
            var lodCount = (int)reader.ReadUInt32();
            var indexOffset = reader.ReadUInt32();
            var floatCount = reader.ReadUInt32();

            // Rejects more LODs than the preallocated array holds before any arrays are sized from
            // the count.
            if (lodCount < 0 || lodCount > Lods.Length)
                throw new InvalidDataException($"Invalid LOD count: {lodCount}");

            // LOD indices/counts
            var indexBase = new int[lodCount];
            var indexRange = new int[lodCount];
            var deltaTable = new int[lodCount];
            // Each LOD has three ints: first vertex index, number of vertex slots, and number of
            // pool vectors.
            for (int i = 0; i < lodCount; ++i)
            {
                indexBase[i] = reader.ReadInt32();
                indexRange[i] = reader.ReadInt32();
                deltaTable[i] = reader.ReadInt32();

                if (indexRange[i] < 0)
                    throw new InvalidDataException($"Invalid index range for LOD {i}: {indexRange[i]}");
            }

            // LOD flags
            var lodFlags = new short[lodCount][];
            // One 16-bit flag per vertex slot, so LOD i contributes indexRange[i] flags.
            for (int i = 0; i < lodCount; ++i)
            {
                var flagList = new List<short>();
                for (int j = 0; j < indexRange[i]; ++j)
                    flagList.Add(reader.ReadInt16());
                lodFlags[i] = flagList.ToArray();
            }

            // floats
            for (int i = 0; i < lodCount; ++i)
            {
                var lod = Lods[i];
                for (int j = 0; j < deltaTable[i]; ++j)
                {
                    // Each pool vector is three raw Float16 values; a raw 0 becomes NaN here.
                    float x = (Float16)reader.ReadUInt16();
                    float y = (Float16)reader.ReadUInt16();
                    float z = (Float16)reader.ReadUInt16();
                    lod.Vectors.Add(new Vector3(x, y, z));
                }
            }

            // Running pool index. It is not reset between LODs, matching MapBlends.
            var prev = 0;
            for (int i = 0; i < lodCount; ++i)
            {
                var lod = Lods[i];
                var flags = lodFlags[i];
                int idx = 0;
                int prevIdx = indexBase[i];

                for (int j = 0; j < indexRange[i]; ++j)
                {
                    var flag = flags[idx++];

                    byte flagType = (byte)(flag & 0b11);

                    // Every flag, type 0 included, adds its step. The shift is arithmetic, so
                    // negative steps decode: flag 13 gives type 1 and step 3, and 0xFFF9 (-7)
                    // gives type 1 and step -2.
                    int curIdx = prev += flag >> 2;
                    int index = (prevIdx + j);

                    BlendVertex blendVertex;
                    switch (flagType)
                    {
                        default:
                            throw new NotSupportedException($"Unsupported flag type: {flagType}");
                        case 0:
                            blendVertex = null;
                            break;

                        // Types 1, 2 and 3 take a position, a normal, or a position then a normal
                        // from the pool at the running index. These increments are local and do
                        // not move prev.
                        case 1:
                            blendVertex = new BlendVertex(index, lod.Vectors[curIdx++], Vector3.Zero) { HasPosition = true };
                            break;

                        case 2:
                            blendVertex = new BlendVertex(index, Vector3.Zero, lod.Vectors[curIdx++]) { HasNormal = true };
                            break;

                        case 3:
                            blendVertex = new BlendVertex(index, lod.Vectors[curIdx++], lod.Vectors[curIdx++]) { HasPosition = true, HasNormal = true };
                            break;
                    }

                    // make sure there's a stop at the last index
                    if ((blendVertex == null && j == 0) || (j == indexRange[i] - 1 && (blendVertex == null || (blendVertex.Position == Vector3.Zero && blendVertex.Normal == Vector3.Zero))))
                        blendVertex = new BlendVertex(index);
                    else if (blendVertex != null && blendVertex.Position == Vector3.Zero && blendVertex.Normal == Vector3.Zero)
                        blendVertex = null;

                    if (blendVertex != null)
                        lod.VertexDeltas.Add(blendVertex);
                }
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var writer = new IO.Util.BinaryStreamWrapper(stream);

            // map blends
            var floatMap = MapBlends();

            WriteTag(stream);
            writer.Write(Version);
            // Header: LOD count, total of all index ranges, then total pool size.
            writer.Write(Lods.Length);
            writer.Write(Lods.Sum(x => x.IndexRange));
            writer.Write(Lods.Any() ? Lods.Sum(x => x.Vectors.Count) : 0);

            foreach (var lod in Lods)
            {
                writer.Write(lod.IndexBase);
                writer.Write(lod.IndexRange);
                writer.Write(lod.DeltaCount);
            }

            // Flags for all LODs back to back, in the order ReadData reads them.
            foreach (var mapped in floatMap)
                writer.Write(mapped);

            foreach (var lod in Lods)
            {
                foreach (var delta in lod.Vectors)
                {
                    writer.Write((ushort)(Float16)delta.X);
                    writer.Write((ushort)(Float16)delta.Y);
                    writer.Write((ushort)(Float16)delta.Z);
                }
            }
        }

        private List<ushort> MapBlends()
        {
            int prev = 0;
            var floats = new List<ushort>();

            foreach (var lod in Lods)
            {
                // Duplicate Ids are rejected because each vertex slot holds one flag.
                var grp = lod.VertexDeltas.GroupBy(x => x.Id).Where(x => x.Count() > 1).ToArray();
                if (grp.Any())
                    throw new InvalidDataException($"Unable to write duplicate vertex ids for LOD {Lods.ToList().IndexOf(lod)}: {string.Join(", ", grp.Select(x => $"{x.Key} ({x.Count()})"))}");

                int offset = lod.IndexBase;
                foreach (var blend in lod.VertexDeltas.OrderBy(x => x.Id))
                {
                    // Fills gaps with zero flags. After Id 5 the offset is 6, so Id 8 is preceded
                    // by two zero flags for slots 6 and 7.
                    floats.AddRange(new ushort[(blend.Id) - offset]);

                    if (blend.HasNone())
                    {
                        floats.Add(0);
                    }
                    else
                    {
                        // prev carries across LODs, like the reader's running index.
                        var curIdx = (short)lod.GetIndex(blend, prev);

                        // The step is stored shifted left two bits with the type in the low bits.
                        // From prev 0 to index 3 with a position only gives (3<<2)|1 = 13; a step
                        // of -2 wraps to 0xFFFE and becomes 0xFFF9.
                        ushort tmp = (ushort)(curIdx - prev);
                        prev = curIdx;

                        tmp <<= 2;

                        tmp |= (byte)(blend.HasAll() ? 3 : blend.HasPosition ? 1 : 2);
                        floats.Add(tmp);
                    }

                    offset = blend.Id + 1;
                }
            }

            return floats;
        }

        public static uint Type = 0x067caa11; // BlendGeometryResource
    }
}

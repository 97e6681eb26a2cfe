/*
 * Holds a terrain k-d tree as a flat node array, a half-precision vertex list and a 16-bit index
 * list, together with a version, a scale vector and a BoundingBox16. Each node is stored as one
 * packed uint followed by a float split point. Node.Create decodes the packed value, and IntValue
 * packs it back. ReadData reads the three counts up front, then the scale and bounds, then each
 * array in turn; WriteData emits the same layout, with the counts taken from the list sizes.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO
{
    public class TerrainKDTreeResource : LinkedResource
    {
        public static uint Type = 0x33B2B66;

        public TerrainKDTreeResource(IResourceKey key) : base(key)
        {
            this.Nodes = new List<Node>();
            this.Vertices = new List<Vert>();
            this.Indices = new List<ushort>();
            // New trees default to version 0x100; ReadData overwrites this with the stored value.
            this.Version = 0x100;
            this.Bounds = new BoundingBox16();
        }
        public TerrainKDTreeResource() : this(new ResourceKey(Type)) { }
        protected override string Tag { get; }

        public abstract class Node
        {
            public byte SplitAxis { get; set; }

            public Node(byte splitAxis)
            {
                this.SplitAxis = splitAxis;
            }

            /// <summary>
            /// The low two bits select the node kind: 0 gives a LeafNode and 1 to 3 give a
            /// BranchNode with that split axis. For example, 41 has low bits 1, so it becomes a
            /// branch on axis 1 with offset 41 &gt;&gt; 2 = 10.
            /// </summary>
            public static Node Create(uint val)
            {
                byte sa = (byte)(val & 3);
                if(sa == 0)
                {
                    return new LeafNode(sa, val);
                }
                return new BranchNode(sa, val);
            }

            public abstract uint IntValue();

            public float SplitPoint { get; set; }
        }
        public class BranchNode : Node
        {
            public uint OffsetToLeftRightNodePair { get; set; }
            public BranchNode(byte axis, uint val) : base(axis)
            {
                // The offset takes the upper 30 bits, the ones left after the axis.
                this.OffsetToLeftRightNodePair = val >> 2;
            }

            public override uint IntValue()
            {
                // Shift binds tighter than |, so this is axis | (offset << 2); for offsets that
                // fit in 30 bits it reproduces the value Create was given, e.g. 1 | 10 << 2 = 41.
                return this.SplitAxis | this.OffsetToLeftRightNodePair << 2;
            }
        }
        public class LeafNode : Node
        {
            public uint TriangleStart { get; set; }
            public ushort TriangleCount { get; set; }
            public LeafNode(byte splitAxis, uint val) : base(splitAxis)
            {
                // Bits 2 to 21 hold the triangle start and bits 22 to 31 the count, so the count
                // is at most 1023. For example, 0x00C00014 gives start (0xC00014 >> 2) & 0xFFFFF =
                // 5 and count 0xC00014 >> 22 = 3.
                this.TriangleStart = (val >> 2) & 0xFFFFF;
                this.TriangleCount = (ushort)(val >> 22);
            }

            public override uint IntValue()
            {
                // Packs axis, start and count back into the bit positions Create read them from;
                // start 5 and count 3 on axis 0 give 0x00C00014 again.
                return this.SplitAxis | (this.TriangleStart << 2) | ((uint)this.TriangleCount << 22);
            }
        }

        /// <summary>
        /// Vertex coordinates are held as floats in memory but stored as half precision, so writing
        /// loses precision beyond what Float16 can hold.
        /// </summary>
        public class Vert
        {
            public float X { get; set; }
            public float Y { get; set; }
            public float Z { get; set; }
        }
        private uint _Version;

        public uint Version
        {
            get => _Version;
            set
            {
                if (_Version != value)
                {
                    _Version = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Version));
                }
            }
        }

        private BoundingBox16 _Bounds;

        public BoundingBox16 Bounds
        {
            get => _Bounds;
            set
            {
                if (!Equals(_Bounds, value))
                {
                    _Bounds = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Bounds));
                }
            }
        }

        private Vector3 _Scale;

        public Vector3 Scale
        {
            get => _Scale;
            set
            {
                if (_Scale != value)
                {
                    _Scale = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        private List<Node> _Nodes;

        public List<Node> Nodes
        {
            get => _Nodes;
            set
            {
                if (!Equals(_Nodes, value))
                {
                    _Nodes = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Nodes));
                }
            }
        }

        private List<Vert> _Vertices;

        public List<Vert> Vertices
        {
            get => _Vertices;
            set
            {
                if (!Equals(_Vertices, value))
                {
                    _Vertices = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Vertices));
                }
            }
        }

        private List<ushort> _Indices;

        public List<ushort> Indices
        {
            get => _Indices;
            set
            {
                if (!Equals(_Indices, value))
                {
                    _Indices = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Indices));
                }
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.Write(Nodes.Count);
            writer.Write(Vertices.Count);
            writer.Write(Indices.Count);
            writer.SerializeVector3(Scale);
            // Bounds serializes itself directly to the underlying stream, between the scale and
            // the node array.
            Bounds.Write(stream);
            foreach(Node obj in Nodes)
            {
                // Each node is written as its packed value followed by its split point, the pair
                // that ReadData passes to Node.Create and SplitPoint.
                writer.Write(obj.IntValue());
                writer.Write(obj.SplitPoint);
            }
            foreach(Vert vert in Vertices)
            {
                // Narrowed to half precision; ReadData reads them back with ReadFloat16 in the
                // same X, Y, Z order.
                writer.WriteFloat16(vert.X);
                writer.WriteFloat16(vert.Y);
                writer.WriteFloat16(vert.Z);
            }
            foreach(ushort index in Indices)
            {
                writer.Write(index);
            }

        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            // The counts are read as unsigned, and the loops compare them through long, so a count
            // above int.MaxValue does not become negative in the comparison.
            uint numNodes = reader.ReadUInt32();
            uint numVerts = reader.ReadUInt32();
            uint numIndices = reader.ReadUInt32();
            Scale = reader.DeserializeVector3();
            // Bounds.Read fills the existing BoundingBox16 in place, so the Bounds setter is not
            // invoked here.
            Bounds.Read(stream);
            // Each list is cleared before it is refilled, so a repeated ReadData replaces the
            // contents instead of appending.
            Nodes.Clear();
            for (int i = 0; i < (long)(ulong)numNodes; ++i) {
                Node node = Node.Create(reader.ReadUInt32());
                node.SplitPoint = reader.ReadFloat();
                Nodes.Add(node);
            }
            Vertices.Clear();
            for(int i = 0; i < (long)(ulong)numVerts; ++i)
            {
                Vert vert = new Vert();
                vert.X = reader.ReadFloat16();
                vert.Y = reader.ReadFloat16();
                vert.Z = reader.ReadFloat16();
                Vertices.Add(vert);
            }
            Indices.Clear();
            for (int i = 0; i < (long)(ulong)numIndices; ++i)
            {
                Indices.Add(reader.ReadUInt16());
            }
        }
    }
}

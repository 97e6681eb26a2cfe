/*
 * Holds raw vertex bytes for meshes and decodes them into Vertex objects through a vertex format.
 * The VBUF-tagged block holds a version, a word that must be zero and the block index of a swizzle
 * info, and every remaining byte is kept as vertex data in an in-memory Buffer. A mesh supplies
 * its format, stream offset, vertex count and UV scales; ReadVertices seeks to the mesh's start,
 * and ReadVertex walks the format's declarations and advances one stride per vertex. The Buffer's
 * stream position is shared state: decoding moves it, and WriteRaw and ReadRaw act wherever it
 * currently stands.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text.Json.Serialization;
using System.Xml.Serialization;
using Vertex = SolneNia.Data.IO.Core.Geometry.Vertex;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public partial class VertexBuffer : LinkedResource, IEquatable<VertexBuffer>
    {
        public VertexBuffer(IResourceKey key) : base(key)
        {
        }

        public VertexBuffer() : this(new ResourceKey(Type)) 
        { 
        }
        public partial class Buffer : IEquatable<Buffer>, IDisposable
        {
            /// <summary>
            /// The Buffer owns this stream and a wrapper over it. Clear replaces both together so
            /// the wrapper writes to the new stream; assigning Stream alone does not update IO.
            /// </summary>
            private MemoryStream stream;
            private BinaryStreamWrapper io;

            public Buffer()
            {
                this.Clear();
            }

            public void Clear()
            {
                // Old data is dropped by allocating a new empty stream rather than truncating the
                // old one.
                this.stream = new MemoryStream();
                this.io = new BinaryStreamWrapper(stream);
            }

            [JsonIgnore]
            public MemoryStream Stream
            {
                get { return stream; }
                set { stream = value; }
            }

            [JsonIgnore]
            public BinaryStreamWrapper IO
            {
                get { return io; }
                set { io = value; }
            }

            [Browsable(false)]
            public byte[] RawData
            {
                get
                {
                    // Copies the whole stream regardless of its position, then puts the position
                    // back so a read in progress is not disturbed.
                    var a = new byte[stream.Length];
                    var pos = stream.Position;
                    stream.Position = 0;
                    stream.Read(a, 0, a.Length);
                    stream.Position = pos;

                    return a;
                }
                set
                {
                    // Loads a copy of the array into a fresh stream and leaves the position at the
                    // end, not at 0.
                    Clear();
                    stream.Position = 0;
                    stream.Write(value, 0, value.Length);
                }
            }

            /// <summary>
            /// With a state, the first geometry state whose State matches moves the start
            /// MinVertexIndex vertices past the mesh's offset and uses that state's vertex count.
            /// For example, stride 16, offset 320 and MinVertexIndex 10 start at byte 480. With no
            /// match, the whole mesh range is read.
            /// </summary>
            public Vertex[] ReadVertices(ModelMesh mesh, uint? state = null)
            {
                var vrtf = mesh.GetVertexFormat();

                var offset = mesh.StreamOffset;
                var vertex_count = mesh.VertexCount;
                if (state != null)
                {
                    foreach (var s in mesh.GeometryStates)
                    {
                        if (s.State == state)
                        {
                            offset = (uint)(mesh.StreamOffset + s.MinVertexIndex * vrtf.Stride);
                            vertex_count = s.VertexCount;
                            break;
                        }
                    }
                }

                // Sets the shared position once; each ReadVertex then moves it forward by exactly
                // one stride.
                this.stream.Position = offset;

                var uvscales = mesh.UVScales;

                var verts = new Vertex[vertex_count];

                for (int i = 0; i < vertex_count; ++i)
                {
                    verts[i] = ReadVertex(vrtf, uvscales, mesh.ShaderName());
                }

                return verts;
            }

            /// <summary>
            /// Reads elements in declaration order from the current position and then jumps to the
            /// start plus the stride, so bytes the declarations do not cover never shift the next
            /// vertex.
            /// </summary>
            public Vertex ReadVertex(ModelVertexFormat vrtf, float[] uvscales, ShaderType shader)
            {
                var vert = new Vertex();
                var stride_start = stream.Position;

                var stride = vrtf.Stride;

                foreach (var decl in vrtf.Declarations)
                {
                    var usage = decl.Usage;
                    int ui = decl.UsageIndex;

                    // A usage index past the mesh's UV scales falls back to scale 0, so uvscales
                    // must hold at least one entry.
                    if (ui >= uvscales.Length)
                        ui = 0;

                    var value = ReadElement(decl, uvscales[ui], shader);

                    switch (usage)
                    {
                        case ModelVertexElementUsage.Position:
                            vert.Position = value;
                            break;
                        case ModelVertexElementUsage.Normal:
                            vert.Normal = value;
                            break;
                        case ModelVertexElementUsage.UV:
                            // UV and Color may repeat and are collected in declaration order; a
                            // repeated usage of any other kind overwrites the earlier value.
                            if (vert.UV == null)
                                vert.UV = new List<float[]>();

                            vert.UV.Add(value);
                            break;
                        case ModelVertexElementUsage.BlendIndex:
                            vert.BlendIndices = value;
                            break;
                        case ModelVertexElementUsage.BlendWeight:
                            vert.BlendWeights = value;
                            break;
                        case ModelVertexElementUsage.Color:
                            if (vert.Color == null)
                                vert.Color = new List<float[]>();

                            vert.Color.Add(value);
                            break;
                        case ModelVertexElementUsage.Tangent:
                            vert.Tangents = value;
                            break;
                        default:
                            // An unknown usage stops the read with NotSupportedException, and the
                            // stream is left partway through the vertex.
                            throw new NotSupportedException($"Usage type {usage} is not supported.");
                    }
                }

                stream.Position = stride_start + stride;

                return vert;
            }

            /// <summary>
            /// Reads one element in its stored layout: floats as they are, bytes as numbers (UByte4)
            /// or scaled to 0..1 (UByte4N, ColorUByte4), texture coordinates as shorts times the
            /// mesh's UV scale, and Short4 positions as three shorts divided by the fourth.
            /// </summary>
            public float[] ReadElement(ModelVertexDeclaration decl, float uvscale, ShaderType shader)
            {
                switch (decl.Format)
                {
                    case ModelVertexElementFormat.Float:
                    case ModelVertexElementFormat.Float2:
                    case ModelVertexElementFormat.Float3:
                    case ModelVertexElementFormat.Float4:
                    {
                        var v = new float[ModelVertexFormat.FloatCountForFormat(decl.Format)];
                        for (int i = 0; i < v.Length; ++i)
                            v[i] = io.ReadFloat();
                        return v;
                    }
                    case ModelVertexElementFormat.UByte4:
                        return io.ReadBytes(4).Select(b => (float)b).ToArray();
                    case ModelVertexElementFormat.UByte4N:
                    case ModelVertexElementFormat.ColorUByte4:
                        return io.ReadBytes(4).Select(b => b / 255f).ToArray();
                    case ModelVertexElementFormat.Short2:
                        // Example: a stored 1024 with a UV scale of 1/1024 becomes 1.0.
                        return new[] { io.ReadInt16() * uvscale, io.ReadInt16() * uvscale };
                    case ModelVertexElementFormat.UShort2N:
                        return new[] { io.ReadUInt16() * uvscale, io.ReadUInt16() * uvscale };
                    case ModelVertexElementFormat.Short4:
                    {
                        float x = io.ReadInt16(), y = io.ReadInt16(), z = io.ReadInt16();
                        float w = io.ReadUInt16();
                        // A zero fourth value counts as 32767; for example, x stored as 16383 with
                        // w 0 gives about 0.5.
                        if (w == 0)
                            w = short.MaxValue;
                        return new[] { x / w, y / w, z / w };
                    }
                    case ModelVertexElementFormat.Short4N:
                    {
                        // Each of the three signed values is divided by 32767, so -32767 maps to
                        // -1; the fourth value is read only to keep the position in step.
                        var v = new[] { io.ReadInt16() / 32767f, io.ReadInt16() / 32767f, io.ReadInt16() / 32767f };
                        io.ReadInt16();
                        return v;
                    }
                    case ModelVertexElementFormat.UShort4N:
                    {
                        // Each of the three values is divided by 65535, so 65535 maps to 1.0; the
                        // fourth is read and dropped.
                        var v = new[] { io.ReadUInt16() / 65535f, io.ReadUInt16() / 65535f, io.ReadUInt16() / 65535f };
                        io.ReadUInt16();
                        return v;
                    }
                    default:
                        throw new NotSupportedException($"Format {decl.Format} is not supported.");
                }
            }

            public override bool Equals(object obj)
            {
                // Compares the full byte contents through ToArray, whatever each stream's position
                // is.
                if (obj is Buffer buff)
                    return buff.stream.ToArray().AsSpan().SequenceEqual(this.stream.ToArray());

                return false;
            }

            public bool Equals(Buffer other)
            {
                // Other must not be null, because its stream is used directly.
                return other.stream.ToArray().AsSpan().SequenceEqual(this.stream.ToArray());
            }

            public override int GetHashCode()
            {
                // Hashes by XOR of the byte values, so the result stays within 0 to 255, and equal
                // contents give equal hashes, as Equals requires.
                var a = stream.ToArray();
                int hash = 0;

                for (int i = 0; i < a.Length; ++i)
                    hash ^= a[i].GetHashCode();

                return hash;
            }

            public void Dispose()
            {
                // After Dispose the stream is null, so Clear must run before the buffer is used
                // again.
                stream?.Dispose();
                stream = null;
            }
        }

        #region Properties

        private Buffer hrbuff;

        public Buffer BufferData
        {
            get
            {
                return hrbuff;
            }

            set
            {
                // Buffer.Equals compares bytes, so assigning a different buffer with identical
                // contents is ignored and the old instance stays in place.
                if (Equals(hrbuff, value))
                    return;
                hrbuff = value;
                IsChanged = true;
                // BufferStream is read through BufferData, so it is notified as well.
                OnPropertyChanged(nameof(BufferStream));
                OnPropertyChanged(nameof(BufferData));
            }
        }

        private uint hrhash;

        public uint Unknown
        {
            get
            {
                return hrhash;
            }

            set
            {
                if (hrhash == value)
                    return;
                hrhash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unknown));
            }
        }

        private uint hrhash2;
        public uint Version
        {
            get
            {
                return hrhash2;
            }

            set
            {
                if (hrhash2 == value)
                    return;
                hrhash2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private ResourceLink hrlink;

        [Xceed.Wpf.Toolkit.PropertyGrid.Attributes.ExpandableObject]
        public ResourceLink SwizzleInfo
        {
            get
            {
                return hrlink;
            }

            set
            {
                if (Equals(hrlink, value))
                    return;
                hrlink = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SwizzleInfo));
            }
        }
        #endregion

        protected override string Tag => "VBUF";

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);

            ReadTag(stream);

            Version = io.ReadUInt32();
            Unknown = io.ReadUInt32();

            // Any nonzero value stops the read with InvalidDataException.
            if (Unknown != 0)
                throw new InvalidDataException($"Unexpected value in vertex buffer {Key}");

            // The swizzle info is looked up by block index in the reference list; WriteData turns
            // it back into an index with GetBlockIndex.
            SwizzleInfo = references.GetBlock<VertexSwizzleInfo>(io.ReadInt32());

            BufferData = new Buffer();
            // Every byte after the header becomes vertex data; the position is then reset so
            // decoding starts at the beginning.
            BufferData.IO.Write(io.ReadBytes((int)(stream.Length - stream.Position)));
            BufferData.Stream.Position = 0;
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var io = new BinaryStreamWrapper(stream);

            this.WriteTag(stream);

            io.Write(Version);
            io.Write(this.Unknown);
            io.Write(references.GetBlockIndex(SwizzleInfo));

            // Rewinding first writes the whole buffer regardless of earlier reads, and it leaves
            // the buffer's position at the end.
            BufferData.Stream.Position = 0;
            BufferData.Stream.CopyTo(stream);
        }

        public Vertex[] ReadVertices(ModelMesh mesh, uint? state = null)
        {
            return BufferData.ReadVertices(mesh, state);
        }

        public void Clear()
        {
            // BufferData is not created by the constructors, so this, WriteRaw, ReadRaw and
            // BufferStream need it set first, either by ReadData or by assignment.
            this.BufferData.Clear();
        }

        #region Buffer I/O Implementation
        [Browsable(false)]
        [JsonIgnore]
        public Stream BufferStream { get => BufferData.Stream; }
        /// <summary>
        /// Writes at the current position, overwriting existing bytes there or extending the
        /// stream.
        /// </summary>
        public void WriteRaw(byte[] data) => BufferData.Stream.Write(data, 0, data.Length);
        public byte[] ReadRaw(int length)
        {
            var ret = new byte[length];
            // The count that Read returns is not checked; if fewer bytes remain, the end of the
            // returned array stays zero.
            BufferData.Stream.Read(ret, 0, ret.Length);

            return ret;
        }
        #endregion

        #region IEquatable Implementation
        public override int GetHashCode()
        {
            // Combines key, version, the zero word, the swizzle info and the buffer's content hash
            // by XOR.
            return Key.GetHashCode() ^ Version.GetHashCode() ^ Unknown.GetHashCode() ^ (SwizzleInfo != null ? SwizzleInfo.GetHashCode() : 0) ^ (BufferData != null ? BufferData.GetHashCode() : 0);
        }

        public override bool Equals(object obj)
        {
            var other = obj as VertexBuffer;

            if (other == null)
                return false;

            Equals(other);

            return obj.GetHashCode().Equals(GetHashCode());
        }

        public bool Equals(VertexBuffer other)
        {
            // Two vertex buffers count as equal when their combined hash codes match.
            return other != null && other.GetHashCode() == GetHashCode();
        }
        #endregion

        /// <summary>
        /// Resource type value that the parameterless constructor puts in the new key.
        /// </summary>
        public static uint Type = 0x01D0E6FB;
    }
}

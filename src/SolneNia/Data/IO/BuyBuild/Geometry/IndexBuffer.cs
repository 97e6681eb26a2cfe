/*
 * Reads and writes an index buffer resource and cuts it into per-mesh index lists. ReadData takes
 * a tag, version, flag word and an extra uint, then decodes indices until the stream ends,
 * widening 16-bit values and undoing differencing as IndexBufferFlags says. WriteData reverses
 * each step using the same running previous value. GetIndices picks a slice from a ModelMesh or
 * one of its geometry states and rebases it by that state's minimum vertex index.
 * IndexBufferShadow keeps the format under another type number, with equality tied to a
 * per-instance object.
 */
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    using SolneNia.Data.IO.Core;
    using SolneNia.Data.IO.BuyBuild;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using Util;

    public class IndexBuffer : LinkedResource
    {
        /// <summary>
        /// Type number that the parameterless constructor puts into the resource key.
        /// </summary>
        public static uint Type = 0x1D0E70F;

        private uint version;
        private List<int> indices;
        private IndexBufferFlags flags;
        private uint unknown;

        public IndexBuffer(IResourceKey key) : base(key)
        {
            Buffer = new List<int>();
        }

        public IndexBuffer() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get => version;
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        [Browsable(false)]
        public List<int> Buffer
        {
            get => indices;
            set
            {
                // Equals on two lists compares references here, so assigning the same list does
                // nothing and editing the list's contents raises no notification.
                if (Equals(indices, value)) return;
                indices = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Buffer));
            }
        }

        public IndexBufferFlags Flags
        {
            get => flags;
            set
            {
                // IndexBufferFlags has no Equals override, so any new instance counts as a change
                // even when its bits are identical.
                if (Equals(flags, value)) return;
                flags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Flags));
            }
        }

        public uint Unknown
        {
            get => unknown;
            set
            {
                if (unknown == value) return;
                unknown = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Unknown));
            }
        }

        protected override string Tag => "IBUF";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var writer = new BinaryStreamWrapper(stream);

            WriteTag(stream);
            writer.Write(Version);
            writer.Write((uint)Flags.Value);
            writer.Write(Unknown);

            // Running base for differencing; it keeps the original index, not the written gap.
            // Example: [5, 7, 6] is written as 5, 2, -1.
            int previous_index = 0;
            foreach (var i in Buffer)
            {
                var index = i;

                if (Flags.DifferencedIndices)
                {
                    index -= previous_index;
                    previous_index = i;
                }

                // Without Index32 each value is narrowed to 16 bits, so a gap of -1 goes out as
                // 0xFFFF and comes back as -1 from the signed read in ReadData.
                if (Flags.Index32) writer.Write(index);
                else writer.Write((ushort)index);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var reader = new BinaryStreamWrapper(stream);

            ReadTag(stream);
            Version = reader.ReadUInt32();
            Flags = new IndexBufferFlags(reader.ReadUInt32());
            Unknown = reader.ReadUInt32();

            // Decoding runs to the end of the whole stream, so the stream must hold nothing after
            // this resource's indices.
            var end = stream.Length;

            int previous_index = 0;

            // A fresh list replaces earlier contents, so reading a second time does not append to
            // the old indices.
            Buffer = new List<int>();

            while (stream.Position < end)
            {
                var index = 0;
                // 16-bit values are read as signed only with differencing, where gaps can be
                // negative; plain 16-bit indices are read as unsigned.
                if (Flags.Index32) index = reader.ReadInt32();
                else if (Flags.DifferencedIndices) index = reader.ReadInt16();
                else index = (ushort)reader.ReadInt16();

                if (Flags.DifferencedIndices)
                {
                    // Adding the gap back gives the absolute index, which then becomes the base
                    // for the next one.
                    index += previous_index;
                    previous_index = index;
                }

                Buffer.Add(index);
            }
        }

        /// <summary>
        /// Returns three indices per primitive, starting at the chosen start index. Example: a
        /// state with StartIndex 6, PrimitiveCount 2 and MinVertexIndex 4 copies Buffer[6] through
        /// Buffer[11] and subtracts 4 from each. With no state given, or none matching, the mesh's
        /// own start and count are used and nothing is subtracted; when several states match, the
        /// first wins. Array.Copy throws if the slice runs past the end of the buffer.
        /// </summary>
        public int[] GetIndices(ModelMesh mesh, uint? state = null)
        {
            var start = mesh.StartIndex;
            var count = mesh.PrimitiveCount;
            var min_vertex = 0;
            if (state != null)
            {
                foreach (var s in mesh.GeometryStates)
                {
                    if (s.State == state)
                    {
                        start = s.StartIndex;
                        count = s.PrimitiveCount;
                        min_vertex = s.MinVertexIndex;
                        break;
                    }
                }
            }

            var result = new int[count * 3];
            Array.Copy(Buffer.ToArray(), start, result, 0, result.Length);
            return result.Select(x => x - min_vertex).ToArray();
        }
    }

    [ExpandableObject]
    public class IndexBufferFlags
    {
        private Flags value;

        public IndexBufferFlags(uint value)
        {
            // Bits beyond the three named flags stay in the enum value and are written back
            // unchanged through Value.
            this.value = (Flags)value;
        }

        public Flags Value => value;

        public bool DifferencedIndices
        {
            get => value.HasFlag(Flags.DifferencedIndices);
            set => this.value = (Flags)(int)this.value.FlagSet(Flags.DifferencedIndices, value);
        }

        public bool Index32
        {
            get => value.HasFlag(Flags.Index32);
            set => this.value = (Flags)(int)this.value.FlagSet(Flags.Index32, value);
        }

        public bool DisplayList
        {
            get => this.value.FlagSet(Flags.DisplayList);
            set => this.value = (Flags)(int)this.value.FlagSet(Flags.DisplayList, value);
        }

        public override string ToString()
        {
            // Shows only the class name, so a property grid gives the expandable entry a fixed
            // label instead of the raw bits.
            return GetType().Name;
        }

        [System.Flags]
        public enum Flags
        {
            DifferencedIndices = 0x01,
            Index32 = 0x02,
            DisplayList = 0x04,
        };
    }

    public class IndexBufferShadow : IndexBuffer, IEquatable<IndexBufferShadow>
    {
        /// <summary>
        /// Separate type number passed by this class's parameterless constructor in place of
        /// IndexBuffer.Type.
        /// </summary>
        public static uint Type = 0x229684F;
        /// <summary>
        /// A new object per instance, whose hash code drives Equals and GetHashCode below.
        /// </summary>
        private readonly object id;

        public IndexBufferShadow(IResourceKey key) : base(key)
        {
            this.id = new object();
        }

        public IndexBufferShadow() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// Compares the hash codes of the per-instance id objects, so equality follows the instance
        /// rather than the indices it holds.
        /// </summary>
        public bool Equals(IndexBufferShadow other)
        {
            return other.GetHashCode() == GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return obj.GetHashCode() == GetHashCode();
        }

        public override int GetHashCode()
        {
            return this.id.GetHashCode();
        }
    }

}

/*
 * Stores the swizzle segments of a vertex buffer, each with a vertex size, vertex count, byte
 * offset and a list of 32-bit commands. ReadData and WriteData use no tag: the data is a uint32
 * segment count, then for each segment three header words and VertexSize / 4 commands.
 * VertexBuffer reaches an instance through a block index in its reference list. Equality and
 * hashing cover the key and every segment's fields and commands.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild.Geometry
{
    public class VertexSwizzleInfo : InternalLinkedResource, IEquatable<VertexSwizzleInfo>
    {
        public VertexSwizzleInfo(IResourceKey key) : base(key)
        {
            Segments = new List<VertexSwizzleSegment>();
        }

        /// <summary>
        /// Unlike the other resources, the parameterless constructor builds a key without a type
        /// value.
        /// </summary>
        public VertexSwizzleInfo() : this(new ResourceKey()) 
        { 
        }

        private List<VertexSwizzleSegment> hrlist;

        public List<VertexSwizzleSegment> Segments
        {
            get
            {
                return hrlist;
            }

            set
            {
                if (Equals(hrlist, value))
                    return;
                hrlist = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Segments));
            }
        }

        protected override string Tag => throw new NotImplementedException();

        public override void WriteData(Stream stream, IReferenceList references)
        {
            // The writer is left undisposed, because disposing it would also close the caller's
            // stream.
            BinaryWriter bw = new BinaryWriter(stream);
            bw.Write(Segments.Count);
            foreach (VertexSwizzleSegment segment in Segments) 
            { 
                segment.Write(stream);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            BinaryReader br = new BinaryReader(stream);
            // The count is read as unsigned, so it cannot be negative; each segment then reads
            // itself from the same stream position.
            uint length = br.ReadUInt32();

            Segments = new List<VertexSwizzleSegment>();

            for (uint i = 0; i < length; i++)
            {
                VertexSwizzleSegment seg = new VertexSwizzleSegment();
                seg.Read(stream);
                Segments.Add(seg);
            }
        }

        public override int GetHashCode()
        {
            // Starts from the key and segment count and XORs in each segment's header fields and
            // commands.
            var hash = Key.GetHashCode() ^ Segments.Count;
            foreach (var segment in Segments)
            {
                hash ^= segment.ByteOffset.GetHashCode() ^ segment.VertexSize.GetHashCode() ^ segment.VertexCount.GetHashCode();
                foreach (uint command in segment.Commands)
                {
                    hash ^= command.GetHashCode();
                }
            }

            return hash;
        }

        public bool Equals(VertexSwizzleInfo other)
        {
            if (other == null) { return false; }
            // Segments are compared in order with their own Equals; a null list equals only
            // another null list.
            return Equals(Key, other.Key) && (Segments == null ? other.Segments == null : other.Segments != null && Segments.SequenceEqual(other.Segments));
        }
    }

    public class VertexSwizzleSegment : Serializable, IEquatable<VertexSwizzleSegment>
    {
        public bool Equals(VertexSwizzleSegment other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Commands must match in count and order; a null list equals only another null list.
            return VertexSize == other.VertexSize && VertexCount == other.VertexCount && ByteOffset == other.ByteOffset && (Commands == null ? other.Commands == null : other.Commands != null && Commands.SequenceEqual(other.Commands));
        }

        public override bool Equals(object obj)
        {
            if (obj is null) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((VertexSwizzleSegment)obj);
        }

        public override int GetHashCode()
        {
            // Mixes the fields with the multiplier 397 so their order matters, and folds in the
            // commands in list order.
            return (int)(((VertexSize * 397) ^ VertexCount) * 397 ^ ByteOffset) * 397 ^ (Commands != null ? Commands.Aggregate(0, (h, c) => unchecked(h * 397 ^ (int)c)) : 0);
        }

        private uint hrvertexsize;
        /// <summary>
        /// Read takes VertexSize / 4 commands and Write requires exactly that many; for example,
        /// VertexSize 12 means 3 commands.
        /// </summary>
        public uint VertexSize
        {
            get
            {
                return hrvertexsize;
            }

            set
            {
                if (hrvertexsize == value)
                    return;
                hrvertexsize = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VertexSize));
            }
        }

        private uint hrvertexcount;
        public uint VertexCount
        {
            get
            {
                return hrvertexcount;
            }

            set
            {
                if (hrvertexcount == value)
                    return;
                hrvertexcount = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VertexCount));
            }
        }

        private uint hroffset;
        public uint ByteOffset
        {
            get
            {
                return hroffset;
            }

            set
            {
                if (hroffset == value)
                    return;
                hroffset = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ByteOffset));
            }
        }

        private List<uint> hrcomm;
        public List<uint> Commands
        {
            get
            {
                return hrcomm;
            }

            set
            {
                if (Equals(hrcomm, value))
                    return;
                hrcomm = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Commands));
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper io = new BinaryStreamWrapper(stream);
            VertexSize = io.ReadUInt32();
            VertexCount = io.ReadUInt32();
            ByteOffset = io.ReadUInt32();
            Commands = new List<uint>();
            // Integer division drops any remainder, so a VertexSize of 10 reads 2 commands, and
            // Write would then reject the segment because 2 * 4 is not 10.
            for (uint i = 0; i < VertexSize / 4; i++)
            {
                Commands.Add(io.ReadUInt32());
            }
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper io = new BinaryStreamWrapper(stream);
            io.Write(VertexSize);
            io.Write(VertexCount);
            io.Write(ByteOffset);
            // The check runs after the three header words are written, so a mismatch throws with a
            // partial segment already in the stream.
            if (Commands.Count * 4 != VertexSize)
            {
                throw new InvalidDataException("Swizzle Data command count does not match the declared vertex size.");
            }
            foreach (uint command in Commands)
            {
                io.Write(command);
            }
        }

        public override string ToString()
        {
            // Shows only the vertex count and byte offset, not the size or commands.
            return String.Format("VertexCount: {0}, ByteOffset: {1}", VertexCount, ByteOffset);
        }
    }
}

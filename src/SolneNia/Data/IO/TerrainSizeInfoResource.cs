/*
 * Stores a versioned terrain size record of four 32-bit values and one 16-bit value. Read takes
 * the version first and checks it against 14, then reads U1 to U4 and S1 in that order. Write
 * emits the same fields in the same order. Each setter flags a change and notifies only when the
 * value differs.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO
{
    public class TerrainSizeInfoResource : PackedResource, IVersionResource
    {
        private static readonly uint RESOURCE_VERSION = 14;
        public static uint Type = 2422361115;

        private uint _version;
        /// <summary>
        /// U1 to U4 are carried through unchanged as raw 32-bit values.
        /// </summary>
        private uint _u1;
        private uint _u2;
        private uint _u3;
        private uint _u4;
        /// <summary>
        /// Kept as a uint in memory but stored as 16 bits in the binary form.
        /// </summary>
        private uint _s1;

        public uint Version
        {
            get { return _version; }
            set
            {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value) return;
                _u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public uint U2
        {
            get => _u2;
            set
            {
                if (_u2 == value) return;
                _u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        public uint U3
        {
            get => _u3;
            set
            {
                if (_u3 == value) return;
                _u3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U3));
            }
        }

        public uint U4
        {
            get => _u4;
            set
            {
                if (_u4 == value) return;
                _u4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U4));
            }
        }

        public uint S1
        {
            get => _s1;
            set
            {
                if (_s1 == value) return;
                _s1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(S1));
            }
        }

        public TerrainSizeInfoResource(IResourceKey key) : base(key)
        {
            // New records start at version 14, the value Read checks against.
            this.Version = RESOURCE_VERSION;
        }

        public TerrainSizeInfoResource()
            : this(new ResourceKey(Type))
        {
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            this.CheckVersion(RESOURCE_VERSION);
            U1 = s.ReadUInt32();
            U2 = s.ReadUInt32();
            U3 = s.ReadUInt32();
            U4 = s.ReadUInt32();
            // The 16-bit value is widened to uint, so S1 after Read is at most 65535.
            S1 = s.ReadUInt16();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            s.Write(U1);
            s.Write(U2);
            s.Write(U3);
            s.Write(U4);
            // Only the low 16 bits are written; an S1 of 70000, for example, is written as 4464.
            s.Write((ushort)S1);
        }
    }
}

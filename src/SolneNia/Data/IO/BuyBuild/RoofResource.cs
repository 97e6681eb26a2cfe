/*
 * Reads and writes a versioned binary roof record: a swatch base block, then a number, four
 * resource keys each stored as instance, type and group, another number and, from version 5, a
 * third number. A new roof starts at the highest known version with four empty keys, so writing it
 * without a prior Read produces the version 5 layout. Read and Write list the fields in the same
 * order and must be kept in step.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RoofResource : BuyBuildSwatchResource
    {
        public static uint Type = 0x91EDBD3E;

        private uint u1;
        private IResourceKey patternKey;
        private IResourceKey trimKey1;
        private IResourceKey trimKey2;
        private IResourceKey roofToolKey;
        private uint u2;
        private uint u3;

        public uint U1
        {
            get { return u1; }
            set { if (u1 == value) return; u1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey PatternKey
        {
            get { return patternKey; }
            set { if (Equals(patternKey, value)) return; patternKey = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey TrimKey1
        {
            get { return trimKey1; }
            set { if (Equals(trimKey1, value)) return; trimKey1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey TrimKey2
        {
            get { return trimKey2; }
            set { if (Equals(trimKey2, value)) return; trimKey2 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey RoofToolKey
        {
            get { return roofToolKey; }
            set { if (Equals(roofToolKey, value)) return; roofToolKey = value; IsChanged = true; OnPropertyChanged(); }
        }

        public uint U2
        {
            get { return u2; }
            set { if (u2 == value) return; u2 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public uint U3
        {
            get { return u3; }
            set { if (u3 == value) return; u3 = value; IsChanged = true; OnPropertyChanged(); }
        }

        /// <summary>
        /// Highest version this class reads, and also the version a new roof is given.
        /// </summary>
        private const int kMaxVersion = 5;

        public RoofResource(IResourceKey key)
            : base(key)
        {
            Version = kMaxVersion;
            // The keys are assigned to the fields directly, so construction raises no change
            // notification and does not set IsChanged.
            patternKey = new ResourceKey();
            trimKey1 = new ResourceKey();
            trimKey2 = new ResourceKey();
            roofToolKey = new ResourceKey();
        }

        public RoofResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            Version = s.ReadUInt32();
            // The version is checked against kMaxVersion before any other field is read.
            this.CheckVersion(kMaxVersion);

            Common.Read(stream);

            // Each assignment goes through a setter, so reading a file marks the roof changed
            // wherever a value differs from the current one.
            U1 = s.ReadUInt32();
            // Each key is replaced with a new instance rather than filled in place, so the
            // empty keys made by the constructor are not reused.
            PatternKey = new ResourceKey();
            // Each key takes 16 bytes: an 8-byte instance, then a 4-byte type and a 4-byte group.
            PatternKey.Instance = s.ReadUInt64();
            PatternKey.Type = s.ReadUInt32();
            PatternKey.Group = s.ReadUInt32();
            TrimKey1 = new ResourceKey();
            TrimKey1.Instance = s.ReadUInt64();
            TrimKey1.Type = s.ReadUInt32();
            TrimKey1.Group = s.ReadUInt32();
            TrimKey2 = new ResourceKey();
            TrimKey2.Instance = s.ReadUInt64();
            TrimKey2.Type = s.ReadUInt32();
            TrimKey2.Group = s.ReadUInt32();
            RoofToolKey = new ResourceKey();
            RoofToolKey.Instance = s.ReadUInt64();
            RoofToolKey.Type = s.ReadUInt32();
            RoofToolKey.Group = s.ReadUInt32();
            U2 = s.ReadUInt32();
            // Data below version 5 ends after U2. U3 is then left untouched and keeps its previous
            // value, and Write skips it for the same versions.
            if (Version >= 5)
                U3 = s.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            s.Write(Version);

            Common.Write(stream);

            s.Write(U1);
            // This writes keys as instance, type, group, the same order as Read. A roof that was
            // never read writes empty keys.
            s.Write(PatternKey.Instance);
            s.Write(PatternKey.Type);
            s.Write(PatternKey.Group);
            s.Write(TrimKey1.Instance);
            s.Write(TrimKey1.Type);
            s.Write(TrimKey1.Group);
            s.Write(TrimKey2.Instance);
            s.Write(TrimKey2.Type);
            s.Write(TrimKey2.Group);
            s.Write(RoofToolKey.Instance);
            s.Write(RoofToolKey.Type);
            s.Write(RoofToolKey.Group);
            s.Write(U2);
            // A roof read from older data is written back in the older layout, because Version
            // keeps the value Read found.
            if (Version >= 5)
                s.Write(U3);
        }
    }
}

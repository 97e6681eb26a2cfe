/*
 * Reads and writes a track mask resource: a fixed tag, version, rig key, track and mask counts,
 * two unnamed values, then a flat array of float weights. The array length is TrackCount ×
 * MaskCount in both directions, so the counts, not MaskValues.Count, decide how many floats are
 * written. On write, missing entries are padded with 0 and entries past the product are dropped.
 * The tag is checked on read and always written, but it is never stored on the object.
 */
using SolneNia.Data.IO.Core;
using System;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class TrackMaskResource : PackedResource, IVersionResource
    {


        public static uint Type = 0x033260E3;
        /// <summary>
        /// Magic value expected first in the stream; Read throws InvalidDataException when the
        /// first uint32 differs.
        /// </summary>
        private const uint tag = 0x6A10BC4A;

        private uint version;
        private ResourceKey rigKey;
        private uint trackCount;
        private uint maskCount;
        private uint u1;
        private float f1;
        private System.Collections.Generic.List<float> maskValues;

        public TrackMaskResource() : this(new ResourceKey(Type))
        {
        }
        public TrackMaskResource(IResourceKey key) : base(key)
        {
            RigKey = new ResourceKey();
            MaskValues = new System.Collections.Generic.List<float>();
            // New resources default to version 2; Read overwrites it with the stored value.
            Version = 0x00000002;
        }

        public uint Version { get => version; set { if (version == value) return; version = value; IsChanged = true; OnPropertyChanged(); } }
        public ResourceKey RigKey { get => rigKey; set { if (Equals(rigKey, value)) return; rigKey = value; IsChanged = true; OnPropertyChanged(); } }
        public uint TrackCount { get => trackCount; set { if (trackCount == value) return; trackCount = value; IsChanged = true; OnPropertyChanged(); } }
        public uint MaskCount { get => maskCount; set { if (maskCount == value) return; maskCount = value; IsChanged = true; OnPropertyChanged(); } }
        public uint U1 { get => u1; set { if (u1 == value) return; u1 = value; IsChanged = true; OnPropertyChanged(); } }
        public float F1 { get => f1; set { if (f1 == value) return; f1 = value; IsChanged = true; OnPropertyChanged(); } }
        public System.Collections.Generic.List<float> MaskValues { get => maskValues; set { if (Equals(maskValues, value)) return; maskValues = value; IsChanged = true; OnPropertyChanged(); } }

        public override void Read(Stream stream)
        {
            var r = new IO.Util.BinaryStreamWrapper(stream);
            uint t = r.ReadUInt32();
            if (t != tag)
                throw new InvalidDataException($"Invalid track mask tag: {t:X8}. Expected {tag:X8}");
            Version = r.ReadUInt32();
            // The existing RigKey object is filled in place, so the RigKey setter and its change
            // notice are not triggered. The key takes 16 bytes: uint32 type, uint32 group and
            // uint64 instance.
            RigKey.Type = r.ReadUInt32();
            RigKey.Group = r.ReadUInt32();
            RigKey.Instance = r.ReadUInt64();
            TrackCount = r.ReadUInt32();
            // U1 sits between the two counts in the stream, and F1 follows MaskCount.
            U1 = r.ReadUInt32();
            MaskCount = r.ReadUInt32();
            F1 = r.ReadFloat();
            MaskValues.Clear();
            // Example: 3 tracks × 4 masks means 12 floats, or 48 bytes, follow the header.
            for (int i = 0; i < TrackCount * MaskCount; i++)
                MaskValues.Add(r.ReadFloat());
        }

        public override void Write(Stream stream)
        {
            var w = new IO.Util.BinaryStreamWrapper(stream);
            w.Write(tag);
            w.Write(Version);
            w.Write(RigKey.Type);
            w.Write(RigKey.Group);
            w.Write(RigKey.Instance);
            w.Write(TrackCount);
            w.Write(U1);
            w.Write(MaskCount);
            w.Write(F1);
            for (int i = 0; i < TrackCount * MaskCount; i++)
            {
                // ElementAtOrDefault returns 0 for an index past the end of the list, which keeps
                // the written length equal to the product.
                float mv = MaskValues.ElementAtOrDefault(i);
                w.Write(mv);
            }
        }
    }

}

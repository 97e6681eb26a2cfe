using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{
    /// <summary>
    /// Entry made of an unnamed 32-bit value followed by a water-mask key in TGI order.
    /// </summary>
    public class WaterMaskReference : Serializable
    {
        private uint u1;
        private ResourceKey waterMask;

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value)
                    return;

                u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ResourceKey WaterMask
        {
            get { return waterMask; }
            set
            {
                // Keys are compared with Equals, so the result depends on ResourceKey's own
                // definition of equality.
                if (Equals(waterMask, value))
                    return;

                waterMask = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public WaterMaskReference()
        {
            // Read fills this key in place, so it must exist before Read is called.
            WaterMask = new ResourceKey();
        }

        /// <summary>
        /// Deserializes from a stream.
        /// </summary>
        /// <param name="stream">The source stream to read from.</param>
        public override void Read(Stream stream)
        {
            var io = new Data.IO.Util.BinaryStreamWrapper(stream);
            U1 = io.ReadUInt32();
            // TGI order here, unlike the ITG order used by the colour-timeline resource; the key
            // is filled in place.
            io.ReadTGI(WaterMask);
        }

        /// <summary>
        /// Serializes to a stream.
        /// </summary>
        /// <param name="stream">The destination stream to write to.</param>
        public override void Write(Stream stream)
        {
            var w = new Data.IO.Util.BinaryStreamWrapper(stream);
            w.Write(U1);
            w.WriteTGI(WaterMask);
        }
    }

    /// <summary>
    /// Versioned list of water-mask references led by a signed 32-bit count.
    /// </summary>
    public class WaterMaskListResource : PackedResource, IVersionResource
    {
        public static uint Type = 0xA4BA8645;

        private uint version;
        private List<WaterMaskReference> waterMasks;

        /// <summary>
        /// Creates a new instance based on the specified resource key.
        /// </summary>
        /// <param name="k"></param>
        public WaterMaskListResource(IResourceKey k)
            : base(k)
        {
            WaterMasks = new List<WaterMaskReference>();
        }

        /// <summary>
        /// Creates a new instance based on the default resource key of this type.
        /// </summary>
        public WaterMaskListResource()
            : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value)
                    return;

                version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<WaterMaskReference> WaterMasks
        {
            get { return waterMasks; }
            set
            {
                if (Equals(waterMasks, value))
                    return;

                waterMasks = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Deserializes from a stream.
        /// </summary>
        /// <param name="stream">The source stream to read from.</param>
        public override void Read(Stream stream)
        {
            var w = new Data.IO.Util.BinaryStreamWrapper(stream);
            Version = w.ReadUInt32();
            // Version is assigned before the check, so a rejected stream still leaves the version
            // it carried.
            this.CheckVersion(1);
            var n = w.ReadInt32();
            // A negative count reads nothing, and entries are appended without clearing the list
            // first.
            for (int i = 0; i < n; i++)
            {
                var r = new WaterMaskReference();
                // Each reference reads from the same stream, right after the count.
                r.Read(stream);
                WaterMasks.Add(r);
            }
        }

        /// <summary>
        /// Serializes to a stream.
        /// </summary>
        /// <param name="stream">The destination stream to write to.</param>
        public override void Write(Stream stream)
        {
            var w = new Data.IO.Util.BinaryStreamWrapper(stream);
            w.Write(Version);
            w.Write(WaterMasks.Count);
            foreach (var i in WaterMasks)
            {
                // Each entry writes straight to the stream, after the version and count written
                // through the wrapper.
                i.Write(stream);
            }
        }
    }
}

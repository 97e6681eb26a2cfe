using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared
{
    /// <summary>
    /// Versioned list of colour-timeline entries, each an unnamed 32-bit value followed by a
    /// resource key in ITG order.
    /// </summary>
    public class UnknownWorld3Resource : PackedResource, IVersionResource
    {
        public class ColorTimelineItem
        {
            public uint U1 { get; set; }
            public IResourceKey Key { get; set; } = new ResourceKey();

            public override string ToString() => $"{U1:X8}: {Key}";
        }
        public static uint Type = 0x96B0BD17;


        private uint version;
        private List<ColorTimelineItem> colorTimelines = new List<ColorTimelineItem>();

        /// <summary>
        /// Creates a new instance based on the specified resource key.
        /// </summary>
        /// <param name="key"></param>
        public UnknownWorld3Resource(IResourceKey key)
            : base(key)
        {
        }

        /// <summary>
        /// Creates a new instance based on the default resource key of this type.
        /// </summary>
        public UnknownWorld3Resource()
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

        public List<ColorTimelineItem> ColorTimelines
        {
            get { return colorTimelines; }
            set
            {
                if (Equals(colorTimelines, value))
                    return;

                colorTimelines = value;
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
            var r = new Data.IO.Util.BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // Version is assigned before the check, so it holds the value from the stream even if
            // the check rejects it.
            this.CheckVersion(1);
            var count = r.ReadUInt32();

            // The list is emptied first, so reading the same resource twice does not duplicate the
            // entries.
            ColorTimelines.Clear();
            for (var i = 0; i < count; i++)
            {
                var item = new ColorTimelineItem();
                item.U1 = r.ReadUInt32();
                // The key is filled in place in the order instance, type, group, and Write uses
                // the same order.
                r.ReadITG(item.Key);

                ColorTimelines.Add(item);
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
            // The count is written as a signed Int32 but read as a UInt32; both take four bytes.
            w.Write(ColorTimelines.Count);
            foreach ( var i in ColorTimelines)
            {
                w.Write(i.U1);
                w.WriteITG(i.Key);
            }
        }
    }
}

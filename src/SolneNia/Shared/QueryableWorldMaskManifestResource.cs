/*
 * Reads and writes a resource made of a four-character QWMM tag, a uint version, and then a run of
 * Item records that fills the rest of the stream. Each Item is a ushort-prefixed list of uint
 * values. No item count is stored, so Read keeps reading items until the stream position reaches
 * its length.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Shared
{
    public class QueryableWorldMaskManifestResource : PackedResource, IVersionResource
    {
        public class Item : Serializable
        {
            public Item()
            {
                Values = new List<uint>();
            }

            List<uint> values;

            public List<uint> Values
            {
                get => values;
                set
                {
                    if (Equals(values, value))
                    {
                        return;
                    }

                    values = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);

                // The length is a ushort, so an item holds at most 65535 values; an item with
                // values 5 and 7 takes 2 + 2×4 = 10 bytes.
                ushort len = r.ReadUInt16();
                for (int i = 0; i < len; i++)
                {
                    Values.Add(r.ReadUInt32());
                }
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);

                // The cast to ushort matches Read only while the list has 65535 entries or fewer.
                w.Write((ushort)Values.Count);
                foreach (var i in Values)
                {
                    w.Write(i);
                }
            }
        }

        const string Tag = "QWMM";
        public QueryableWorldMaskManifestResource(IResourceKey key) : base(key)
        {
            Items = new List<Item>();
        }

        public QueryableWorldMaskManifestResource() : this(new ResourceKey(Type)) { }

        uint version;
        List<Item> items;

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<Item> Items
        {
            get => items;
            set
            {
                if (Equals(items, value))
                {
                    return;
                }

                items = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public static uint Type = 0x4E71B4E6;

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            var magic = r.ReadChars(4);
            // A stream that does not start with the tag is rejected before any field is set.
            if (magic != Tag)
            {
                throw new InvalidDataException("Expected QWMM");
            }
            Version = r.ReadUInt32();

            //Check version
            this.CheckVersion(0x1);

            // Items are appended to the existing list until the stream runs out, so this resource
            // must occupy the stream to its end.
            while (stream.Position < stream.Length)
            {
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.WriteChars(Tag);
            w.Write(Version);
            // Items are written with no count in front, which matches Read's read-to-end loop.
            foreach (var item in Items)
            {
                item.Write(stream);
            }
        }
    }
}

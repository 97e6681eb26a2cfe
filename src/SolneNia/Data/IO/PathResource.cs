/*
 * Reads and writes a versioned list of fixed-size records: a uint version, an int32 count, then
 * eight floats per Item in the order F1 to F8. Read appends to Items, and Write serializes
 * whatever Items holds. For example, two items take 4 + 4 + 2 × 32 = 72 bytes at natural widths.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO {
    public class PathResource : PackedResource, IVersionResource {
        public static uint Type = 0x3A1E944E;

        uint version;
        List<Item> items;

        /// <summary>
        /// Items starts as an empty list so Read can call Add without a null check.
        /// </summary>
        public PathResource(IResourceKey k) : base(k) {
            Items = new List<Item>();
        }

        public PathResource() : this(new ResourceKey(Type)) { }

        public uint Version {
            get { return version; }
            set {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public List<Item> Items {
            get { return items; }
            set {
                if (Equals(items, value)) return;
                items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        /// <summary>
        /// Appends to the existing list without clearing it, so calling Read twice, or on an edited
        /// instance, keeps the older items. Add bypasses the Items setter, so loading raises no
        /// change notification for the list.
        /// </summary>
        public override void Read(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            this.CheckVersion(5, 0);
            // A signed count; zero or a negative value skips the loop and leaves Items unchanged.
            var count = br.ReadInt32();
            for (var i = 0; i < count; i++) {
                Items.Add(new Item {
                    F1 = br.ReadFloat(),
                    F2 = br.ReadFloat(),
                    F3 = br.ReadFloat(),
                    F4 = br.ReadFloat(),
                    F5 = br.ReadFloat(),
                    F6 = br.ReadFloat(),
                    F7 = br.ReadFloat(),
                    F8 = br.ReadFloat()
                });
            }
        }

        public override void Write(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            br.Write(Version);
            // Written as Items.Count, an int, so the count's width matches the ReadInt32 in Read.
            br.Write(Items.Count);
            foreach (var i in Items) {
                br.Write(i.F1);
                br.Write(i.F2);
                br.Write(i.F3);
                br.Write(i.F4);
                br.Write(i.F5);
                br.Write(i.F6);
                br.Write(i.F7);
                br.Write(i.F8);
            }
        }

        public class Item {
            public float F1 { get; set; }
            public float F2 { get; set; }
            public float F3 { get; set; }
            public float F4 { get; set; }
            public float F5 { get; set; }
            public float F6 { get; set; }
            public float F7 { get; set; }
            public float F8 { get; set; }
        }
    }
}

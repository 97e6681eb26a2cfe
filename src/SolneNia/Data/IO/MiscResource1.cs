/*
 * Packed resource that holds a version word and a list of fixed-shape records, each made of six
 * floats and two uints. Read consumes the version and checks it, then reads an Int32 count
 * followed by that many records in the field order F1, F2, U1, F3, F4, F5, U2, F6. Write emits the
 * same layout and uses Items.Count as the count. Setters mark the object changed and raise a
 * notification only when the value differs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class MiscResource1 : PackedResource, IVersionResource
    {
        public static uint Type = 975082574;

        private uint _version;
        public uint Version
        {
            get => _version;
            set
            {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        private List<Item> _items;
        public List<Item> Items
        {
            get => _items;
            set
            {
                // For a List, Equals compares references, so assigning a different list with the
                // same contents still counts as a change.
                if (Equals(Items, value)) return;
                _items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public MiscResource1(IResourceKey k) : base(k)
        {
            // The list is created here because Read appends to it without clearing. Reading twice
            // into the same object therefore accumulates records.
            Items = new List<Item>();
        }

        public MiscResource1() 
            : this(new ResourceKey(Type))
        {

        }

        /// <summary>
        /// One record with its fields in serialized order; the properties carry no change tracking
        /// of their own.
        /// </summary>
        public class Item
        {
            public float F1 { get; set; }
            public float F2 { get; set; }
            public uint U1 { get; set; }
            public float F3 { get; set; }
            public float F4 { get; set; }
            public float F5 { get; set; }
            public uint U2 { get; set; }
            public float F6 { get; set; }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            this.CheckVersion(5, 0);
            // If the count is zero or negative, the loop does not run and no records are added.
            var count = br.ReadInt32();
            for (var i = 0; i < count; i++)
            {
                // Object initializer assignments run in textual order, so this listing fixes the
                // order in which fields are read from the stream.
                Items.Add(new Item
                {
                    F1 = br.ReadFloat(),
                    F2 = br.ReadFloat(),
                    U1 = br.ReadUInt32(),
                    F3 = br.ReadFloat(),
                    F4 = br.ReadFloat(),
                    F5 = br.ReadFloat(),
                    U2 = br.ReadUInt32(),
                    F6 = br.ReadFloat(),
                });
            }
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Version);
            // The count is written as an int, which matches the ReadInt32 on the read side.
            bw.Write(Items.Count);
            foreach (var item in Items)
            {
                bw.Write(item.F1);
                bw.Write(item.F2);
                bw.Write(item.U1);
                bw.Write(item.F3);
                bw.Write(item.F4);
                bw.Write(item.F5);
                bw.Write(item.U2);
                bw.Write(item.F6);
            }
        }
    }
}

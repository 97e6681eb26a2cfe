/*
 * Reads and writes a tagged road-polygon structure. The stream starts with the ASCII tag, a uint32
 * Version, a bounding box and an int32 count of Items, where each Item is a count-prefixed list of
 * Vector3 points. When Version is greater than 1, two uint32 counts follow, then every Vector2 in
 * List2, then every Item2 record of four floats and three uint32 values. Read clears each list
 * before filling it, so a second read replaces the earlier data. Write mirrors the same layout and
 * chooses the optional section from the current Version.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SolneNia.Data.IO
{
    public class WorldRoadPolysResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x6F40796A;
        /// <summary>
        /// These four ASCII characters open every written stream, and Read rejects a stream whose
        /// first four bytes differ.
        /// </summary>
        public const string Tag = "WRPR";

        private uint _version;
        private BoundingBox _bounds;
        private List<Item> _items;
        private List<Vector2> _list2;
        private List<Item2> _list3;


        public WorldRoadPolysResource(IResourceKey key) : base(key)
        {
            Bounds = new BoundingBox();
            Items = new List<Item>();
            List2 = new List<Vector2>();
            List3 = new List<Item2>();
            // Defaults to 1, so a newly built resource writes only the bounds and polygon list,
            // with no List2/List3 section.
            Version = 1;
        }

        public WorldRoadPolysResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get => _version;
            set
            {
                if (_version == value)
                    return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }
        public BoundingBox Bounds
        {
            get => _bounds;
            set
            {
                if (Equals(_bounds, value))
                    return;
                _bounds = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Bounds));
            }
        }
        public List<Item> Items
        {
            get => _items;
            set
            {
                if (Equals(_items, value))
                    return;
                _items = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            // Consumes exactly four bytes and throws before any field is changed if they do not
            // spell the tag.
            if (Encoding.ASCII.GetString(r.ReadBytes(4)) != Tag)
                throw new Exception("Bad tag value. expected WRPR");

            Version = r.ReadUInt32();
            // Bounds is filled in place, so it must be non-null, and the constructor creates one.
            Bounds.Read(stream);

            // Clearing first makes Read replace the polygons rather than append to those already
            // held.
            Items.Clear();

            int count1 = r.ReadInt32();

            for (int i = 0; i < count1; ++i)
            {
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }

            // Both extra lists are cleared even when Version is 1, so that data from an earlier
            // read does not survive into a version-1 load.
            List2.Clear();
            List3.Clear();

            // With Version 1 the stream ends after Items. With Version 2 it continues with the two
            // counts and their data.
            if (Version > 1)
            {
                // Both counts come before either list's data, so the layout is count2, count3,
                // then the count2 vectors, then the count3 records.
                uint count2 = r.ReadUInt32();
                uint count3 = r.ReadUInt32();

                for (uint i = 0; i < count2; ++i)
                    List2.Add(r.DeserializeVector2());

                for (uint i = 0; i < count3; ++i)
                {
                    var item = new Item2();
                    item.Read(stream);
                    List3.Add(item);
                }
            }
        }

        public List<Vector2> List2
        {
            get => _list2;
            set
            {
                if (Equals(_list2, value))
                    return;
                _list2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List2));
            }
        }
        public List<Item2> List3
        {
            get => _list3;
            set
            {
                if (Equals(_list3, value))
                    return;
                _list3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(List3));
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Encoding.ASCII.GetBytes(Tag));
            w.Write(Version);
            Bounds.Write(stream);

            w.Write(Items.Count);

            foreach (var item in Items)
                item.Write(stream);

            // When Version is 1 or less, the entries in List2 and List3 are not written, so they
            // are lost on a write and re-read.
            if (Version > 1)
            {
                // Counts are written as int, which Read takes back as uint32 for the same
                // non-negative values.
                w.Write(List2.Count);
                w.Write(List3.Count);

                foreach (var x in List2)
                    w.SerializeVector2(x);

                foreach (var x in List3)
                    x.Write(stream);
            }
        }

        /// <summary>
        /// A single polygon held as a count-prefixed list of Vector3 points.
        /// </summary>
        public class Item : Serializable
        {
            private List<Vector3> _vectors;

            public Item()
            {
                Vectors = new List<Vector3>();
            }

            public List<Vector3> Vectors
            {
                get => _vectors;
                set
                {
                    if (Equals(_vectors, value))
                        return;
                    _vectors = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Vectors));
                }
            }

            /// <summary>
            /// Clears first so that reading replaces the points. A count of 0 leaves the polygon
            /// empty.
            /// </summary>
            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);
                Vectors.Clear();

                int count = r.ReadInt32();
                for (int i = 0; i < count; ++i)
                {
                    var item = r.DeserializeVector3();
                    Vectors.Add(item);
                }
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);

                w.Write(Vectors.Count);

                foreach (var item in Vectors)
                    w.SerializeVector3(item);
            }
        }


        /// <summary>
        /// A fixed-layout record of four floats followed by three unsigned integers, with no count
        /// prefix.
        /// </summary>
        public class Item2 : Serializable
        {
            private float _f1;
            private float _f2;
            private float _f3;
            private float _f4;
            private uint _u1;
            private uint _u2;
            private uint _u3;

            public float F1
            {
                get => _f1;
                set
                {
                    if (_f1 == value)
                        return;
                    _f1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F1));
                }
            }
            public float F2
            {
                get => _f2;
                set
                {
                    if (_f2 == value)
                        return;
                    _f2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F2));
                }
            }
            public float F3
            {
                get => _f3;
                set
                {
                    if (_f3 == value)
                        return;
                    _f3 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F3));
                }
            }
            public float F4
            {
                get => _f4;
                set
                {
                    if (_f4 == value)
                        return;
                    _f4 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F4));
                }
            }

            public uint U1
            {
                get => _u1;
                set
                {
                    if (_u1 == value)
                        return;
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
                    if (_u2 == value)
                        return;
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
                    if (_u3 == value)
                        return;
                    _u3 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U3));
                }
            }

            /// <summary>
            /// Floats come first and then the integers, and Write keeps the identical order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);

                F1 = r.ReadFloat();
                F2 = r.ReadFloat();
                F3 = r.ReadFloat();
                F4 = r.ReadFloat();

                U1 = r.ReadUInt32();
                U2 = r.ReadUInt32();
                U3 = r.ReadUInt32();
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);

                w.Write(F1);
                w.Write(F2);
                w.Write(F3);
                w.Write(F4);

                w.Write(U1);
                w.Write(U2);
                w.Write(U3);
            }
        }
    }
}

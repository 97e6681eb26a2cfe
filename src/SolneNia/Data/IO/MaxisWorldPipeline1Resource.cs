/*
 * Holds a list of placement records and round-trips them through a binary stream. Read takes an
 * int32 count followed by that many Item records, and Write emits Items.Count and then each record
 * in list order. Each Item reads and writes a 64-bit value, two 32-bit values, a float, an
 * orientation quaternion, a position vector and a scale, always in that order. Property setters
 * ignore unchanged values and otherwise set IsChanged and raise notifications, so any field read
 * with a non-default value marks the object changed. SpawnerName is derived from U2 by a
 * definition lookup.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO
{
    public class MaxisWorldPipeline1Resource : PackedResource
    {
        public static uint Type = 0xE0ED7129;

        private List<Item> _items;

        public MaxisWorldPipeline1Resource(IResourceKey key) : base(key)
        {
            // Items starts empty so Read can append to it directly.
            Items = new List<Item>();
        }

        public MaxisWorldPipeline1Resource() : this(new ResourceKey(Type))
        {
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

        /// <summary>
        /// Records are appended without clearing Items, so reading twice into one instance keeps
        /// the records from both streams. A count of 3 appends three Items, and a zero or negative
        /// count appends none.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            int count = r.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                var item = new Item();
                item.Read(stream);
                Items.Add(item);
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            // Written as an int32 so it matches the ReadInt32 prefix that Read expects.
            w.Write(Items.Count);

            foreach (var item in Items)
                item.Write(stream);
        }

        public class Item : Serializable
        {
            private ulong _l1;
            private uint _u1;
            private uint _u2;
            private float _f1;
            private Quaternion _orientation;
            private Vector3 _position;
            private float _scale;

            public ulong L1
            {
                get => _l1;
                set
                {
                    if (_l1 == value)
                        return;
                    _l1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(L1));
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
                    // SpawnerName is computed from U2, so its notification is raised as well,
                    // letting bound views refresh the name.
                    OnPropertyChanged(nameof(SpawnerName));
                    OnPropertyChanged(nameof(U2));
                }
            }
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
            
            public Quaternion Orientation
            {
                get => _orientation;
                set
                {
                    if (_orientation == value)
                        return;
                    _orientation = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Orientation));
                }
            }
            public Vector3 Position
            {
                get => _position;
                set
                {
                    if (_position == value)
                        return;
                    _position = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Position));
                }
            }
            public float Scale
            {
                get => _scale;
                set
                {
                    if (_scale == value)
                        return;
                    _scale = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Scale));
                }
            }

            /// <summary>
            /// Resolves U2 to an ObjectDefinitionResource through the query and returns its Name,
            /// or null when the lookup finds nothing.
            /// </summary>
            public string? SpawnerName => BRADATO.Query.Find<SolneNia.Data.IO.BuyBuild.ObjectDefinitionResource>(U2)?.Name;

            /// <summary>
            /// The order of these reads defines the record layout, and Write must emit the fields
            /// in exactly the same order.
            /// </summary>
            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);

                L1 = r.ReadUInt64();
                U1 = r.ReadUInt32();
                U2 = r.ReadUInt32();
                F1 = r.ReadFloat();
                Orientation = r.DeserializeQuaternion();
                Position = r.DeserializeVector3();
                Scale = r.ReadFloat();
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);
                w.Write(L1);
                w.Write(U1);
                w.Write(U2);
                w.Write(F1);
                w.SerializeQuaternion(Orientation);
                w.SerializeVector3(Position);
                w.Write(Scale);
            }
        }
    }
}

using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Numerics;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Layout is an int32 count followed by fixed-size spawner records, with no header or tag.
    /// </summary>
    public class MaxisWorldPipeline1Resource : PackedResource
    {
        public static uint Type = 0xE0ED7129;

        private List<Item> fjk;

        public MaxisWorldPipeline1Resource(IResourceKey key) : base(key)
        {
            Items = new List<Item>();
        }

        public MaxisWorldPipeline1Resource() : this(new ResourceKey(Type))
        {
        }

        public List<Item> Items
        {
            get => fjk;
            set
            {
                if (Equals(fjk, value))
                    return;
                fjk = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            // Items is not cleared before the loop, so a second Read on the same instance appends
            // to what is already there.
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

            w.Write(Items.Count);

            foreach (var item in Items)
                item.Write(stream);
        }

        /// <summary>
        /// Record order: L1 (8 bytes), U1, U2, F1, orientation, position, scale. Write repeats this
        /// exact order.
        /// </summary>
        public class Item : Serializable
        {
            private ulong fjl;
            private uint fjm;
            private uint fjn;
            private float fjo;
            private Quaternion fjp;
            private Vector3 fjq;
            private float fjr;

            public ulong L1
            {
                get => fjl;
                set
                {
                    if (fjl == value)
                        return;
                    fjl = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(L1));
                }
            }
            public uint U1
            {
                get => fjm;
                set
                {
                    if (fjm == value)
                        return;
                    fjm = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U1));
                }
            }
            public uint U2
            {
                get => fjn;
                set
                {
                    if (fjn == value)
                        return;
                    fjn = value;
                    IsChanged = true;
                    // SpawnerName is looked up from U2, so its bindings are refreshed when U2
                    // changes.
                    OnPropertyChanged(nameof(SpawnerName));
                    OnPropertyChanged(nameof(U2));
                }
            }
            public float F1
            {
                get => fjo;
                set
                {
                    if (fjo == value)
                        return;
                    fjo = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(F1));
                }
            }
            
            public Quaternion Orientation
            {
                get => fjp;
                set
                {
                    if (fjp == value)
                        return;
                    fjp = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Orientation));
                }
            }
            public Vector3 Position
            {
                get => fjq;
                set
                {
                    if (fjq == value)
                        return;
                    fjq = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Position));
                }
            }
            public float Scale
            {
                get => fjr;
                set
                {
                    if (fjr == value)
                        return;
                    fjr = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Scale));
                }
            }

            /// <summary>
            /// Null when no object definition matches U2. The lookup runs again on every read of
            /// this property.
            /// </summary>
            public string? SpawnerName => BRADATO.Query.Find<SolneNia.Data.IO.BuyBuild.ObjectDefinitionResource>(U2)?.Name;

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

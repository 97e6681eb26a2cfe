/*
 * Reads and writes a big-endian map from effect hashes to effect resource ids. The stream holds a
 * ushort version, a count of distinct resource ids, a count of pairs, the pairs themselves, and
 * then a ushort followed by four uints. Read checks the distinct count against the pairs it read.
 * Write recomputes that count from Items, so the two counts stay consistent after edits.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;
using System.Linq;

namespace SolneNia.Shared
{
    public class VisualEffectsInstanceMapResource : PackedResource, IVersionResource
    {
        /// <summary>
        /// One 16-byte entry holding two ulongs, hash first.
        /// </summary>
        public class EffectInstancePair : Serializable
        {
            ulong effectHash;
            ulong effectResource;

            public ulong EffectHash
            {
                get => effectHash;
                set
                {
                    if (effectHash == value)
                    {
                        return;
                    }

                    effectHash = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }
            public ulong EffectResource
            {
                get => effectResource;
                set
                {
                    if (effectResource == value)
                    {
                        return;
                    }

                    effectResource = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public override void Read(Stream stream)
            {
                // Big-endian, like the outer resource, because both wrappers read the same stream.
                var r = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

                EffectHash = r.ReadUInt64();
                EffectResource = r.ReadUInt64();
            }
            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

                w.Write(EffectHash);
                w.Write(EffectResource);
            }
        }

        public VisualEffectsInstanceMapResource(IResourceKey key) : base(key)
        {
            Items = new System.Collections.Generic.List<EffectInstancePair>();
        }
        public VisualEffectsInstanceMapResource() : this(new ResourceKey(Type)) { }

        ushort version;
        System.Collections.Generic.List<EffectInstancePair> items;
        ushort s1;
        uint u1;
        uint u2;
        uint u3;
        uint u4;

        public ushort Version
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
                // Also raises a notification under the explicit interface member's name, so
                // listeners bound to IVersionResource.Version see the change.
                OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version");
                OnPropertyChanged();
            }
        }

        public System.Collections.Generic.List<EffectInstancePair> Items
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
        public ushort S1
        {
            get => s1;
            set
            {
                if (s1 == value)
                {
                    return;
                }

                s1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public uint U1
        {
            get => u1;
            set
            {
                if (u1 == value)
                {
                    return;
                }

                u1 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public uint U2
        {
            get => u2;
            set
            {
                if (u2 == value)
                {
                    return;
                }

                u2 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public uint U3
        {
            get => u3;
            set
            {
                if (u3 == value)
                {
                    return;
                }

                u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }
        public uint U4
        {
            get => u4;
            set
            {
                if (u4 == value)
                {
                    return;
                }

                u4 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The interface expects a uint; the ushort version widens without loss.
        /// </summary>
        uint IVersionResource.Version => Version;

        public static uint Type = 0x1B19204A;

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

            Version = r.ReadUInt16();

            // count1 is the number of distinct EffectResource values and count2 the number of
            // pairs; for example, pairs (h1,R), (h2,R), (h3,S) give count1 = 2 and count2 = 3.
            var count1 = r.ReadInt32();
            var count2 = r.ReadInt32();
            // Pairs are appended to Items without clearing it, so the check below also counts any
            // pairs already in the list.
            for (int i = 0; i < count2; i++)
            {
                var item = new EffectInstancePair();
                item.Read(stream);

                Items.Add(item);
            }

            var count2_check = Items.Select(x => x.EffectResource).Distinct().Count();
            // A mismatch throws before S1 and U1 to U4 are read, so those fields keep their
            // earlier values.
            if (count1 != count2_check)
            {
                throw new InvalidDataException("Wrong count for effect resources");
            }

            // Trailing block after the pairs; n pairs give 2 + 4 + 4 + 16n + 2 + 16 = 28 + 16n
            // bytes in total.
            S1 = r.ReadUInt16();
            U1 = r.ReadUInt32();
            U2 = r.ReadUInt32();
            U3 = r.ReadUInt32();
            U4 = r.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream, ByteOrder.BigEndian);

            w.Write(Version);
            // Both counts are written as int, 4 bytes each, matching the ReadInt32 calls in Read.
            w.Write(Items.Select(x => x.EffectResource).Distinct().Count());
            w.Write(Items.Count);
            foreach (var item in Items)
            {
                item.Write(stream);
            }

            w.Write(S1);
            w.Write(U1);
            w.Write(U2);
            w.Write(U3);
            w.Write(U4);
        }
    }
}

using SolneNia.IO.VFX;
using System.Collections.Generic;
using System.Numerics;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Util;
using System.IO;
using SolneNia.Data.Util;
using SolneNia.Shared;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// Layout is an int32 count followed by that many VFXItem records, with no header or tag.
    /// </summary>
    public class WorldVisualEffectsInfoResource : PackedResource
    {
        public static uint Type = 0x5BE29703;

        private List<VFXItem> fjc;

        public WorldVisualEffectsInfoResource(IResourceKey key) : base(key)
        {
            Items = new List<VFXItem>();
        }

        public WorldVisualEffectsInfoResource() : this(new ResourceKey(Type))
        {
        }

        public List<VFXItem> Items
        {
            get => fjc;
            set
            {
                if (Equals(fjc, value))
                    return;
                fjc = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Items));
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            // Items is not cleared first, so calling Read again on the same instance appends to
            // the existing list.
            int count = r.ReadInt32();
            for (int i = 0; i < count; ++i)
            {
                var item = new VFXItem();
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
        /// Field order on disk: ObjectId, U1, DefinitionInstance, orientation, position, scale,
        /// name hash. Read and Write must agree on it.
        /// </summary>
        public class VFXItem : Serializable
        {
            private ulong fjd;
            private uint fje;
            private ulong fjf;
            private Quaternion fjg;
            private Vector3 fjh;
            private float fji;
            private ulong fjj;

            public VFXItem()
            {
                Orientation = Quaternion.Identity;
                Position = new Vector3();
            }

            public ulong ObjectId
            {
                get => fjd;
                set
                {
                    if (fjd == value)
                        return;
                    fjd = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ObjectId));
                }
            }
            public uint U1
            {
                get => fje;
                set
                {
                    if (fje == value)
                        return;
                    fje = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U1));
                }
            }
            public ulong DefinitionInstance
            {
                get => fjf;
                set
                {
                    if (fjf == value)
                        return;
                    fjf = value;
                    IsChanged = true;
                    // DefinitionName is computed from this value, so bindings to it are told to
                    // refresh as well.
                    OnPropertyChanged(nameof(DefinitionName));
                    OnPropertyChanged(nameof(DefinitionInstance));
                }
            }

            /// <summary>
            /// Looks up the object definition among the loaded game files each time it is read. It
            /// returns an empty string when the resource or its name is missing.
            /// </summary>
            public string DefinitionName => AppModel.Instance.GameFiles
                .Find(BuyBuild.ObjectDefinitionResource.Type, DefinitionInstance)
                ?.Data<BuyBuild.ObjectDefinitionResource>()?.Name ?? "";

            public Quaternion Orientation
            {
                get => fjg;
                set
                {
                    if (fjg == value)
                        return;
                    fjg = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Orientation));
                }
            }
            public Vector3 Position
            {
                get => fjh;
                set
                {
                    if (fjh == value)
                        return;
                    fjh = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Position));
                }
            }
            public float Scale
            {
                get => fji;
                set
                {
                    if (fji == value)
                        return;
                    fji = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Scale));
                }
            }
            public ulong VFXNameHash
            {
                get => fjj;
                set
                {
                    if (fjj == value)
                        return;
                    fjj = value;
                    IsChanged = true;
                    // VFXName is derived from the hash through the lookup table, so its listeners
                    // are notified too.
                    OnPropertyChanged(nameof(VFXName));
                    OnPropertyChanged(nameof(VFXNameHash));
                }
            }

            public string VFXName
            {
                get
                {
                    // Only hashes present in the lookup table have a readable name; any other hash
                    // shows as an empty string.
                    if (VFXNameLookup.Map.TryGetValue(VFXNameHash, out string? name))
                        return name;

                    return "";
                }

                set
                {
                    // Compared against the current looked-up name, so assigning the same text does
                    // not rehash it.
                    if (string.Equals(VFXName, value, System.StringComparison.Ordinal))
                        return;

                    // The name itself is never stored, only its 64-bit FNV hash. A name missing
                    // from the lookup map will read back as an empty string.
                    VFXNameHash = FNV.Hash64(value);
                    IsChanged = true;
                    OnPropertyChanged(nameof(VFXName));
                }
            }

            public override string ToString()
            {
                string name = VFXName;
                // Falls back to 16 uppercase hex digits, so entries with an unknown name still
                // show a distinct label.
                if(string.IsNullOrWhiteSpace(name))
                    return VFXNameHash.ToString("X16");
                return name;
            }

            public override void Read(Stream stream)
            {
                var r = new BinaryStreamWrapper(stream);

                ObjectId = r.ReadUInt64();
                U1 = r.ReadUInt32();
                DefinitionInstance = r.ReadUInt64();
                Orientation = r.DeserializeQuaternion();
                Position = r.DeserializeVector3();
                Scale = r.ReadFloat();
                VFXNameHash = r.ReadUInt64();
            }

            public override void Write(Stream stream)
            {
                var w = new BinaryStreamWrapper(stream);

                w.Write(ObjectId);
                w.Write(U1);
                w.Write(DefinitionInstance);
                w.SerializeQuaternion(Orientation);
                w.SerializeVector3(Position);
                w.Write(Scale);
                w.Write(VFXNameHash);
            }
        }
    }
}

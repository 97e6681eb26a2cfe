/*
 * Stores a list of effect placement records behind an int32 count. Each VFXItem reads and writes a
 * 64-bit ObjectId, a uint32, a 64-bit definition instance, an orientation quaternion, a position
 * vector, a scale and a 64-bit name hash, in that order. Two display names are derived rather than
 * stored. DefinitionName looks up the definition in AppModel's game files, and VFXName maps the
 * hash back through VFXNameLookup. Setting VFXName stores FNV.Hash64 of the string, and the hash
 * setters raise notifications for the names that depend on them.
 */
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
    public class WorldVisualEffectsInfoResource : PackedResource
    {
        public static uint Type = 0x5BE29703;

        private List<VFXItem> _items;

        public WorldVisualEffectsInfoResource(IResourceKey key) : base(key)
        {
            Items = new List<VFXItem>();
        }

        public WorldVisualEffectsInfoResource() : this(new ResourceKey(Type))
        {
        }

        public List<VFXItem> Items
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
        /// Appends to Items without clearing, so each Read adds count records to whatever the list
        /// already holds.
        /// </summary>
        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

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

            // The int32 count prefix is what Read consumes before the records.
            w.Write(Items.Count);
            
            foreach (var item in Items)
                item.Write(stream);
        }

        public class VFXItem : Serializable
        {
            private ulong _objectId;
            private uint _u1;
            private ulong _definitionInstance;
            private Quaternion _orientation;
            private Vector3 _position;
            private float _scale;
            private ulong _vfxNameHash;

            public VFXItem()
            {
                // A new record starts with the identity rotation and the origin position, while
                // Scale keeps its default of 0.
                Orientation = Quaternion.Identity;
                Position = new Vector3();
            }

            public ulong ObjectId
            {
                get => _objectId;
                set
                {
                    if (_objectId == value)
                        return;
                    _objectId = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ObjectId));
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
            public ulong DefinitionInstance
            {
                get => _definitionInstance;
                set
                {
                    if (_definitionInstance == value)
                        return;
                    _definitionInstance = value;
                    IsChanged = true;
                    // DefinitionName is derived from DefinitionInstance, so both notifications are
                    // raised.
                    OnPropertyChanged(nameof(DefinitionName));
                    OnPropertyChanged(nameof(DefinitionInstance));
                }
            }

            /// <summary>
            /// Finds the game file by the ObjectDefinitionResource type and this instance. It
            /// yields "" instead of null when the file or its data is missing.
            /// </summary>
            public string DefinitionName => AppModel.Instance.GameFiles
                .Find(BuyBuild.ObjectDefinitionResource.Type, DefinitionInstance)
                ?.Data<BuyBuild.ObjectDefinitionResource>()?.Name ?? "";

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
            public ulong VFXNameHash
            {
                get => _vfxNameHash;
                set
                {
                    if (_vfxNameHash == value)
                        return;
                    _vfxNameHash = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(VFXName));
                    OnPropertyChanged(nameof(VFXNameHash));
                }
            }

            public string VFXName
            {
                get
                {
                    // This is a reverse lookup from hash to a known name, and hashes absent from
                    // the map give "".
                    if (VFXNameLookup.Map.TryGetValue(VFXNameHash, out string? name))
                        return name;

                    return "";
                }

                set
                {
                    // Assigning the name already shown does nothing. When the hash is unknown, the
                    // getter returns "", so assigning "" also does nothing and leaves the hash as
                    // it is.
                    if (string.Equals(VFXName, value, System.StringComparison.Ordinal))
                        return;

                    // The VFXNameHash setter already notifies VFXName and VFXNameHash. If the new
                    // string is not in VFXNameLookup, VFXName reads back as "" even though the
                    // hash changed.
                    VFXNameHash = FNV.Hash64(value);
                    IsChanged = true;
                    OnPropertyChanged(nameof(VFXName));
                }
            }

            public override string ToString()
            {
                string name = VFXName;
                // If the hash is unknown, the fallback shows it as 16 uppercase hex digits, so
                // hash 0x1F prints "000000000000001F".
                if(string.IsNullOrWhiteSpace(name))
                    return VFXNameHash.ToString("X16");
                return name;
            }

            /// <summary>
            /// These reads define the record layout and match the write order in Write field for
            /// field.
            /// </summary>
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

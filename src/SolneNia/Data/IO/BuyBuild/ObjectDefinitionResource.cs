using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectDefinitionResource : PackedResource, IDisplayName, IVersionResource
    {
        /// <summary>
        /// Type ids for the array value kinds. They are XOR-ed into a name hash the same way as the
        /// hashed type names below, so each array kind of a given name gets its own id.
        /// </summary>
        private const uint kByteArray = 0x783DC83;
        private const uint kUshortArray = 0xA6744498;
        private const uint kFloatArray = 0x1B801A5D;

        /// <summary>
        /// Resource type id, used by the parameterless constructor to build the key.
        /// </summary>
        public static uint Type = 0xC0DB5AE7;
        /// <summary>
        /// Hashes of value type names. A property id is the name hash XOR one of these, so "Name"
        /// read as string8 and "Name" read as uint32 resolve to different pointers. kArray is
        /// shared by uint arrays and resource key arrays, so those two kinds can't be told apart by
        /// id alone.
        /// </summary>
        private static uint kbool = FNV.Hash32("bool");
        private static uint kfloat = FNV.Hash32("float");
        private static uint kInt64 = FNV.Hash32("int64");
        private static uint kUInt64 = FNV.Hash32("uint64");
        private static uint kByte = FNV.Hash32("uint8");
        private static uint kUInt32 = FNV.Hash32("uint32");
        private static uint kArray = 0xA4744BF2;
        private static uint kString8 = FNV.Hash32("string8");

        /// <summary>
        /// One entry per stored property, in stream order. Read replaces the whole list, and Write
        /// emits the entries in list order, so a property appended by a setter ends up last in the
        /// data area.
        /// </summary>
        private List<PropertyPointer> pointers;
        private ushort version;

        /// <summary>
        /// Widens the ushort field for the interface, which exposes the version as uint.
        /// </summary>
        uint IVersionResource.Version => version;

        public ushort Version
        {
            get => version;
            set
            {
                if (value == version) return;

                version = value;
                IsChanged = true;
                // Also raised under the explicit interface member's full name, so listeners bound
                // to either name refresh.
                OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version");
                OnPropertyChanged(nameof(Version));
            }
        }

        public string? Name
        {
            get => ReadString8("Name");
            set
            {
                // Ordinal comparison skips the write and notifications when the text is unchanged;
                // assigning null removes the property.
                if (string.Equals(Name, value, StringComparison.Ordinal)) return;

                // WriteString8 throws for more than 255 characters before any pointer changes, so
                // a failed set leaves the stored name as it was.
                WriteString8("Name", value);
                // DisplayName reads Name, so both are notified.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(Name));
                IsChanged = true;
            }
        }

        public string? MaterialVariant
        {
            get => ReadString8("MaterialVariant");
            set
            {
                if (string.Equals(MaterialVariant, value, StringComparison.Ordinal)) return;

                WriteString8("MaterialVariant", value);
                OnPropertyChanged(nameof(MaterialVariant));
                IsChanged = true;
            }
        }

        public string? Tuning
        {
            get => ReadString8("Tuning");
            set
            {
                if (string.Equals(Tuning, value, StringComparison.Ordinal)) return;

                WriteString8("Tuning", value);
                OnPropertyChanged(nameof(Tuning));

                // Only values containing ':' derive a new TuningId; other values, including null,
                // leave the stored TuningId as it is.
                if (value != null && value.Contains(':'))
                {
                    // The 64-bit FNV hash of the whole text with bit 63 forced on; a hash of 0x1
                    // would give 0x8000000000000001. Assigning through the property stores the id
                    // and raises its own notification.
                    TuningId = FNV.Hash64(value) | 0x8000000000000000;
                }

                IsChanged = true;
            }
        }

        public ulong? TuningId
        {
            // Stored under the int64 type id, so the value is cast between ulong and long on every
            // get and set.
            get => (ulong?)ReadInt64("TuningId");
            set
            {
                if (TuningId == value) return;

                WriteInt64("TuningId", (long?)value);
                OnPropertyChanged(nameof(TuningId));
                IsChanged = true;
            }
        }

        public bool? IsBaby
        {
            get => ReadBool("IsBaby");
            set
            {
                if (IsBaby == value) return;

                WriteBool("IsBaby", value);
                OnPropertyChanged(nameof(IsBaby));
                IsChanged = true;
            }
        }

        public uint? ThumbnailGeometryState
        {
            get => ReadUInt32("ThumbnailGeometryState");
            set
            {
                if (ThumbnailGeometryState == value) return;

                WriteUInt32("ThumbnailGeometryState", value);
                OnPropertyChanged(nameof(ThumbnailGeometryState));
                IsChanged = true;
            }
        }

        public uint? SimoleonPrice
        {
            get => ReadUInt32("SimoleonPrice");
            set
            {
                if (SimoleonPrice == value) return;

                WriteUInt32("SimoleonPrice", value);
                OnPropertyChanged(nameof(SimoleonPrice));
                IsChanged = true;
            }
        }

        public float? NegativeEnvironmentScore
        {
            get => ReadFloat("NegativeEnvironmentScore");
            set
            {
                if (Nullable.Equals(NegativeEnvironmentScore, value)) return;

                WriteFloat("NegativeEnvironmentScore", value);
                OnPropertyChanged(nameof(NegativeEnvironmentScore));
                IsChanged = true;
            }
        }

        public float? PositiveEnvironmentScore
        {
            get => ReadFloat("PositiveEnvironmentScore");
            set
            {
                if (Nullable.Equals(PositiveEnvironmentScore, value)) return;

                WriteFloat("PositiveEnvironmentScore", value);
                OnPropertyChanged(nameof(PositiveEnvironmentScore));
                IsChanged = true;
            }
        }

        private List<IResourceKey>? model;
        public List<IResourceKey>? Model
        {
            get => EnsureResourceKeys("Model", ref model);
            set
            {
                // Lists compare by reference, so mutating the list returned by the getter and
                // assigning the same list back is a no-op here. Such edits still reach the stream
                // because Write rewrites every list that has been loaded.
                if (Equals(model, value)) return;
                UpdateResourceKeys("Model", ref model, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Model));
            }
        }

        private List<IResourceKey>? rig;
        public List<IResourceKey>? Rig
        {
            get => EnsureResourceKeys("Rig", ref rig);
            set
            {
                if (Equals(rig, value)) return;

                UpdateResourceKeys("Rig", ref rig, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Rig));
            }
        }

        /// <summary>
        /// Cache of the 16-bit tag array. It stays null until the first get, and Write copies it
        /// back into the pointers from then on.
        /// </summary>
        private List<TagEntry>? environment_score_emotion_tags;
        public List<TagEntry> EnvironmentScoreEmotionTags
        {
            get
            {
                if (environment_score_emotion_tags == null)
                {
                    environment_score_emotion_tags = new List<TagEntry>();
                    var ret = ReadUInt16s("EnvironmentScoreEmotionTags");
                    if (ret != null)
                    {
                        foreach (var v in ret)
                            environment_score_emotion_tags.Add(new TagEntry(v));
                    }
                }

                return environment_score_emotion_tags;
            }
            set
            {
                // The getter runs first and loads the cache if needed, then the comparison is by
                // reference.
                if (Equals(EnvironmentScoreEmotionTags, value)) return;

                environment_score_emotion_tags = value;

                // The stored array is rewritten here only if it already exists. A list set for an
                // absent property is stored only when Write flushes the cache, and only if it is
                // non-empty.
                if (ReadUInt16s("EnvironmentScoreEmotionTags") is not null)
                {
                    // Each tag is cast to ushort, so a tag value of 70000 would be stored as 4464.
                    WriteUInt16s("EnvironmentScoreEmotionTags", value.Select(x => (ushort)x.Tag));
                }

                OnPropertyChanged(nameof(EnvironmentScoreEmotionTags));
                IsChanged = true;
            }
        }


        /// <summary>
        /// Same caching pattern as the 16-bit tags, but stored as a uint array under the shared
        /// array type id.
        /// </summary>
        private List<TagEntry>? environment_score_emotion_tags_32;
        public List<TagEntry> EnvironmentScoreEmotionTags_32
        {
            get
            {
                if (environment_score_emotion_tags_32 == null)
                {
                    environment_score_emotion_tags_32 = new List<TagEntry>();
                    var ret = ReadUInt32s("EnvironmentScoreEmotionTags_32");
                    if (ret != null)
                    {
                        foreach (var v in ret)
                            environment_score_emotion_tags_32.Add(new TagEntry(v));
                    }
                }

                return environment_score_emotion_tags_32;
            }
            set
            {
                if (Equals(EnvironmentScoreEmotionTags_32, value)) return;
                environment_score_emotion_tags_32 = value;

                if (ReadUInt32s("EnvironmentScoreEmotionTags_32") is not null)
                {
                    WriteUInt32s("EnvironmentScoreEmotionTags_32", value.Select(x => (uint)x.Tag));
                }

                OnPropertyChanged(nameof(EnvironmentScoreEmotionTags_32));
                IsChanged = true;
            }
        }

        /// <summary>
        /// Addressed by raw 32-bit name hashes instead of name strings. The uint overloads XOR in
        /// the value type the same way the string overloads do.
        /// </summary>
        public byte? U1
        {
            get => ReadByte(0xFE510AB7);
            set
            {
                if (U1 == value) return;

                WriteByte(0xFE510AB7, value);
                OnPropertyChanged(nameof(U1));
                IsChanged = true;
            }
        }

        public bool? U2
        {
            get => ReadBool(0x84C94DBF);
            set
            {
                if (U2 == value) return;

                WriteBool(0x84C94DBF, value);
                OnPropertyChanged(nameof(U2));
                IsChanged = true;
            }
        }

        public byte? U3
        {
            get => ReadByte(0x4DC35E0C);
            set
            {
                if (U3 == value) return;

                WriteByte(0x4DC35E0C, value);
                OnPropertyChanged(nameof(U3));
                IsChanged = true;
            }
        }

        public ulong? U4
        {
            get => ReadUInt64(0xBCDF75F3);
            set
            {
                if (U4 == value) return;

                WriteUInt64(0xBCDF75F3, value);
                OnPropertyChanged(nameof(U4));
                IsChanged = true;
            }
        }

        /// <summary>
        /// Cached copy of the byte array. Unlike the tag lists, its setter writes through at once,
        /// and Write writes it again.
        /// </summary>
        private List<byte>? u5;

        public List<byte>? U5
        {
            get
            {
                if (u5 == null)
                {
                    u5 = new List<byte>();
                    var ret = ReadBytes(0xF410B613);
                    if (ret != null)
                    {
                        foreach (var v in ret)
                            u5.Add(v);
                    }
                }
                return u5;
            }
            set
            {
                if (Equals(u5, value)) return;

                u5 = value;
                IsChanged = true;

                // Null removes the property. An empty list creates nothing when the property is
                // absent.
                WriteBytes(0xF410B613, value);
                OnPropertyChanged(nameof(U5));
            }
        }

        private List<float>? environment_scores;

        public List<float>? EnvironmentScores
        {
            get
            {
                // Loaded once; later gets return the same list, so in-place edits persist until
                // Write copies them back.
                if (environment_scores == null)
                {
                    environment_scores = new List<float>();
                    var ret = ReadFloats("EnvironmentScores");
                    if (ret != null)
                    {
                        foreach (var v in ret)
                            environment_scores.Add(v);
                    }
                }

                return environment_scores;
            }
            set
            {
                if (Equals(EnvironmentScores, value)) return;

                environment_scores = value;
                WriteFloats("EnvironmentScores", value);

                OnPropertyChanged(nameof(EnvironmentScores));
                IsChanged = true;
            }
        }

        private List<IResourceKey>? slot;

        public List<IResourceKey>? Slot
        {
            get => EnsureResourceKeys("Slot", ref slot);
            set
            {
                if (Equals(slot, value)) return;

                UpdateResourceKeys("Slot", ref slot, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Slot));
            }
        }

        private List<IResourceKey>? icon;

        public List<IResourceKey>? Icon
        {
            get => EnsureResourceKeys("Icon", ref icon);
            set
            {
                if (Equals(icon, value)) return;

                UpdateResourceKeys("Icon", ref icon, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Icon));
            }
        }

        private List<IResourceKey>? footprint;

        public List<IResourceKey>? Footprint
        {
            get => EnsureResourceKeys("Footprint", ref footprint);
            set
            {
                if (Equals(footprint, value)) return;

                UpdateResourceKeys("Footprint", ref footprint, value);
                IsChanged = true;
                OnPropertyChanged(nameof(Footprint));
            }
        }

        /// <summary>
        /// Wraps each component id so the list holds editable objects instead of bare enum values.
        /// </summary>
        public class ObjectComponent
        {
            public ObjectComponentType Value { get; set; }

            public override string ToString() => $"{Value}";
        }

        private List<ObjectComponent>? components;

        public List<ObjectComponent> Components
        {
            get
            {
                if (components == null)
                {
                    var ret = ReadUInt32s("Components");
                    components = new List<ObjectComponent>();
                    if (ret != null)
                    {
                        foreach (var v in ret)
                            components.Add(new ObjectComponent() { Value = (ObjectComponentType)v });
                    }
                }

                return components;
            }
            set
            {
                if (Equals(components, value)) return;

                // Only the cache changes here; the stored Components array is replaced when Write
                // runs.
                components = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Components));
            }
        }

        /// <summary>
        /// Mirrors Name and is kept out of JSON and property grids, so the value isn't serialized
        /// or shown twice.
        /// </summary>
        [JsonIgnore, Browsable(false)]
        public string? DisplayName => Name;

        public ObjectDefinitionResource(IResourceKey key) : base(key)
        {
            // A new resource starts with no properties, so writing it gives only the header and an
            // empty table: version, offset table position 6, count 0.
            pointers = new List<PropertyPointer>();
        }

        public ObjectDefinitionResource() : this(new ResourceKey(Type))
        {
        }

        public bool? ReadBool(string key) => ReadBool(FNV.Hash32(key));

        /// <summary>
        /// Returns null when no pointer has the typed id. A pointer whose data is shorter than the
        /// value type throws from BitConverter instead.
        /// </summary>
        public bool? ReadBool(uint key)
        {
            var typed_key = key ^ kbool;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.@bool;
            return null;
        }

        public void WriteBool(string key, bool? value) => WriteBool(FNV.Hash32(key), value);

        /// <summary>
        /// Write pattern shared by the scalar setters below. Null removes the pointer. Otherwise an
        /// existing pointer's Data is replaced, or a new pointer is appended at the end of the
        /// list.
        /// </summary>
        public void WriteBool(uint key, bool? value)
        {
            var typed_key = key ^ kbool;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (value == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.@bool = value.Value;
        }

        public float? ReadFloat(string key) => ReadFloat(FNV.Hash32(key));

        public float? ReadFloat(uint key)
        {
            var typed_key = key ^ kfloat;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.@float;
            return null;
        }

        public void WriteFloat(string key, float? value) => WriteFloat(FNV.Hash32(key), value);

        public void WriteFloat(uint key, float? value)
        {
            var typed_key = key ^ kfloat;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (value == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.@float = value.Value;
        }

        public long? ReadInt64(string key) => ReadInt64(FNV.Hash32(key));

        public long? ReadInt64(uint key)
        {
            var typed_key = key ^ kInt64;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.int64;
            return null;
        }

        public void WriteInt64(string key, long? value) => WriteInt64(FNV.Hash32(key), value);

        public void WriteInt64(uint key, long? value)
        {
            var typed_key = key ^ kInt64;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (value == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.int64 = value.Value;
        }

        public ulong? ReadUInt64(string key) => ReadUInt64(FNV.Hash32(key));

        public ulong? ReadUInt64(uint key)
        {
            var typed_key = key ^ kUInt64;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.uint64;
            return null;
        }

        public void WriteUInt64(string key, ulong? value) => WriteUInt64(FNV.Hash32(key), value);

        public void WriteUInt64(uint key, ulong? value)
        {
            var typed_key = key ^ kUInt64;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (value == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.uint64 = value.Value;
        }

        public byte? ReadByte(string key) => ReadByte(FNV.Hash32(key));

        public byte? ReadByte(uint key)
        {
            var typed_key = key ^ kByte;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.uint8;
            return null;
        }

        /// <summary>
        /// Accepts uint but keeps only the low byte, so 300 is stored as 44.
        /// </summary>
        public void WriteByte(string key, uint? value) => WriteByte(FNV.Hash32(key), value);

        public void WriteByte(uint key, uint? value)
        {
            var typed_key = key ^ kByte;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (value == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.uint8 = (byte)value.Value;
        }

        public uint? ReadUInt32(string key) => ReadUInt32(FNV.Hash32(key));

        public uint? ReadUInt32(uint key)
        {
            var typed_key = key ^ kUInt32;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.uint32;
            return null;
        }

        public void WriteUInt32(string key, uint? value) => WriteUInt32(FNV.Hash32(key), value);

        public void WriteUInt32(uint key, uint? value)
        {
            var typed_key = key ^ kUInt32;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (value == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.uint32 = value.Value;
        }

        public IEnumerable<byte>? ReadBytes(string key) => ReadBytes(FNV.Hash32(key));

        public IEnumerable<byte>? ReadBytes(uint key)
        {
             var typed_key = key ^ kByteArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.bytes;
            return null;
        }

        public void WriteBytes(string key, IEnumerable<byte>? s) => WriteBytes(FNV.Hash32(key), s);

        public void WriteBytes(uint key, IEnumerable<byte>? s)
        {
            var typed_key = key ^ kByteArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (s == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            // An empty sequence never creates a new property. It only empties one that already
            // exists, which then holds a bare zero count.
            if (pointer == null && !s.Any()) return;
            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            // Assigning through the bytes accessor copies the sequence into a new Data array at
            // once, so the caller's sequence is not kept.
            pointer.bytes = s;
        }

        public IEnumerable<ushort>? ReadUInt16s(string key) => ReadUInt16s(FNV.Hash32(key));

        public IEnumerable<ushort>? ReadUInt16s(uint key)
        {
            var typed_key = key ^ kUshortArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.ushorts;
            return null;
        }

        public void WriteUInt16s(string key, IEnumerable<ushort>? s) => WriteUInt16s(FNV.Hash32(key), s);

        public void WriteUInt16s(uint key, IEnumerable<ushort>? s)
        {
            var typed_key = key ^ kUshortArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (s == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null && !s.Any()) return;
            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.ushorts = s;
        }

        public IEnumerable<float>? ReadFloats(string key) => ReadFloats(FNV.Hash32(key));

        public IEnumerable<float>? ReadFloats(uint key)
        {
            var typed_key = key ^ kFloatArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.floats;
            return null;
        }

        public void WriteFloats(string key, IEnumerable<float>? s) => WriteFloats(FNV.Hash32(key), s);

        public void WriteFloats(uint key, IEnumerable<float>? s)
        {
            var typed_key = key ^ kFloatArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (s == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null && !s.Any()) return;
            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.floats = s;
        }

        public IEnumerable<uint>? ReadUInt32s(string key) => ReadUInt32s(FNV.Hash32(key));

        public IEnumerable<uint>? ReadUInt32s(uint key)
        {
            // Shares kArray with ReadResourceKeys, so the same id can be decoded either way; the
            // element layout decides which reading is meaningful.
            var typed_key = key ^ kArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.uints;
            return null;
        }

        public IEnumerable<IResourceKey>? ReadResourceKeys(string key) => ReadResourceKeys(FNV.Hash32(key));

        public IEnumerable<IResourceKey>? ReadResourceKeys(uint key)
        {
            var typed_key = key ^ kArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.keys;
            return null;
        }

        public void WriteUInt32s(string key, IEnumerable<uint>? s) => WriteUInt32s(FNV.Hash32(key), s);

        public void WriteUInt32s(uint key, IEnumerable<uint>? s)
        {
            var typed_key = key ^ kArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (s == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null && !s.Any()) return;
            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.uints = s;
        }

        public void WriteResourceKeys(string key, IEnumerable<IResourceKey>? s) => WriteResourceKeys(FNV.Hash32(key), s);

        public void WriteResourceKeys(uint key, IEnumerable<IResourceKey>? s)
        {
            var typed_key = key ^ kArray;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (s == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null && !s.Any()) return;
            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.keys = s;
        }

        public string? ReadString8(string key) => ReadString8(FNV.Hash32(key));

        public string? ReadString8(uint key)
        {
            var typed_key = key ^ kString8;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (pointer != null)
                return pointer.string8;
            return null;
        }

        public void WriteString8(string key, string? s) => WriteString8(FNV.Hash32(key), s);

        public void WriteString8(uint key, string? s)
        {
            // Length is checked in characters before any pointer is touched, so a throw leaves the
            // property unchanged.
            if (s != null && s.Length > byte.MaxValue)
            {
                throw new InvalidDataException("String8 length cannot exceed the length of byte.MaxValue");
            }
            var typed_key = key ^ kString8;
            var pointer = pointers.FirstOrDefault(x => x.Id == typed_key);
            if (s == null)
            {
                if (pointer != null)
                    pointers.Remove(pointer);
                return;
            }

            if (pointer == null)
            {
                pointer = new PropertyPointer { Id = typed_key };
                pointers.Add(pointer);
            }
            pointer.string8 = s;
        }

        private void UpdateResourceKeys(string key, ref List<IResourceKey>? field, List<IResourceKey>? value)
        {
            // The cache and the stored property are replaced together, so both agree after a set;
            // null removes the stored property and clears the cache.
            field = value;
            WriteResourceKeys(key, value);
            OnPropertyChanged(key);
        }

        /// <summary>
        /// Builds the cache on first access from the stored keys, copying each into a new
        /// ResourceKey. Because the field is filled before returning, the result is a list even
        /// when the property is absent.
        /// </summary>
        private List<IResourceKey>? EnsureResourceKeys(string key, ref List<IResourceKey>? field)
        {
            if (field == null)
            {
                field = new List<IResourceKey>();
                var ret = ReadResourceKeys(key);
                if (ret != null)
                {
                    foreach (var tag in ret)
                        field.Add(new ResourceKey(tag));
                }
            }

            return field;
        }

        /// <summary>
        /// Stream layout: ushort version, uint absolute position of the offset table, the property
        /// data, then a ushort count followed by that many pairs of uint id and int absolute
        /// offset.
        /// </summary>
        public override void Read(Stream stream)
        {
            var br = new BinaryReader(stream);

            version = br.ReadUInt16();
            // The version is assigned before CheckVersion, which receives this resource.
            this.CheckVersion(2, 0);

            uint offsetsPosition = br.ReadUInt32();

            // Position just after the 6-byte header; everything from here up to the table is the
            // data area. A table position before this point or past the end of the stream throws.
            var beginning = stream.Position;
            if (offsetsPosition < beginning || offsetsPosition > stream.Length)
                throw new InvalidDataException($"Object definition has an invalid offset table position {offsetsPosition:X8}");
            var data = br.ReadBytes((int)(offsetsPosition - beginning));

            ushort numPointers = br.ReadUInt16();
            pointers = new List<PropertyPointer>();
            for (var i = 0; i < numPointers; i++)
            {
                var id = br.ReadUInt32();
                // Stored offsets are absolute. Subtracting the header end turns them into indices
                // into data, so with the stream starting at 0 a stored 6 becomes 0.
                var offset = br.ReadInt32() - (int)beginning;

                var pointer = new PropertyPointer
                {
                    Id = id,
                    Offset = offset
                };

                pointers.Add(pointer);
            }

            // The offset table must end the stream; any trailing bytes throw.
            if (stream.Position != stream.Length)
                throw new InvalidDataException($"Object definition {Name} has an invalid length ");

            for (var i = 0; i < pointers.Count; i++)
            {
                var pointer = pointers[i];
                int length;

                if (pointer.Offset < 0 || pointer.Offset > data.Length)
                    throw new InvalidDataException($"Object definition property {pointer.Id:X8} has an invalid offset");

                // Each property's length is the distance to the next entry's offset, and the last
                // entry runs to the end of data. Offsets 0, 8 and 20 in a 30-byte area give
                // lengths 8, 12 and 10. Entries must therefore be in ascending offset order, or a
                // negative length throws below.
                if (i + 1 == pointers.Count) // the end of the array
                    length = data.Length - pointer.Offset;
                else length = pointers[i + 1].Offset - pointer.Offset;

                if (length < 0 || length > data.Length - pointer.Offset)
                    throw new InvalidDataException($"Object definition property {pointer.Id:X8} has an invalid length");

                // Each pointer gets its own copy of its bytes, so later setters replace Data
                // without touching the shared area.
                var buffer = new byte[length];
                Array.Copy(data, pointer.Offset, buffer, 0, length);
                pointer.Data = buffer;
            }
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryWriter(stream);

            // Cached lists are written back first. This must come before the size sum below,
            // because each write replaces Data and changes its length. Lists never loaded stay
            // null, and their stored bytes pass through unchanged.
            if (u5 != null)
                WriteBytes(0xF410B613, u5);
            if (environment_scores != null)
                WriteFloats("EnvironmentScores", environment_scores);
            // Each tag list is snapshotted with ToArray, so the stored bytes reflect the cache at
            // the moment of writing.
            if (environment_score_emotion_tags != null)
                WriteUInt16s("EnvironmentScoreEmotionTags", environment_score_emotion_tags.Select(x => (ushort)x.Tag).ToArray());
            if (environment_score_emotion_tags_32 != null)
                WriteUInt32s("EnvironmentScoreEmotionTags_32", environment_score_emotion_tags_32.Select(x => (uint)x.Tag).ToArray());

            if (components != null)
                WriteUInt32s("Components", components.Select(x => (uint)x.Value).ToArray());
            if (rig != null)
                WriteResourceKeys("Rig", rig);
            if (model != null)
                WriteResourceKeys("Model", model);
            if (icon != null)
                WriteResourceKeys("Icon", icon);
            if (slot != null)
                WriteResourceKeys("Slot", slot);
            if (footprint != null)
                WriteResourceKeys("Footprint", footprint);

            bw.Write(version);

            // Position of the offset table: 2 bytes of version, 4 bytes of this position, then all
            // data. Two properties of 5 and 7 bytes give 18. It is written as an int, the same 4
            // bytes Read takes as a uint.
            var offsetPosition = 2 + 4 + pointers.Sum(x => x.Data.Length);
            bw.Write(offsetPosition);

            foreach (var pointer in pointers)
            {
                // Offsets are recorded as absolute stream positions. Read subtracts its 6-byte
                // header end from them, so the two agree when the stream starts at 0.
                pointer.Offset = (int)stream.Position;
                bw.Write(pointer.Data);
            }

            // The table follows the data directly, so when the stream starts at 0 it begins at
            // offsetPosition. The count is cast to ushort, the width Read expects.
            bw.Write((ushort)pointers.Count);
            foreach (var pointer in pointers)
            {
                bw.Write(pointer.Id);
                bw.Write((uint)pointer.Offset);
            }
        }
        /// <summary>
        /// One property's raw bytes plus its typed id. The accessors below decode Data on each get
        /// and replace it on each set, so no decoded value is held here. Offset is meaningful only
        /// during Read and Write.
        /// </summary>
        public class PropertyPointer
        {
            /// <summary>
            /// A resource key takes 16 bytes: two instance halves, type and group. Every array
            /// starts with a 4-byte count, which RK_SIZE_DWORD also names.
            /// </summary>
            private const int RK_SIZE = 16;
            private const int RK_SIZE_DWORD = 4;
            public byte[] Data;
            public uint Id;
            public int Offset;

            /// <summary>
            /// Rejects counts that don't fit after the 4-byte count. With 12 bytes of Data and
            /// 4-byte elements, at most 2 are allowed.
            /// </summary>
            private int CheckedCount(int count, int elementSize)
            {
                if (count < 0 || count > (Data.Length - RK_SIZE_DWORD) / elementSize)
                    throw new InvalidDataException($"Property {Id:X8} has an invalid element count");
                return count;
            }

            /// <summary>
            /// Fixed-size values sit at offset 0 in BitConverter's byte order, which follows the
            /// machine's endianness. Each setter replaces Data with exactly the value's size.
            /// </summary>
            public bool @bool
            {
                get => BitConverter.ToBoolean(Data, 0);
                set => Data = BitConverter.GetBytes(value);
            }

            public long int64
            {
                get => BitConverter.ToInt64(Data, 0);
                set => Data = BitConverter.GetBytes(value);
            }

            public ulong uint64
            {
                get => BitConverter.ToUInt64(Data, 0);
                set => Data = BitConverter.GetBytes(value);
            }

            public float @float
            {
                get => BitConverter.ToSingle(Data, 0);
                set => Data = BitConverter.GetBytes(value);
            }

            public byte uint8
            {
                get => Data[0];
                set
                {
                    // Unlike the other setters, an existing Data array is reused and only its
                    // first byte changes, so a longer array keeps its length.
                    if (Data == null)
                        Data = new byte[1];
                    Data[0] = value;
                }
            }

            public uint uint32
            {
                get => BitConverter.ToUInt32(Data, 0);
                set => Data = BitConverter.GetBytes(value);
            }

            public int int32
            {
                get => BitConverter.ToInt32(Data, 0);
                set => Data = BitConverter.GetBytes(value);
            }

            /// <summary>
            /// Layout is a 4-byte character count followed by that many ASCII bytes, so "abc" is 03
            /// 00 00 00 61 62 63. A count larger than the bytes present throws through
            /// CheckedCount.
            /// </summary>
            public string string8
            {
                get
                {
                    var len = CheckedCount(BitConverter.ToInt32(Data, 0), 1);

                    return Encoding.ASCII.GetString(Data, 4, len);
                }
                set
                {
                    Data = new byte[4 + value.Length];
                    var len = BitConverter.GetBytes(value.Length);
                    // Encoding.ASCII writes one byte per character and replaces non-ASCII
                    // characters with '?', so the byte count still equals value.Length.
                    var chars = Encoding.ASCII.GetBytes(value);
                    Array.Copy(len, 0, Data, 0, len.Length);
                    Array.Copy(chars, 0, Data, len.Length, chars.Length);
                }
            }

            public IEnumerable<IResourceKey> keys
            {
                get
                {
                    // The stored count is in dwords, four per key, so it is divided by 4. Two keys
                    // store 8 and need 4 + 32 = 36 bytes.
                    var len = BitConverter.ToInt32(Data, 0);
                    var ret = new ResourceKey[CheckedCount(len / 4, RK_SIZE)];

                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < ret.Length; i++)
                    {
                        var instance = new ResourceKey();
                        ulong instHi = BitConverter.ToUInt32(Data, ofs);
                        ulong instLo = BitConverter.ToUInt32(Data, ofs + 4);
                        // The high dword of the instance comes first, so stored values 1 and 2
                        // give 0x0000000100000002.
                        instance.Instance = (instHi << 32) | instLo;
                        instance.Type = BitConverter.ToUInt32(Data, ofs + 8);
                        instance.Group = BitConverter.ToUInt32(Data, ofs + 8 + 4);
                        ret[i] = instance;
                        ofs += RK_SIZE;
                    }

                    return ret;
                }
                set
                {
                    Data = new byte[(RK_SIZE * value.Count()) + RK_SIZE_DWORD];
                    var len = BitConverter.GetBytes(value.Count() * RK_SIZE_DWORD);
                    Array.Copy(len, 0, Data, 0, len.Length);

                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < value.Count(); i++)
                    {
                        var rk = value.ElementAt(i);
                        // Both instance halves are converted as 8-byte ulongs. Copying the low
                        // half after the high half, and the type after the low half, overwrites
                        // each one's zero upper four bytes, so this copy order must stay.
                        var insthi = BitConverter.GetBytes((rk.Instance & 0xFFFFFFFF00000000) >> 32);
                        var instlo = BitConverter.GetBytes(rk.Instance & 0xFFFFFFFF);
                        var type = BitConverter.GetBytes(rk.Type);
                        var group = BitConverter.GetBytes(rk.Group);

                        Array.Copy(insthi, 0, Data, ofs, insthi.Length);
                        Array.Copy(instlo, 0, Data, ofs + 4, instlo.Length);
                        Array.Copy(type, 0, Data, ofs + 8, type.Length);
                        Array.Copy(group, 0, Data, ofs + 8 + type.Length, group.Length);

                        ofs += RK_SIZE;
                    }
                }
            }

            public IEnumerable<uint> uints
            {
                get
                {
                    // A plain element count, unlike keys: 3 uints take 4 + 12 = 16 bytes.
                    var len = CheckedCount(BitConverter.ToInt32(Data, 0), 4);
                    var ret = new uint[len];
                    var ofs = 4;
                    for (var i = 0; i < ret.Length; i++)
                    {
                        ret[i] = BitConverter.ToUInt32(Data, ofs);
                        ofs += 4;
                    }

                    return ret;
                }
                set
                {
                    Data = new byte[(4 * value.Count()) + 4];
                    var len = BitConverter.GetBytes(value.Count());
                    Array.Copy(len, 0, Data, 0, len.Length);
                    var ofs = 4;
                    for (var i = 0; i < value.Count(); i++)
                    {
                        var bytes = BitConverter.GetBytes(value.ElementAt(i));
                        Array.Copy(bytes, 0, Data, ofs, bytes.Length);
                        ofs += bytes.Length;
                    }
                }
            }

            public IEnumerable<ushort> ushorts
            {
                get
                {
                    // Two-byte elements follow the count, so 3 values need 4 + 6 = 10 bytes.
                    var len = CheckedCount(BitConverter.ToInt32(Data, 0), 2);
                    var ret = new ushort[len];

                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < ret.Length; i++)
                    {
                        ret[i] = BitConverter.ToUInt16(Data, ofs);
                        ofs += 2;
                    }

                    return ret;
                }
                set
                {
                    Data = new byte[(2 * value.Count()) + RK_SIZE_DWORD];
                    var len = BitConverter.GetBytes(value.Count());
                    Array.Copy(len, 0, Data, 0, len.Length);
                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < value.Count(); i++)
                    {
                        var bytes = BitConverter.GetBytes(value.ElementAt(i));
                        Array.Copy(bytes, 0, Data, ofs, bytes.Length);
                        ofs += bytes.Length;
                    }
                }
            }

            public IEnumerable<float> floats
            {
                get
                {
                    // Four-byte floats follow the count, read with the same endianness as the
                    // scalar accessors.
                    var len = CheckedCount(BitConverter.ToInt32(Data, 0), 4);
                    var ret = new float[len];

                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < ret.Length; i++)
                    {
                        ret[i] = BitConverter.ToSingle(Data, ofs);
                        ofs += 4;
                    }

                    return ret;
                }
                set
                {
                    Data = new byte[(4 * value.Count()) + RK_SIZE_DWORD];
                    var len = BitConverter.GetBytes(value.Count());
                    Array.Copy(len, 0, Data, 0, len.Length);
                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < value.Count(); i++)
                    {
                        var bytes = BitConverter.GetBytes(value.ElementAt(i));
                        Array.Copy(bytes, 0, Data, ofs, bytes.Length);
                        ofs += bytes.Length;
                    }
                }
            }

            public IEnumerable<byte> bytes
            {
                get
                {
                    // The count comes first, then the raw bytes. The setter copies the sequence
                    // with ToArray, so later changes to the source don't reach Data.
                    var len = CheckedCount(BitConverter.ToInt32(Data, 0), 1);
                    var ret = new byte[len];

                    var ofs = RK_SIZE_DWORD;
                    for (var i = 0; i < ret.Length; i++)
                    {
                        ret[i] = Data[ofs];
                        ofs += 1;
                    }

                    return ret;
                }
                set
                {
                    Data = new byte[value.Count() + RK_SIZE_DWORD];
                    var len = BitConverter.GetBytes(value.Count());
                    Array.Copy(len, 0, Data, 0, len.Length);
                    var ofs = RK_SIZE_DWORD;
                    var data = value.ToArray();
                    Array.Copy(data, 0, Data, ofs, data.Length);
                }
            }

            /// <summary>
            /// Shows the offset and id in hex, which identifies an entry when debugging Read and
            /// Write.
            /// </summary>
            public override string ToString() => $"Offset: {Offset:X8}, Id: {Id:X8}";
        }
    }
}

/*
 * Reads and writes a versioned binary audio configuration record and exposes its fields as
 * change-notifying properties for editing. AudioConfigurationResource.Read walks the stream in one
 * fixed order: version, parent key, the sample list, the global condition sets, interactive music,
 * seven hash maps, two floats and four bytes, one property set, then tails that depend on the
 * version. Write emits the same fields in the same order, so the two methods must change together.
 * Each nested type owns one piece of that layout. The hash map classes serialize count-prefixed
 * key/value pairs; PropertySet serializes typed entries whose payload format is chosen by a 16-bit
 * tag through ConfigurationEntry.FromType; InteractiveMusic serializes count-prefixed rows of
 * floats. The top-level Read refills collections the constructor has already created, so they must
 * exist before Read runs.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using Gibbed.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;

namespace SolneNia.Shared.IO.Audio
{
    /// <summary>
    /// Resource holding one audio configuration record; each public property is a field of the
    /// binary record, and each setter sets IsChanged and raises a notification only when the new
    /// value differs from the old one.
    /// </summary>
    public class AudioConfigurationResource : BasicResource, IVersionResource
    {
        /// <summary>
        /// Resource type id that the parameterless constructor passes to ResourceKey.
        /// </summary>
        public static uint Type = 0xFCE1D1BE;
        public static uint TuningType = 0x39B44E8A;

        /// <summary>
        /// Values are the 16-bit type tags stored before each PropertySet entry's payload; FromType
        /// maps each nonzero value to its entry class, and Unknown or any other tag throws.
        /// </summary>
        public enum eDataType
        {
            Unknown = 0,
            Float = 1,
            UInt32 = 2,
            UInt64 = 3,
            Boolean = 4,
            String = 5,
            Curve = 6,
            LongSet = 7
        }

        /// <summary>
        /// One key/value pair of an AudioHashMap. Equality compares only Key, so two pairs with the
        /// same key and different values are equal; this is what lets the map's indexer detect an
        /// existing key through List.Contains.
        /// </summary>
        public class AudioHashMapKey<K, V> : ViewModelBase, IEquatable<AudioHashMapKey<K, V>>
        {
            public AudioHashMapKey() { }
            public AudioHashMapKey(K key, V value)
            {
                Key = key;
                Value = value;
            }

            private K _Key;
            public K Key
            {
                get => _Key;
                set
                {
                    // The static object.Equals handles null on either side, so an unchanged
                    // assignment raises no notification and does not set IsChanged.
                    if (Equals(_Key, value)) return;
                    _Key = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Key));
                }
            }

            private V _Value;
            public V Value
            {
                get => _Value;
                set
                {
                    if (Equals(_Value, value)) return;
                    _Value = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Value));
                }
            }

            /// <summary>
            /// Compares keys only, ignoring Value; a null other is never equal.
            /// </summary>
            public bool Equals(AudioHashMapKey<K, V> other)
            {
                if (other == null) return false;
                return other.Key.Equals(Key);
            }

            public override bool Equals(object obj)
            {
                return Equals(obj as AudioHashMapKey<K, V>);
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// A list used as a map: each indexer access scans linearly, so it costs time proportional
        /// to Count, and insertion order is kept, which is the order the serializers write.
        /// </summary>
        public class AudioHashMap<K, V> : List<AudioHashMapKey<K, V>>
        {
            public V this[K key]
            {
                get
                {
                    // Returns the value of the first entry with a matching key; a missing key
                    // yields default(V), e.g. 0 for float, so the caller cannot tell a missing key
                    // from a stored zero.
                    var entry = this.FirstOrDefault(x => x.Key.Equals(key));
                    return entry != null ? entry.Value : default(V);
                }
                set
                {
                    // Assignment only adds: if an entry with the same key already exists, Contains
                    // finds it by key and the new value is discarded, so map[k] = 1 followed by
                    // map[k] = 2 leaves 1. To change a stored value, set Value on the existing
                    // entry.
                    var entry = new AudioHashMapKey<K, V>(key, value);
                    if (!Contains(entry))
                    {
                        Add(entry);
                    }
                }
            }
        }

        /// <summary>
        /// Serialized as a uint32 count followed by that many pairs, each a uint32 key and a float
        /// value.
        /// </summary>
        public class HashMap32Float : AudioHashMap<uint, float>, ISerializable
        {
            public void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                var count = s.ReadUInt32();
                // Clear runs before filling so that reading again replaces the old content.
                // Because the indexer keeps the first value for a key, a duplicate key in the
                // stream drops the later pair, and Count can end up smaller than the stored count.
                Clear();
                for (var i = 0; i < count; ++i)
                {
                    this[s.ReadUInt32()] = s.ReadFloat();
                }
            }

            public void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                // Count is written as the prefix that Read consumes with ReadUInt32, followed by
                // the pairs in list order.
                s.Write(Count);
                foreach (var value in this)
                {
                    s.Write(value.Key);
                    s.Write(value.Value);
                }
            }
        }

        /// <summary>
        /// Same layout as HashMap32Float but with 64-bit keys: Read consumes 4 + 12 × count bytes,
        /// e.g. 28 bytes for two entries.
        /// </summary>
        public class HashMap64Float : AudioHashMap<ulong, float>, ISerializable
        {
            public void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                var count = s.ReadUInt32();
                Clear();
                for (var i = 0; i < count; ++i)
                {
                    this[s.ReadUInt64()] = s.ReadFloat();
                }
            }

            public void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(Count);
                foreach (var value in this)
                {
                    s.Write(value.Key);
                    s.Write(value.Value);
                }
            }
        }

        /// <summary>
        /// Each value is stored as a single byte after its 64-bit key.
        /// </summary>
        public class HashMap64Bool : AudioHashMap<ulong, bool>, ISerializable
        {
            public void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                var count = s.ReadUInt32();
                Clear();
                for (var i = 0; i < count; ++i)
                {
                    // Any nonzero byte reads as true, so a stored 2 becomes true and is written
                    // back as 1.
                    this[s.ReadUInt64()] = s.ReadByte() > 0;
                }
            }

            public void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(Count);
                foreach (var value in this)
                {
                    s.Write(value.Key);
                    s.Write(value.Value ? (byte)1 : (byte)0);
                }
            }
        }

        /// <summary>
        /// Pairs of a 64-bit key and a 32-bit unsigned value; the resource uses this type for
        /// SamplesWeights, which is only in the stream from version 2.
        /// </summary>
        public class HashMap64UInt32 : AudioHashMap<ulong, uint>, ISerializable
        {
            public void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                var count = s.ReadUInt32();
                Clear();
                for (var i = 0; i < count; ++i)
                {
                    this[s.ReadUInt64()] = s.ReadUInt32();
                }
            }

            public void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(Count);
                foreach (var value in this)
                {
                    s.Write(value.Key);
                    s.Write(value.Value);
                }
            }
        }

        /// <summary>
        /// One point of a response curve, stored as five consecutive floats (20 bytes) in the order
        /// Read and Write list them.
        /// </summary>
        public class ResponseCurveData : Serializable
        {
            private float _InputValue;
            public float InputValue
            {
                get => _InputValue;
                set
                {
                    // The check uses ==, so assigning NaN over NaN still counts as a change, since
                    // NaN never equals itself.
                    if (_InputValue == value) return;
                    _InputValue = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(InputValue));
                }
            }

            private float _OutputValue;
            public float OutputValue
            {
                get => _OutputValue;
                set
                {
                    if (_OutputValue == value) return;
                    _OutputValue = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(OutputValue));
                }
            }

            private float _PreviousInputValue;
            public float PreviousInputValue
            {
                get => _PreviousInputValue;
                set
                {
                    if (_PreviousInputValue == value) return;
                    _PreviousInputValue = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(PreviousInputValue));
                }
            }

            private float _PreviousOutputValue;
            public float PreviousOutputValue
            {
                get => _PreviousOutputValue;
                set
                {
                    if (_PreviousOutputValue == value) return;
                    _PreviousOutputValue = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(PreviousOutputValue));
                }
            }

            private float _DeltaRatio;
            public float DeltaRatio
            {
                get => _DeltaRatio;
                set
                {
                    if (_DeltaRatio == value) return;
                    _DeltaRatio = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DeltaRatio));
                }
            }

            public override void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                // Fields are assigned through their setters, so loading sets IsChanged whenever a
                // read value differs from the current one.
                InputValue = s.ReadFloat();
                OutputValue = s.ReadFloat();
                PreviousInputValue = s.ReadFloat();
                PreviousOutputValue = s.ReadFloat();
                DeltaRatio = s.ReadFloat();
            }

            public override void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(InputValue);
                s.Write(OutputValue);
                s.Write(PreviousInputValue);
                s.Write(PreviousOutputValue);
                s.Write(DeltaRatio);
            }
        }

        /// <summary>
        /// Non-generic base for PropertySet entries. It holds the 32-bit key and the payload as an
        /// untyped DataObject, so PropertySet can read and write a mixed list without knowing each
        /// entry's type.
        /// </summary>
        public abstract class ConfigurationEntry : ViewModelBase
        {
            public abstract eDataType DataType { get; }

            private uint _Key;
            public uint Key
            {
                get => _Key;
                set
                {
                    if (_Key == value) return;
                    _Key = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Key));
                }
            }

            private object _DataObject;

            /// <summary>
            /// Hidden from property grids and from System.Text.Json serialization; the typed Data
            /// property of ConfigurationEntry&lt;T&gt; is a view of this same value.
            /// </summary>
            [Browsable(false)]
            [JsonIgnore]
            public object DataObject
            {
                get => _DataObject;
                set
                {
                    if (Equals(_DataObject, value)) return;
                    _DataObject = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(DataObject));
                }
            }

            /// <summary>
            /// Factory used while parsing. It maps a type tag to a fresh entry whose DataObject is
            /// still null, e.g. tag 5 yields a StringConfigurationEntry. Unknown (0) and any tag
            /// above 7 throw NotSupportedException, which aborts the whole PropertySet.Read.
            /// </summary>
            public static ConfigurationEntry FromType(eDataType t)
            {
                switch (t)
                {
                    case eDataType.Boolean:
                        return new BooleanConfigurationEntry();
                    case eDataType.Curve:
                        return new CurveConfigurationEntry();
                    case eDataType.Float:
                        return new FloatConfigurationEntry();
                    case eDataType.LongSet:
                        return new LongSetConfigurationEntry();
                    case eDataType.String:
                        return new StringConfigurationEntry();
                    case eDataType.UInt32:
                        return new UInt32ConfigurationEntry();
                    case eDataType.UInt64:
                        return new UInt64ConfigurationEntry();
                    default:
                        throw new NotSupportedException();
                }
            }

            /// <summary>
            /// Reads this entry's payload format from the wrapper's current position and returns it
            /// boxed; PropertySet stores the result in DataObject.
            /// </summary>
            public abstract object ReadDataNonGeneric(BinaryStreamWrapper s);

            public abstract void WriteDataNonGeneric(BinaryStreamWrapper s, object val);
        }

        /// <summary>
        /// Typed layer that keeps its value in the base DataObject, so Data and DataObject always
        /// refer to the same value.
        /// </summary>
        public abstract class ConfigurationEntry<T> : ConfigurationEntry
        {
            public T Data
            {
                // The cast unboxes DataObject. For a value-type T such as float, reading Data
                // before DataObject is set throws, because null cannot be unboxed.
                get => (T) DataObject;
                set
                {
                    // Assigning through DataObject also sets IsChanged and raises a DataObject
                    // notification; Data then raises its own, so bindings to either name refresh.
                    if (Equals(DataObject, value)) return;
                    DataObject = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Data));
                }
            }

            public abstract T ReadData(BinaryStreamWrapper s);

            public abstract void WriteData(BinaryStreamWrapper s, T val);

            public override object ReadDataNonGeneric(BinaryStreamWrapper s)
            {
                return ReadData(s);
            }

            public override void WriteDataNonGeneric(BinaryStreamWrapper s, object val)
            {
                // The cast throws InvalidCastException if val is not a T, e.g. a boxed int passed
                // to a FloatConfigurationEntry.
                WriteData(s, (T)val);
            }
        }

        public class FloatConfigurationEntry : ConfigurationEntry<float>
        {
            public override eDataType DataType => eDataType.Float;

            public override float ReadData(BinaryStreamWrapper s)
            {
                return s.ReadFloat();
            }

            public override void WriteData(BinaryStreamWrapper s, float val)
            {
                s.Write(val);
            }
        }

        public class UInt32ConfigurationEntry : ConfigurationEntry<uint>
        {
            public override eDataType DataType => eDataType.UInt32;

            public override uint ReadData(BinaryStreamWrapper s)
            {
                return s.ReadUInt32();
            }

            public override void WriteData(BinaryStreamWrapper s, uint val)
            {
                s.Write(val);
            }
        }

        public class UInt64ConfigurationEntry : ConfigurationEntry<ulong>
        {
            public override eDataType DataType => eDataType.UInt64;

            public override ulong ReadData(BinaryStreamWrapper s)
            {
                return s.ReadUInt64();
            }

            public override void WriteData(BinaryStreamWrapper s, ulong val)
            {
                s.Write(val);
            }
        }

        public class BooleanConfigurationEntry : ConfigurationEntry<bool>
        {
            public override eDataType DataType => eDataType.Boolean;

            public override bool ReadData(BinaryStreamWrapper s)
            {
                // Only the byte value 1 reads as true; 0, 2 or any other byte reads as false and
                // is written back as 0.
                return s.ReadByte() == 1;
            }

            public override void WriteData(BinaryStreamWrapper s, bool val)
            {
                s.Write((byte)(val ? 1 : 0));
            }
        }

        public class StringConfigurationEntry : ConfigurationEntry<string>
        {
            public override eDataType DataType => eDataType.String;

            public override string ReadData(BinaryStreamWrapper s)
            {
                // Read and Write pass the same length argument, encoding and byte order to the
                // wrapper's Pascal-string routines, so a value read here is written back in the
                // same form.
                return s.ReadPascalString(32, Encoding.ASCII, ByteOrder.LittleEndian);
            }

            public override void WriteData(BinaryStreamWrapper s, string val)
            {
                s.WritePascalString(val, 32, Encoding.ASCII, ByteOrder.LittleEndian);
            }
        }

        /// <summary>
        /// Payload is a uint32 count followed by that many 20-byte ResponseCurveData records, e.g.
        /// 4 + 3 × 20 = 64 bytes for three points.
        /// </summary>
        public class CurveConfigurationEntry : ConfigurationEntry<List<ResponseCurveData>>
        {
            public override eDataType DataType => eDataType.Curve;

            public override List<ResponseCurveData> ReadData(BinaryStreamWrapper s)
            {
                List<ResponseCurveData> p = new List<ResponseCurveData>();

                var count = s.ReadUInt32();
                for (int i = 0; i < count; ++i)
                {
                    ResponseCurveData result = new ResponseCurveData();
                    // Each record builds its own wrapper over BaseStream, so parsing continues at
                    // whatever position that stream has after the count.
                    result.Read(s.BaseStream);
                    p.Add(result);
                }

                return p;
            }

            public override void WriteData(BinaryStreamWrapper s, List<ResponseCurveData> val)
            {
                // A null list throws here; an empty list writes only the zero count.
                s.Write(val.Count);
                foreach (var value in val)
                {
                    value.Write(s.BaseStream);
                }
            }
        }

        /// <summary>
        /// Payload is a uint32 count followed by that many 64-bit values, kept in stored order with
        /// duplicates allowed.
        /// </summary>
        public class LongSetConfigurationEntry : ConfigurationEntry<List<ulong>>
        {
            public override eDataType DataType => eDataType.LongSet;

            public override List<ulong> ReadData(BinaryStreamWrapper s)
            {
                List<ulong> p = new List<ulong>();

                var count = s.ReadUInt32();
                for (int i = 0; i < count; ++i)
                {
                    p.Add(s.ReadUInt64());
                }

                return p;
            }

            public override void WriteData(BinaryStreamWrapper s, List<ulong> val)
            {
                s.Write(val.Count);
                foreach (var value in val)
                {
                    s.Write(value);
                }
            }
        }

        /// <summary>
        /// A count-prefixed list of typed entries. Each entry is stored as a uint32 key, a uint16
        /// type tag, then the payload that the tag's entry class reads; e.g. a Float entry takes 4
        /// + 2 + 4 = 10 bytes and a Boolean entry 4 + 2 + 1 = 7.
        /// </summary>
        public class PropertySet : Serializable
        {
            public PropertySet()
            {
                // The list is created here because Read clears and fills it in place instead of
                // assigning a new one.
                ConfigEntries = new List<ConfigurationEntry>();
            }

            private List<ConfigurationEntry> _ConfigEntries;
            public List<ConfigurationEntry> ConfigEntries
            {
                get => _ConfigEntries;
                set
                {
                    if (Equals(_ConfigEntries, value)) return;
                    _ConfigEntries = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ConfigEntries));
                }
            }

            public override void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                ConfigEntries.Clear();

                // The count is read straight from the stream through the Gibbed.IO extension,
                // while the rest of the loop reads through s, so both must see the same stream
                // position.
                var count = stream.ReadValueU32();
                for (var i = 0; i < count; i++)
                {
                    var key = s.ReadUInt32();
                    // The tag is read before the payload because it selects which subclass parses
                    // the payload bytes; Key is assigned first, matching the stored order.
                    var entry = ConfigurationEntry.FromType((eDataType)s.ReadUInt16());
                    entry.Key = key;
                    // Storing through DataObject rather than Data works for every entry type
                    // without a generic cast.
                    entry.DataObject = entry.ReadDataNonGeneric(s);
                    ConfigEntries.Add(entry);
                }
            }

            public override void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(ConfigEntries.Count);
                foreach (var conf in ConfigEntries)
                {
                    s.Write(conf.Key);
                    // The tag comes from DataType, not from the runtime value. If DataObject has
                    // the wrong type, the cast in WriteDataNonGeneric fails after the key and tag
                    // have already been written.
                    s.Write((ushort)conf.DataType);
                    conf.WriteDataNonGeneric(s, conf.DataObject);
                }
            }
        }

        /// <summary>
        /// Layout is a uint32 key, a uint32 count, then that many floats; e.g. three values take 4
        /// + 4 + 12 = 20 bytes.
        /// </summary>
        public class InteractiveMusicEntry : Serializable
        {
            public InteractiveMusicEntry()
            {
                Data = new List<float>();
            }

            private uint _Key;
            public uint Key
            {
                get => _Key;
                set
                {
                    if (_Key == value) return;
                    _Key = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Key));
                }
            }

            private List<float> _Data;
            public List<float> Data
            {
                get => _Data;
                set
                {
                    if (Equals(_Data, value)) return;
                    _Data = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Data));
                }
            }

            public override void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                Key = s.ReadUInt32();

                // Data is cleared after Key is read and before the count, so reading the entry
                // again replaces its list rather than appending to it.
                Data.Clear();
                var count = s.ReadUInt32();
                for (var i = 0; i < count; ++i)
                {
                    Data.Add(s.ReadFloat());
                }
            }

            public override void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(Key);
                s.Write(Data.Count);
                foreach (var d in Data)
                {
                    s.Write(d);
                }
            }
        }

        /// <summary>
        /// A uint32 count followed by that many InteractiveMusicEntry records back to back; entries
        /// keep stored order, and duplicate keys are kept.
        /// </summary>
        public class InteractiveMusic : Serializable
        {
            public InteractiveMusic()
            {
                Entries = new List<InteractiveMusicEntry>();
            }

            private List<InteractiveMusicEntry> _Entries;
            public List<InteractiveMusicEntry> Entries
            {
                get => _Entries;
                set
                {
                    if (Equals(_Entries, value)) return;
                    _Entries = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Entries));
                }
            }

            public override void Read(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                Entries.Clear();
                var count = s.ReadUInt32();
                for (var i = 0; i < count; ++i)
                {
                    InteractiveMusicEntry entry = new InteractiveMusicEntry();
                    // The entry reads from the raw stream while the count came through s; the
                    // entry starts right after the count.
                    entry.Read(stream);
                    Entries.Add(entry);
                }
            }

            public override void Write(Stream stream)
            {
                BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

                s.Write(Entries.Count);
                foreach (var entry in Entries)
                {
                    entry.Write(stream);
                }
            }
        }

        // the order of this is important
        private ushort _Version;
        /// <summary>
        /// The interface exposes the 16-bit version widened to uint.
        /// </summary>
        uint IVersionResource.Version => Version;
        public ushort Version
        {
            get => _Version;
            set
            {
                if (_Version == value) return;
                _Version = value;
                IsChanged = true;
                // A notification is also raised under the explicit interface member's full name,
                // so bindings to IVersionResource.Version refresh along with Version.
                OnPropertyChanged("SolneNia.Data.IO.Core.IVersionResource.Version");
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// 64-bit value read directly after the version.
        /// </summary>
        private ulong _ParentKey;
        public ulong ParentKey
        {
            get => _ParentKey;
            set
            {
                if (_ParentKey == value) return;
                _ParentKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ParentKey));
            }
        }

        /// <summary>
        /// Stored as a uint32 count and then the 64-bit values; order and duplicates are preserved.
        /// </summary>
        private List<ulong> _Samples;
        public List<ulong> Samples
        {
            get => _Samples;
            set
            {
                if (Equals(_Samples, value)) return;
                _Samples = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Samples));
            }
        }

        /// <summary>
        /// Count-prefixed list of PropertySets, read right after Samples.
        /// </summary>
        private List<PropertySet> _GlobalConditions;
        public List<PropertySet> GlobalConditions
        {
            get => _GlobalConditions;
            set
            {
                if (Equals(_GlobalConditions, value)) return;
                _GlobalConditions = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GlobalConditions));
            }
        }

        private InteractiveMusic _iMusic;
        public InteractiveMusic iMusic
        {
            get => _iMusic;
            set
            {
                if (Equals(_iMusic, value)) return;
                _iMusic = value;
                IsChanged = true;
                OnPropertyChanged(nameof(iMusic));
            }
        }

        /// <summary>
        /// The seven hash maps from here through vuMeterFacialOverlayModsScale are read and written
        /// in declaration order, and each has its own count prefix.
        /// </summary>
        private HashMap64Float _MoodPitchChange;
        public HashMap64Float MoodPitchChange
        {
            get => _MoodPitchChange;
            set
            {
                if (Equals(_MoodPitchChange, value)) return;
                _MoodPitchChange = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MoodPitchChange));
            }
        }

        private HashMap64Float _MoodFreqPeriods;
        public HashMap64Float MoodFreqPeriods
        {
            get => _MoodFreqPeriods;
            set
            {
                if (Equals(_MoodFreqPeriods, value)) return;
                _MoodFreqPeriods = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MoodFreqPeriods));
            }
        }

        private HashMap64Float _MoodFreqOffsets;
        public HashMap64Float MoodFreqOffsets
        {
            get => _MoodFreqOffsets;
            set
            {
                if (Equals(_MoodFreqOffsets, value)) return;
                _MoodFreqOffsets = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MoodFreqOffsets));
            }
        }

        private HashMap64Float _MoodAttenuations;
        public HashMap64Float MoodAttenuations
        {
            get => _MoodAttenuations;
            set
            {
                if (Equals(_MoodAttenuations, value)) return;
                _MoodAttenuations = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MoodAttenuations));
            }
        }

        private HashMap64Bool _MoodPlays;
        public HashMap64Bool MoodPlays
        {
            get => _MoodPlays;
            set
            {
                if (Equals(_MoodPlays, value)) return;
                _MoodPlays = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MoodPlays));
            }
        }

        /// <summary>
        /// Uses 32-bit keys, unlike the mood maps, which use 64-bit keys.
        /// </summary>
        private HashMap32Float _vuMeterFacialOverlayModsOffset;
        public HashMap32Float vuMeterFacialOverlayModsOffset
        {
            get => _vuMeterFacialOverlayModsOffset;
            set
            {
                if (Equals(_vuMeterFacialOverlayModsOffset, value)) return;
                _vuMeterFacialOverlayModsOffset = value;
                IsChanged = true;
                OnPropertyChanged(nameof(vuMeterFacialOverlayModsOffset));
            }
        }

        private HashMap32Float _vuMeterFacialOverlayModsScale;
        public HashMap32Float vuMeterFacialOverlayModsScale
        {
            get => _vuMeterFacialOverlayModsScale;
            set
            {
                if (Equals(_vuMeterFacialOverlayModsScale, value)) return;
                _vuMeterFacialOverlayModsScale = value;
                IsChanged = true;
                OnPropertyChanged(nameof(vuMeterFacialOverlayModsScale));
            }
        }

        private float _Gain;
        public float Gain
        {
            get => _Gain;
            set
            {
                if (_Gain == value) return;
                _Gain = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Gain));
            }
        }

        private float _Attenuation;
        public float Attenuation
        {
            get => _Attenuation;
            set
            {
                if (_Attenuation == value) return;
                _Attenuation = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Attenuation));
            }
        }

        /// <summary>
        /// This and the three following fields are single raw bytes that this code does not
        /// interpret.
        /// </summary>
        private byte _AggregateGain;
        public byte AggregateGain
        {
            get => _AggregateGain;
            set
            {
                if (_AggregateGain == value) return;
                _AggregateGain = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AggregateGain));
            }
        }

        private byte _PolyphonyDiffersFromBase1;
        public byte PolyphonyDiffersFromBase1
        {
            get => _PolyphonyDiffersFromBase1;
            set
            {
                if (_PolyphonyDiffersFromBase1 == value) return;
                _PolyphonyDiffersFromBase1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PolyphonyDiffersFromBase1));
            }
        }

        private byte _PolyphonyDiffersFromBase2;
        public byte PolyphonyDiffersFromBase2
        {
            get => _PolyphonyDiffersFromBase2;
            set
            {
                if (_PolyphonyDiffersFromBase2 == value) return;
                _PolyphonyDiffersFromBase2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PolyphonyDiffersFromBase2));
            }
        }

        private byte _PolyphonyDiffersFromBase3;
        public byte PolyphonyDiffersFromBase3
        {
            get => _PolyphonyDiffersFromBase3;
            set
            {
                if (_PolyphonyDiffersFromBase3 == value) return;
                _PolyphonyDiffersFromBase3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PolyphonyDiffersFromBase3));
            }
        }

        /// <summary>
        /// A single PropertySet with no outer count, read after the byte fields.
        /// </summary>
        private PropertySet _Properties;
        public PropertySet Properties
        {
            get => _Properties;
            set
            {
                if (Equals(_Properties, value)) return;
                _Properties = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Properties));
            }
        }

        /// <summary>
        /// Only part of the stream when Version is 2 or higher; for version 1 it stays as
        /// constructed, and Write leaves it out.
        /// </summary>
        private HashMap64UInt32 _SamplesWeights;
        public HashMap64UInt32 SamplesWeights
        {
            get => _SamplesWeights;
            set
            {
                if (Equals(_SamplesWeights, value)) return;
                _SamplesWeights = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SamplesWeights));
            }
        }

        /// <summary>
        /// Builds a key from Type for a new, empty resource.
        /// </summary>
        public AudioConfigurationResource() : this(new ResourceKey(Type))
        {
        }

        public AudioConfigurationResource(IResourceKey key) : base(key)
        {
            // Every collection and nested object is created here because Read and Write call into
            // them without null checks.
            Samples = new List<ulong>();
            GlobalConditions = new List<PropertySet>();
            iMusic = new InteractiveMusic();
            MoodPitchChange = new HashMap64Float();
            MoodFreqPeriods = new HashMap64Float();
            MoodFreqOffsets = new HashMap64Float();
            MoodAttenuations = new HashMap64Float();
            MoodPlays = new HashMap64Bool();
            vuMeterFacialOverlayModsOffset = new HashMap32Float();
            vuMeterFacialOverlayModsScale = new HashMap32Float();
            Properties = new PropertySet();
            SamplesWeights = new HashMap64UInt32();

            // A new resource is version 3, so Write emits SamplesWeights and the trailing zero
            // group count.
            Version = 0x3;
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Version is stored before CheckVersion runs, since that call receives this resource
            // and the later version branches depend on the value.
            Version = s.ReadUInt16();
            this.CheckVersion(0x3, 0x1);

            ParentKey = s.ReadUInt64();

            // Collections are cleared and refilled in place, so their property setters do not run
            // and no property notification is raised for them.
            Samples.Clear();
            var sampleCount = s.ReadUInt32();
            for (int index = 0; index < sampleCount; ++index)
            {
                ulong sample = s.ReadUInt64();
                Samples.Add(sample);
            }

            GlobalConditions.Clear();
            var conditionCount = s.ReadUInt32();
            for (int index = 0; index < conditionCount; ++index)
            {
                // Each condition gets a new PropertySet, appended in stream order.
                PropertySet property = new PropertySet();
                property.Read(stream);
                GlobalConditions.Add(property);
            }

            // From here the nested readers take the raw stream, while the scalar fields below go
            // through s, so both must share one position.
            iMusic.Read(stream);

            MoodPitchChange.Read(stream);
            MoodFreqPeriods.Read(stream);
            MoodFreqOffsets.Read(stream);
            MoodAttenuations.Read(stream);
            MoodPlays.Read(stream);
            vuMeterFacialOverlayModsOffset.Read(stream);
            vuMeterFacialOverlayModsScale.Read(stream);

            // Gain and Attenuation take four bytes each, then four single bytes follow, ten bytes
            // in all.
            Gain = s.ReadFloat();
            Attenuation = s.ReadFloat();
            AggregateGain = s.ReadByte();
            PolyphonyDiffersFromBase1 = s.ReadByte();
            PolyphonyDiffersFromBase2 = s.ReadByte();
            PolyphonyDiffersFromBase3 = s.ReadByte();

            Properties.Read(stream);

            // Version gating: a version 1 stream ends after Properties; version 2 adds
            // SamplesWeights; version 3 also adds a group count.
            if (Version >= 2)
            {
                SamplesWeights.Read(stream);
            }

            if (Version >= 3)
            {
                // Only an empty group list can be read. Any nonzero count throws
                // NotSupportedException, and the fields already read stay as loaded.
                var numPropGroups = s.ReadUInt32();
                if (numPropGroups > 0)
                {
                    throw new NotSupportedException("Unable to read version 3 list of audio configuration");
                }
            }
        }

        /// <summary>
        /// Mirrors Read field for field; any change to one method must be made in the other too, or
        /// the stream will not round-trip.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper s = new BinaryStreamWrapper(stream);

            // Write uses the current Version, so a resource loaded from a version 1 stream is
            // written back as version 1, and SamplesWeights is left out even if entries were
            // added.
            s.Write(Version);

            s.Write(ParentKey);
          
            // The count goes first, as the prefix Read takes with ReadUInt32.
            s.Write(Samples.Count);
            foreach (var sample in Samples)
            {
                s.Write(sample);
            }

            s.Write(GlobalConditions.Count);
            foreach (var pair in GlobalConditions)
            {
                // Each PropertySet writes its own count and entries.
                pair.Write(stream);
            }

            iMusic.Write(stream);

            MoodPitchChange.Write(stream);
            MoodFreqPeriods.Write(stream);
            MoodFreqOffsets.Write(stream);
            MoodAttenuations.Write(stream);
            MoodPlays.Write(stream);
            vuMeterFacialOverlayModsOffset.Write(stream);
            vuMeterFacialOverlayModsScale.Write(stream);

            s.Write(Gain);
            s.Write(Attenuation);
            s.Write(AggregateGain);
            s.Write(PolyphonyDiffersFromBase1);
            s.Write(PolyphonyDiffersFromBase2);
            s.Write(PolyphonyDiffersFromBase3);

            Properties.Write(stream);

            if (Version >= 2)
            {
                SamplesWeights.Write(stream);
            }

            if (Version >= 3)
            {
                // Writes the zero group count for version 3, matching Read, which accepts only
                // zero.
                s.Write(0);
            }
        }
    }
}

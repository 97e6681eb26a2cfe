/*
 * Stores instance-to-name pairs and serializes them as a uint version, an int count, then each
 * entry as an 8-byte instance followed by a Pascal32 string. Read refills the existing Entries
 * collection in place, and Write emits the same fields in the same order.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.Package {
    public class NameMapResource : PackedResource, IVersionResource {
        /// <summary>
        /// Fixed resource type id used to build the default key.
        /// </summary>
        public static uint Type = 0x0166038C;

        #region Properties
        private uint _version;
        public uint Version {
            get => _version;
            set {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }

        private ObservableCollection<Entry> _entries;
        public ObservableCollection<Entry> Entries {
            get => _entries;
            set {
                // ObservableCollection compares by reference here, so reassigning the same
                // collection raises nothing, while a new collection with equal contents counts as
                // a change.
                if (Equals(_entries, value)) return;
                _entries = value;
                IsChanged = true;
                OnPropertyChanged("Entries");
            }
        }
        #endregion
        #region Constructor
        public NameMapResource(IResourceKey key) : base(key) {
            Version = 1;
            Entries = new ObservableCollection<Entry>();
        }
        public NameMapResource() : this(new ResourceKey(Type)) {}
        #endregion
        
        #region I/O
        public override void Read(Stream stream) {
            var s = new BinaryStreamWrapper(stream);
            Version = s.ReadUInt32();
            // The version is checked against 1 before any entry is read.
            this.CheckVersion(1);
            var count = s.ReadInt32();
            // Clearing keeps the same collection object, so anything bound to Entries sees a Clear
            // followed by one Add per entry; a zero or negative count leaves it empty.
            Entries.Clear();
            for (var i = 0; i < count; i++) {
                var entry = new Entry();
                entry.Read(stream);
                Entries.Add(entry);
            }
        }

        public override void Write(Stream stream) {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
            // The count is taken from the collection at write time, so it matches the number of
            // entries written next.
            s.Write(Entries.Count);
            foreach (var e in Entries) e.Write(stream);
        }

        #endregion

        public class Entry : Serializable {
            #region Properties
            private ulong _instance;
            public ulong Instance {
                get => _instance;
                set {
                    if (_instance == value) return;
                    _instance = value;
                    IsChanged = true;
                    OnPropertyChanged("Instance");
                }
            }

            private string _name;
            public string Name {
                get => _name;
                set {
                    // Ordinal comparison means a change only in letter case still counts and marks
                    // the entry modified.
                    if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                    _name = value;
                    IsChanged = true;
                    OnPropertyChanged("Name");
                }
            }
            #endregion

            #region I/O
            public override void Read(Stream stream) {
                var s = new BinaryStreamWrapper(stream);
                Instance = s.ReadUInt64();
                Name = s.ReadString(StringType.Pascal32);
            }

            public override void Write(Stream stream) {
                var s = new BinaryStreamWrapper(stream);
                s.Write(Instance);
                s.WriteString(Name, StringType.Pascal32);
            }
            #endregion
        }
    }
}

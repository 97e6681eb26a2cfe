/*
 * Reads and writes a bundle of resources stored in one block: a header, the raw bytes of each
 * record, then tables of 64-bit instances, type/group entries and 24-bit big-endian offsets. Each
 * Record keeps its raw bytes until Data is first read, when the bundle's resource factory builds a
 * resource for its key and parses them. A record never opened is written back byte for byte. Write
 * stores records grouped and sorted by type, then group, and Read rebuilds each key from the group
 * that a record's index falls in.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels.Warehouse;
using System.ComponentModel;
using System.Text.Json.Serialization;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

#nullable disable warnings

namespace SolneNia.Shared
{
    public class RecordBundle : Serializable, IVersionResource, IDisposable
    {
        /// <summary>
        /// Written as the opening tag by Write; Read moves past the same four characters.
        /// </summary>
        private const string LDNB = "LDNB";

        private uint version = 1;
        private uint u1;
        private uint u2;
        private List<Record> records = new List<Record>();

        /// <summary>
        /// Builds an empty resource for a key; records reach it through their bundle when they
        /// first parse their bytes.
        /// </summary>
        private readonly IResourceFactory resourceFactory;

        public RecordBundle() : this(WarehouseResourceClassMap.Instance)
        {

        }

        public RecordBundle(IResourceFactory resourceFactory)
        {
            this.resourceFactory = resourceFactory;
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value) return;
                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public uint U2
        {
            get { return u2; }
            set
            {
                if (u2 == value) return;
                u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        /// <summary>
        /// Equals on two lists compares references, so only a different list object counts as a
        /// change; edits made inside the list do not set IsChanged here.
        /// </summary>
        public List<Record> Records
        {
            get { return records; }
            set
            {
                if (Equals(records, value)) return;
                records = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Records));
            }
        }

        /// <summary>
        /// Unhooks each record from its key's change events, then empties the list.
        /// </summary>
        public void Dispose()
        {
            if (Records != null)
            {
                foreach (var record in Records)
                {
                    record.Dispose();
                }
                Records.Clear();
            }
        }

        /// <summary>
        /// One 12-byte entry of the group table: the type and group shared by a run of records and
        /// the index of that run's first record. The table ends with an extra entry whose
        /// StartIndex equals the record count.
        /// </summary>
        private class TypeGroupHeader
        {
            public uint Type { get; set; }
            public uint Group { get; set; }
            public uint StartIndex { get; set; }

            public override string ToString()
            {
                return $"{Type:X8} {Group:X8} {StartIndex:X8}";
            }
        }

        public class Record : INotifyPropertyChanged, IDisposable
        {
            private byte[] data;
            private PackedResource r;
            /// <summary>
            /// Held weakly and used only to reach the bundle's resource factory.
            /// </summary>
            private WeakReference<RecordBundle> bundleRef;
            public Record(RecordBundle bundle) : this(bundle, new ResourceKey(), null)
            {

            }

            /// <summary>
            /// Returns the unparsed bytes; after Data has been read this is null.
            /// </summary>
            public byte[] GetData()
            {
                return data;
            }

            public Record(RecordBundle bundle, IResourceKey key, byte[] data)
            {
                this.bundleRef = new WeakReference<RecordBundle>(bundle);
                Key = key;
                if (key is ResourceKey rk)
                {
                    rk.PropertyChanged += K_PropertyChanged;
                }
                this.data = data;
            }

            /// <summary>
            /// Keeps the parsed resource in step with the key. A new Type that differs from the
            /// parsed resource's type drops both the bytes and the resource, so the next Data read
            /// builds an empty resource of the new type. A new Instance or Group is copied into the
            /// parsed key. Before the first parse nothing changes, and the kept bytes are later
            /// parsed as the new type.
            /// </summary>
            private void K_PropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                switch (e.PropertyName)
                {
                    case nameof(Key.Type):
                        if (r != null && r.Key.Type != Key.Type)
                        {
                            data = null;
                            r = null;
                            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Data)));
                        }
                        return;
                    case nameof(Key.Instance):
                        if (r != null)
                        {
                            r.Key.Instance = Key.Instance;
                        }
                        return;
                    case nameof(Key.Group):
                        if (r != null)
                        {
                            r.Key.Group = Key.Group;
                        }
                        return;
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private RecordBundle bundle
            {
                get
                {
                    return bundleRef.TryGetTarget(out RecordBundle b) ? b : null;
                }
            }

            /// <summary>
            /// The first read asks the factory for a resource of the key's type and reads the
            /// stored bytes into it. If that throws, the exception is logged and the same bytes are
            /// read again from the start into an UnknownResource. The bytes are dropped after
            /// either path, so later writes serialize the resource.
            /// </summary>
            public IPackedResource Data
            {
                get
                {
                    if (r == null)
                    {
                        r = bundle.resourceFactory.GetResourceInstance(Key);
                        if (data != null)
                        {
                            using var ms = new MemoryStream(data);
                            ms.Position = 0;
                            try
                            {
                                r.Read(ms);
                            }
                            catch (Exception ex)
                            {
                                Logging.BRADATOLog.Instance.Log(ex);

                                ms.Position = 0;
                                r = new UnknownResource(Key);
                                r.Read(ms);
                            }
                            data = null;
                        }
                    }
                    return r;
                }
            }

            [JsonIgnore]
            public IResourceKey Key { get; }

            /// <summary>
            /// Goes through Data, so printing a record parses it.
            /// </summary>
            public override string ToString()
            {
                return Data.ToString();
            }

            /// <summary>
            /// An unparsed record copies its original bytes unchanged; a parsed one is serialized
            /// into a memory stream and then copied.
            /// </summary>
            internal void Write(Stream fs)
            {
                
                if (data != null)
                {
                    fs.Write(data, 0, data.Length);
                    return;
                }

                using var ms = new MemoryStream();
                Data.Write(ms);
                ms.Position = 0;
                ms.CopyTo(fs);
            }

            public void Dispose()
            {
                Key.PropertyChanged -= K_PropertyChanged;
            }
        }

        /// <summary>
        /// Rebuilds Records from the layout Write produces. After the count come three StreamPtr
        /// slots, the group count and a fourth slot. The instances are read from prefaceBegin's
        /// target, followed by groupCount + 1 group entries and count + 1 offsets.
        /// </summary>
        public override void Read(Stream stream)
        {
            Records.Clear();
            var reader = new BinaryStreamWrapper(stream);
            reader.ReadChars(4);
            Version = reader.ReadUInt32();
            this.CheckVersion(3, 0);
            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();
            int count = reader.ReadInt32();
            // Every record needs an 8-byte instance, so a 4,000-byte stream allows at most 500
            // records.
            if (count < 0 || count > stream.Length / sizeof(ulong))
            {
                throw new InvalidDataException($"Invalid record count {count}.");
            }
            var prefaceBegin = StreamPtr.BeginRead(stream, false, false, false);
            var resourceDefBegin = StreamPtr.BeginRead(stream, false, false, false);
            var offsetMapBegin = StreamPtr.BeginRead(stream, false, false, false);
            int groupCount = reader.ReadInt32();
            // Each group entry is 12 bytes and the table holds one entry more than groupCount.
            if (groupCount < 0 || (long)groupCount + 1 > stream.Length / 12)
            {
                throw new InvalidDataException($"Invalid group count {groupCount}.");
            }
            var instancesBegin = StreamPtr.BeginRead(stream, false, false, false);
            offsetMapBegin.End();
            stream.Position = prefaceBegin.AbsoluteOffset();
            ulong[] instances = new ulong[count];
            for (int i = 0; i < count; i++)
            {
                instances[i] = reader.ReadUInt64();
            }
            instancesBegin.End();
            var groups = new TypeGroupHeader[groupCount + 1];
            for (int i = 0; i < groupCount + 1; i++)
            {
                groups[i] = new TypeGroupHeader()
                {
                    Type = reader.ReadUInt32(),
                    Group = reader.ReadUInt32(),
                    StartIndex = reader.ReadUInt32()
                };
            }
            resourceDefBegin.End();
            // Record i spans offsets[i] to offsets[i + 1], measured from offsetMapBegin; offsets
            // 0x000000, 0x000040 and 0x000058 give two records of 64 and 24 bytes.
            int[] offsets = new int[count + 1];
            for (int i = 0; i < count + 1; i++)
            {
                var offset = readInt24BE(stream);
                offsets[i] = offset;
            }
            int currentGroupId = 0;
            var currentGroup = groups[currentGroupId];
            for (int i = 0; i < count; i++)
            {
                // Moves to the next group when its StartIndex is reached. Groups with no records
                // in between are all passed over before the record is read.
                while (currentGroupId + 1 < groups.Length && groups[currentGroupId + 1].StartIndex == i)
                {
                    currentGroup = groups[++currentGroupId];
                }


                int ofB = offsets[i];
                int ofE = offsets[i + 1];
                // Rejects a record that ends before it starts or that runs past the end of the
                // stream.
                if (ofE < ofB || offsetMapBegin.AbsoluteOffset() + ofE > stream.Length)
                {
                    throw new InvalidDataException($"Invalid record offsets {ofB:X6}-{ofE:X6}.");
                }
                stream.Seek(offsetMapBegin.AbsoluteOffset() + ofB, SeekOrigin.Begin);

                // The key takes its type and group from the current group and its instance from
                // the record's own slot.
                Records.Add(new Record(this, new ResourceKey(currentGroup.Type, currentGroup.Group, instances[i]), reader.ReadBytes(ofE - ofB)));
            }
            // The records end where the closing offset points, also when there are none.
            stream.Position = offsetMapBegin.AbsoluteOffset() + offsets[count];
            // Moves past the zero padding that Write adds after the record data.
            alignStream(stream, 8);
            prefaceBegin.End();
            // Leaves the stream at its end once every table has been read.
            stream.Position = stream.Length;
        }

        /// <summary>
        /// Writes the header with StreamPtr slots, then the record data, then the instance, group
        /// and offset tables, ending each slot where the block it marks begins. Records within a
        /// group keep their list order, but groups are sorted, so a later Read can return them in a
        /// different order than Records held.
        /// </summary>
        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.WriteChars(LDNB);
            writer.Write(Version);
            writer.Write(U1);
            writer.Write(U2);
            writer.Write(Records.Count);
            var orderedGroups = Records.GroupBy(x => (x.Key.Type, x.Key.Group)).OrderBy(x => x.Key.Type).ThenBy(x => x.Key.Group).ToArray();
            var prefaceBegin = StreamPtr.BeginWrite(stream, false, false);
            var resourceDefBegin = StreamPtr.BeginWrite(stream, false, false);
            var offsetMapBegin = StreamPtr.BeginWrite(stream, false, false);
            // The count excludes the closing group entry that is added after the loop.
            writer.Write(orderedGroups.Length);
            var instancesBegin = StreamPtr.BeginWrite(stream, false, false);
            var offsets = new List<int>();
            var instances = new List<ulong>();
            // Record data starts here, and every offset is measured from this position.
            offsetMapBegin.End();
            uint currentStartIndex = 0;
            var groups = new List<TypeGroupHeader>();
            foreach (var rg in orderedGroups)
            {
                groups.Add(new TypeGroupHeader()
                {
                    Type = rg.Key.Type,
                    Group = rg.Key.Group,
                    StartIndex = currentStartIndex
                });
                foreach (var r in rg)
                {
                    // Offsets are stored in 24 bits, so each must stay below 16,777,216;
                    // writeInt24BE keeps only the low three bytes.
                    offsets.Add((int)(stream.Position - offsetMapBegin.AbsoluteOffset()));
                    instances.Add(r.Key.Instance);
                    r.Write(stream);

                    currentStartIndex++;
                }
            }
            offsets.Add((int)(stream.Position - offsetMapBegin.AbsoluteOffset()));
            // Closing entry with Type and Group of zero, whose StartIndex equals the record count.
            groups.Add(new TypeGroupHeader()
            {
                StartIndex = currentStartIndex
            });
            // Pads the data with zeros to an 8-byte boundary; the instance table follows.
            alignStream(stream, 8);
            prefaceBegin.End();
            foreach (var instance in instances)
            {
                writer.Write(instance);
            }
            instancesBegin.End();
            foreach (var group in groups)
            {
                writer.Write(group.Type);
                writer.Write(group.Group);
                writer.Write(group.StartIndex);
            }
            resourceDefBegin.End();
            foreach (var of in offsets)
            {
                writeInt24BE(stream, of);
            }
        }

        /// <summary>
        /// Counts the bytes up to the next multiple of alignmentMask + 1, so the mask must be one
        /// less than a power of two. For position 13 and mask 7, -13 &amp; 7 = 3, and 13 + 3 = 16;
        /// an already aligned position gives 0.
        /// </summary>
        protected long PaddingCount(long nCurPos, uint alignmentMask)
        {
            //align to either 4 bytes, 8 bytes, etc.
            return (-nCurPos) & (alignmentMask);
        }

        /// <summary>
        /// At the end of the stream it writes zero bytes; inside existing data it only seeks past
        /// them, so Read and Write can share it.
        /// </summary>
        private void alignStream(
            Stream fs, uint alignment = 8
        )
        {
            var paddingCount = PaddingCount(fs.Position, alignment - 1);
            if (fs.Position == fs.Length)
            {
                var padding = new byte[paddingCount];
                fs.Write(padding, 0, padding.Length);
            }
            else
            {
                fs.Seek(paddingCount, SeekOrigin.Current);
            }
        }

        /// <summary>
        /// On a little-endian machine the three bytes are reversed into the low bytes of an int, so
        /// 01 02 03 gives 0x010203 = 66051, within 0 to 16,777,215.
        /// </summary>
        private int readInt24BE(Stream s)
        {
            byte[] buffer = new byte[3];
            s.Read(buffer);

            return BitConverter.ToInt32(new byte[4] { buffer[2], buffer[1], buffer[0], 0 });
        }

        /// <summary>
        /// On a little-endian machine this writes the low three bytes, most significant first, so
        /// 66051 becomes 01 02 03.
        /// </summary>
        private void writeInt24BE(Stream s, int i)
        {
            var arr = BitConverter.GetBytes(i);
            s.Write(new byte[] { arr[2], arr[1], arr[0] });
        }
    }
}

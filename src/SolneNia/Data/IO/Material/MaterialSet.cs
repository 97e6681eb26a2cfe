/*
 * Serializes a material set: a tag, a version, a name hash, a default material value and a
 * count-prefixed list of MaterialSetEntry records that each write themselves to the same stream.
 * After ReadData the entries stay in file order, and WriteData sorts them by variant and then by
 * state before emitting them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.Material
{
    public class MaterialSet : LinkedResource, IVersionResource
    {
        public static uint Type = 0x2019972;
        /// <summary>
        /// Starts at 0x300, the version ReadData checks with CheckVersion.
        /// </summary>
        private uint version = 0x300;
        private uint name_hash;
        private uint default_material;
        private List<MaterialSetEntry> entries = new List<MaterialSetEntry>();

        public MaterialSet(IResourceKey key) : base(key)
        {
        }

        public MaterialSet() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get => version;
            set
            {
                if (version == value) return;
                version = value;
                IsChanged = true;
                OnPropertyChanged("Version");
            }
        }

        public uint NameHash
        {
            get => name_hash;
            set
            {
                if (name_hash == value) return;
                name_hash = value;
                IsChanged = true;
                OnPropertyChanged("NameHash");
            }
        }

        public uint DefaultMaterial
        {
            get => default_material;
            set
            {
                if (default_material == value) return;
                default_material = value;
                IsChanged = true;
                OnPropertyChanged("DefaultMaterial");
            }
        }

        public List<MaterialSetEntry> Entries
        {
            get => entries;
            set
            {
                if (Equals(entries, value)) return;
                entries = value;
                IsChanged = true;
                OnPropertyChanged("Entries");
            }
        }

        protected override string Tag => "MTST";

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var strm = new BinaryStreamWrapper(stream);
            WriteTag(stream);
            strm.Write(Version);
            strm.Write(NameHash);
            strm.Write(DefaultMaterial);
            // The count is written before sorting; sorting reorders the list but never changes its
            // size.
            strm.Write(Entries.Count);

            // SortVariants assigns a new list through the Entries setter, so every write also sets
            // IsChanged and raises an Entries notification.
            SortVariants();

            foreach (var e in Entries)
            {
                e.Write(stream, references);
            }
        }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var strm = new BinaryStreamWrapper(stream);
            ReadTag(stream);
            // Reading goes through the property setters, so fields that differ from their current
            // values raise notifications and mark the set changed.
            Version = strm.ReadUInt32();
            this.CheckVersion(0x300);
            NameHash = strm.ReadUInt32();
            DefaultMaterial = strm.ReadUInt32();
            // A count of zero or less leaves the list empty.
            var count = strm.ReadInt32();
            Entries = new List<MaterialSetEntry>();
            for (var index = 0; index < count; ++index)
            {
                var materialSetEntry = new MaterialSetEntry();
                materialSetEntry.Read(stream, references);
                Entries.Add(materialSetEntry);
            }
        }

        public void SortVariants()
        {
            // OrderBy and ThenBy are stable: entries (variant 2, state 1), (1, 5), (1, 3) become
            // (1, 3), (1, 5), (2, 1), and exact duplicates keep their relative order.
            Entries = Entries.OrderBy(x => x.VariantId).ThenBy(x => x.StateId).ToList();
        }
    }
}

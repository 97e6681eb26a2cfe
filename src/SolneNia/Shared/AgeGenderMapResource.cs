/*
 * Holds a list of age/gender/species sets, each with a list of 64-bit instance ids, and converts
 * it to and from a versioned binary layout. Read fills Sets from a stream. Write rebuilds the same
 * layout and recomputes the shared per-set instance count, SetLength, from the current lists.
 * GetSet finds or adds a set for a flags/species pair, and DisplayName summarises the sets.
 * Setters mark the resource changed and raise notifications, but editing the lists in place does
 * not.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;

namespace SolneNia.Shared
{
    public class AgeGenderMapResource : PackedResource, IVersionResource, IDisplayName
    {
        public class InstanceItem
        {
            public ulong Instance { get; set; }
            /// <summary>
            /// Asks CASResourceNameLookup for a name and, when it returns null, falls back to 16
            /// upper-case hex digits, e.g. instance 0x1A gives 000000000000001A.
            /// </summary>
            public string Name
            {
                get
                {
                    var ret = CASResourceNameLookup.GetName(Instance);
                    if (ret == null)
                        ret = $"{Instance:X16}";
                    return ret;
                }
            }
            public override string ToString() => Name;
        }
        public class Item
        {
            public Item()
            {
                Instances = new List<InstanceItem>();
                AgeGenderFlags = new Data.IO.CAS.AgeGenderFlags(0);
            }
            public Data.IO.CAS.AgeGenderFlags AgeGenderFlags { get; set; }
            public Data.IO.CAS.Species Species { get; set; }
            public List<InstanceItem> Instances { get; set; }
            public uint U1 { get; set; }
            public override string ToString() => $"Item: {AgeGenderFlags.CondensedFormat()} {Species}";
        }
        public static uint Type = 0x10FAF71;

        private List<Item> sets;
        /// <summary>
        /// A single instance count shared by every set, not a per-set length.
        /// </summary>
        private int setLength = 0;
        private uint version = 3;

        public AgeGenderMapResource(IResourceKey key)
            : base(key)
        {
            Sets = new List<Item>();
        }

        public AgeGenderMapResource()
            : this(new ResourceKey(Type))
        {

        }

        public List<Item> Sets
        {
            get { return sets; }
            set
            {
                // Equals on two lists compares references, so a different list with equal contents
                // still counts as a change; DisplayName is notified too because it is built from
                // Sets.
                if (Equals(sets, value)) 
                    return;

                sets = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged();
            }
        }

        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value)
                    return;

                version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public int SetLength
        {
            get => setLength;
            private set
            {
                if (setLength == value)
                    return;

                setLength = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public string DisplayName
        {
            get
            {
                if (Sets.Any() == false)
                    return "Empty";

                // Sets with species 0 are left out of the summary, yet u1 comes from the first set
                // even when that set has species 0.
                var species = Sets.Select(x => x.Species).Where(x => (int)x != 0).Distinct().ToArray();
                var u1 = Sets.Select(x => x.U1).FirstOrDefault();
                // With one distinct species the result reads like "Human 00000000 [a], [b]";
                // otherwise each set is bracketed on its own. If every species is 0, the join is
                // empty and an empty string is returned.
                if (species.Length == 1)
                    return
                        $"{species[0]} {u1:X8}{string.Join(",", Sets.Where(x => (int)x.Species != 0).Select(x => " [" + x.AgeGenderFlags.CondensedFormat() + "]"))}";
                return string.Join(", ", Sets.Where(x => (int)x.Species != 0).Select(x => $"[{x.Species} {x.U1:X8} {x.AgeGenderFlags.CondensedFormat()}]"));
            }
        }

        /// <summary>
        /// Matches on both the flag value and the species and returns the first hit. A created set
        /// gets a copy of the flag value, U1 of 0 and no instances. Without createIfNotPresent, a
        /// miss returns null.
        /// </summary>
        public Item GetSet(Data.IO.CAS.AgeGenderFlags ag, Data.IO.CAS.Species species, bool createIfNotPresent)
        {
            var idx = Sets.FirstOrDefault(x => x.AgeGenderFlags.Value == ag.Value && x.Species == species);
            if (idx == null && createIfNotPresent)
            {
                idx = new Item()
                {
                    AgeGenderFlags = new Data.IO.CAS.AgeGenderFlags(0) { Value = ag.Value},
                    Species = species
                };
                Sets.Add(idx);
            }
            return idx;
        }


        /// <summary>
        /// Deserializes from a stream.
        /// </summary>
        /// <param name="stream">The source stream to read from.</param>
        public override void Read(Stream stream)
        {
            var r = new Data.IO.Util.BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(3);
            var itemCount = r.ReadInt32();

            SetLength = r.ReadInt32();

            // Clearing first makes a second Read replace the sets instead of appending to them.
            Sets.Clear();
            for(int i = 0; i < itemCount; i++)
            {
                var item = new Item();
                item.AgeGenderFlags.Value = r.ReadUInt32();
                // Version 1 stores no species, which then defaults to Human. Versions below 3
                // store no U1, which stays 0. At version 3 with SetLength 3, each set takes
                // 4+4+4+3*8 = 36 bytes.
                if(Version > 1)
                {
                    item.Species = (Data.IO.CAS.Species)r.ReadUInt32();
                }
                else
                {
                    item.Species = Data.IO.CAS.Species.Human;
                }
                if (Version > 2)
                {
                    item.U1 = r.ReadUInt32();
                }



                for (int e= 0; e < SetLength; e++) {
                    item.Instances.Add(new InstanceItem() { Instance = r.ReadUInt64()} );
                }

                Sets.Add(item);
            }
        }

        /// <summary>
        /// Serializes to a stream.
        /// </summary>
        /// <param name="stream">The destination stream to write to.</param>
        public override void Write(Stream stream)
        {
            var w = new Data.IO.Util.BinaryStreamWrapper(stream);
            w.Write(Version);
            w.Write(Sets.Count);
            // Every set is written with exactly SetLength entries, the length of the longest list.
            // Assigning it here can mark the resource changed.
            SetLength = Sets.Any() ? Sets.Max(x => x.Instances.Count()) : 0;
            w.Write(SetLength);
            foreach (var i in Sets)
            {
                w.Write(i.AgeGenderFlags.Value);
                if(Version > 1)
                    w.Write((uint)i.Species);
                if(Version > 2)
                    w.Write(i.U1);

                // Shorter lists are padded with ulong.MaxValue: with counts 1 and 3, the first set
                // writes its id and then two MaxValue entries, which Read later turns into
                // InstanceItems.
                for (int ix=0; ix< SetLength; ix++)
                    w.Write(ix < i.Instances.Count ? i.Instances.ElementAt(ix).Instance : ulong.MaxValue);
            }
        }
    }
}

/*
 * Models a CAS preset resource and converts it to and from a binary layout whose fields depend on
 * Version. Read fills the object through its property setters, so loading raises notifications and
 * marks IsChanged. Write emits the same fields in the same order under the same version tests, so
 * a value survives a round trip only if its version gate lets it through. Sculpts, Modifiers and
 * Tags hold nested items. DisplayName derives a label from the name key, species, region,
 * archetype, tags and age/gender flags.
 */
using SolneNia.Shared;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO.CAS
{
    public class CASPreset : PackedResource, IVersionResource, IDisplayName, ISpecies, IAgeGenderFlags, ICASTagList
    {
        /// <summary>
        /// Resource type id that the parameterless constructor uses to build the preset's key.
        /// </summary>
        public static uint Type = 0xEAF847ED;

        private uint version = default;
        private AgeGenderFlags ageGenderFlags = default;
        private SimRegion region = default;
        private ArchetypeFlags archetpye = default;
        private float displayIndex = default;
        private uint presetNameKey = default;
        private uint bodyFrameGender = default;
        private Species species = default;
        private uint bodySubType = default;
        private uint presetDescKey = default;
        private List<Sculpt> sculpts = default;
        private List<Modifier> modifiers = default;
        private byte isPhisyiqueSet = default;    //Affects the weight of the body
        private float chanceForRandom = default;
        private float heavyValue = default;
        private float fitValue = default;
        private float leanValue = default;
        private float bonyValue = default;
        /// <summary>
        /// From Version 12 on, a nonzero value means a part instance and a body type follow on
        /// disk.
        /// </summary>
        private byte isPartSet = default;
        private ulong casPartInstance = default;
        private BodyType partBodyType = default;
        /// <summary>
        /// This is the only list initialized at its declaration; Sculpts and Modifiers get theirs
        /// in the constructor.
        /// </summary>
        private List<Tag> tags = new List<Tag>();

        #region SolneNia wrapper properties
        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                    return;
                version = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public AgeGenderFlags AgeGenderFlags
        {
            get => ageGenderFlags;
            set
            {
                if (Equals(ageGenderFlags, value))
                    return;
                ageGenderFlags = value;
                IsChanged = true;
                // AgeGenderFlags, Region, Archetype, PresetNameKey, Species and Tags all feed
                // DisplayName, so their setters raise a notification for it as well as for
                // themselves.
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public SimRegion Region
        {
            get => region;
            set
            {
                if (region == value)
                    return;
                region = value;
                IsChanged = true;
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public ArchetypeFlags Archetype
        {
            get => archetpye;
            set
            {
                if (archetpye == value)
                    return;
                archetpye = value;
                IsChanged = true;
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public float DisplayIndex
        {
            get => displayIndex;
            set
            {
                if (displayIndex == value)
                    return;
                displayIndex = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint PresetNameKey
        {
            get => presetNameKey;
            set
            {
                if (presetNameKey == value)
                    return;
                presetNameKey = value;
                IsChanged = true;
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public uint BodyFrameGender
        {
            get => bodyFrameGender;
            set
            {
                if (bodyFrameGender == value)
                    return;
                bodyFrameGender = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public Species Species
        {
            get => species;
            set
            {
                if (species == value)
                    return;
                species = value;
                IsChanged = true;
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by bodySubType. It is stored on disk only when Version is 9 or higher.
        /// </summary>
        public uint BodySubType
        {
            get => bodySubType;
            set
            {
                if (bodySubType == value)
                    return;
                bodySubType = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public uint PresetDescKey
        {
            get => presetDescKey;
            set
            {
                if (presetDescKey == value)
                    return;
                presetDescKey = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<Sculpt> Sculpts
        {
            get => sculpts;
            set
            {
                if (Equals(sculpts, value))
                    return;
                sculpts = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<Modifier> Modifiers
        {
            get => modifiers;
            set
            {
                if (Equals(modifiers, value))
                    return;
                modifiers = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte IsPhisyiqueSet
        {
            get => isPhisyiqueSet;
            set
            {
                if (isPhisyiqueSet == value)
                    return;
                isPhisyiqueSet = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float ChanceForRandom
        {
            get => chanceForRandom;
            set
            {
                if (chanceForRandom == value)
                    return;
                chanceForRandom = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float HeavyValue
        {
            get => heavyValue;
            set
            {
                if (heavyValue == value)
                    return;
                heavyValue = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float FitValue
        {
            get => fitValue;
            set
            {
                if (fitValue == value)
                    return;
                fitValue = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float LeanValue
        {
            get => leanValue;
            set
            {
                if (leanValue == value)
                    return;
                leanValue = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public float BonyValue
        {
            get => bonyValue;
            set
            {
                if (bonyValue == value)
                    return;
                bonyValue = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public byte IsPartSet
        {
            get => isPartSet;
            set
            {
                if (isPartSet == value)
                    return;
                isPartSet = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public ulong CASPartInstance
        {
            get => casPartInstance;
            set
            {
                if (casPartInstance == value)
                    return;
                casPartInstance = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public BodyType PartBodyType
        {
            get => partBodyType;
            set
            {
                if (partBodyType == value)
                    return;
                partBodyType = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public List<Tag> Tags
        {
            get => tags;
            set
            {
                if (Equals(tags, value))
                    return;
                tags = value;
                IsChanged = true;
                OnPropertyChanged("DisplayName");
                OnPropertyChanged();
            }
        }

        public string DisplayName
        {
            get
            {
                // Text found in the global string table under PresetNameKey wins; only when it is
                // null or empty is a label built.
                string str = AppModel.Instance.GlobalStringTable.GetValue(PresetNameKey);
                if (string.IsNullOrEmpty(str))
                {
                    // Starts from the Species enum name in upper case, and only a HUMAN species
                    // lets the tags change it.
                    string speciesName = $"{Species}".ToUpper();
                    var occultTags = Tags.Where(x => x.Category == TagCategory.Occult);
                    if(speciesName == "HUMAN")
                    {
                        // For a human preset, a single occult tag supplies the name with its
                        // "Occult_" prefix stripped, so Occult_Human gives "HUMAN". With zero
                        // occult tags, or several that exclude Occult_Human, the name becomes
                        // "OCCULT". Several tags that include Occult_Human keep "HUMAN".
                        if(occultTags.Count() == 1)
                        {
                            speciesName = occultTags.First().TagValue.ToString().Replace("Occult_", "").ToUpper();
                        }
                        else if (!occultTags.Any(x => x.TagValue == TagValue.Occult_Human))
                        {
                            speciesName = "OCCULT";
                        }
                    }
                    // A name from CASResourceNameLookup for the key takes precedence over the
                    // built label of species, region, archetype and condensed age/gender flags.
                    // The archetype is left out when it is ALL or zero, which leaves two spaces
                    // before the parenthesis.
                    str = CASResourceNameLookup.GetName(Key) ?? $"{speciesName} {Region} {(Archetype == ArchetypeFlags.ALL || Archetype == 0 ? "" : Archetype)} ({AgeGenderFlags.CondensedFormat()})";
                }
                return str;
            }
        }
        #endregion

        /// <summary>
        /// Builds a key from Type and hands it to the keyed constructor.
        /// </summary>
        public CASPreset() : this(new ResourceKey(Type)) { }

        public CASPreset(IResourceKey key) : base(key)
        {
            // Defaults go through the setters, so a new preset is already marked changed, since
            // Version moves from 0 to 12. It is written in the version 12 layout unless Version is
            // changed first.
            Version = 12;
            AgeGenderFlags = new AgeGenderFlags(0);
            Modifiers = new List<Modifier>();
            Sculpts = new List<Sculpt>();
        }

        /// <summary>
        /// Later steps test Version, so it must be read first. Version 11 and up adds
        /// BodyFrameGender, 8 and up adds Species, and 9 and up adds BodySubType and drops the
        /// per-sculpt and per-modifier region. Version 11 also widens tag values to 32 bits, and 12
        /// adds the part-set block.
        /// </summary>
        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            // Version is passed to CheckVersion with 12, the highest version that any test in Read
            // or Write handles.
            this.CheckVersion(12);
            // AgeGenderFlags is updated in place through its Value, so this preset's own setter
            // and its DisplayName notification are not triggered.
            AgeGenderFlags.Value = reader.ReadUInt32();
            if(Version >= 11)
            {
                BodyFrameGender = reader.ReadUInt32();
            }
            if(Version >= 8)
            {
                Species = (Species)reader.ReadUInt32();
            }
            Region = (SimRegion)reader.ReadUInt32();
            if(Version >= 9)
            {
                BodySubType = reader.ReadUInt32();
            }
            Archetype = (ArchetypeFlags)reader.ReadUInt32();
            DisplayIndex = reader.ReadFloat();
            PresetNameKey = reader.ReadUInt32();
            PresetDescKey = reader.ReadUInt32();
            uint sculptCount = reader.ReadUInt32();
            // Clearing first keeps entries from an earlier read out of the list. Clear and Add on
            // the list raise no notification from this class.
            Sculpts.Clear();
            for(int i = 0; i < sculptCount; i++)
            {
                Sculpt sculpt = new Sculpt();
                sculpt.Instance = reader.ReadUInt64();
                // Before version 9 each sculpt carries its own region after the 64-bit instance,
                // making 12 bytes per entry instead of 8.
                if(Version < 9)
                {
                    sculpt.Region = (SimRegion)reader.ReadUInt32();
                }
                Sculpts.Add(sculpt);
            }

            // The same counter variable is reused for the modifier count and later for the tag
            // count.
            sculptCount = reader.ReadUInt32();
            Modifiers.Clear();

            for (int i = 0; i < sculptCount; i++)
            {
                Modifier modifier = new Modifier();
                // Each modifier is an instance, a float weight and, before version 9, a region: 16
                // or 12 bytes.
                modifier.Instance = reader.ReadUInt64();
                modifier.Weight = reader.ReadFloat();
                if (Version < 9)
                {
                    modifier.Region = (SimRegion)reader.ReadUInt32();
                }
                Modifiers.Add(modifier);
            }

            IsPhisyiqueSet = reader.ReadByte();
            // The four physique floats are present only when the flag byte is nonzero, in the
            // order heavy, fit, lean, bony.
            if(IsPhisyiqueSet > 0)
            {
                HeavyValue = reader.ReadFloat();
                FitValue = reader.ReadFloat();
                LeanValue = reader.ReadFloat();
                BonyValue = reader.ReadFloat();
            }
            // Before version 12 no part-set byte exists, so IsPartSet and the fields it guards
            // keep their previous values.
            if (Version >= 12)
            {
                IsPartSet = reader.ReadByte();
                if (isPartSet > 0)
                { 
                    CASPartInstance = reader.ReadUInt64();
                    PartBodyType = (BodyType)reader.ReadUInt32();
                }
            }
            ChanceForRandom = reader.ReadFloat();
            sculptCount = reader.ReadUInt32();
            Tags.Clear();
            for (int i = 0; i < sculptCount; i++)
            {
                Tag tag = new Tag();
                tag.Category = (TagCategory)reader.ReadUInt16();
                // Tag values are 16 bits before version 11 and 32 bits from then on, while the
                // category is 16 bits in every version.
                if (Version < 11)
                {
                    tag.TagValue = (TagValue)reader.ReadUInt16();
                }
                else
                {
                    tag.TagValue = (TagValue)reader.ReadUInt32();
                }
                Tags.Add(tag);
            }
        }

        /// <summary>
        /// Mirrors Read field by field under the same Version tests, so Version, not which values
        /// are set, decides the layout. With Version 10, Species and BodySubType are written,
        /// BodyFrameGender and the part-set block are skipped, sculpts and modifiers carry no
        /// region, and tag values are cut to 16 bits.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.Write(AgeGenderFlags.Value);
            if (Version >= 11)
            {
                writer.Write(BodyFrameGender);
            }
            if (Version >= 8)
            {
                writer.Write((uint)Species);
            }
            writer.Write((uint)Region);
            if (Version >= 9)
            {
                writer.Write(BodySubType);
            }
            writer.Write((uint)Archetype);
            writer.Write(DisplayIndex);
            writer.Write(PresetNameKey);
            writer.Write(PresetDescKey);
            writer.Write(Sculpts.Count);
            foreach (var sculpt in Sculpts)
            {
                writer.Write(sculpt.Instance);
                if (Version < 9)
                {
                    writer.Write((uint)sculpt.Region);
                }
            }
            writer.Write(Modifiers.Count);
            foreach (var modifier in Modifiers)
            {
                writer.Write(modifier.Instance);
                writer.Write(modifier.Weight);
                if (Version < 9)
                {
                    writer.Write((uint)modifier.Region);
                }
            }
            writer.Write(IsPhisyiqueSet);
            // Physique floats are written only when IsPhisyiqueSet is nonzero, matching Read,
            // while the values stay on the object either way.
            if (IsPhisyiqueSet > 0)
            {
                writer.Write(HeavyValue);
                writer.Write(FitValue);
                writer.Write(LeanValue);
                writer.Write(BonyValue);
            }
            if (Version >= 12)
            {
                writer.Write(IsPartSet);
                if (isPartSet > 0)
                {
                    writer.Write(CASPartInstance);
                    writer.Write((uint)PartBodyType);
                }
            }
            writer.Write(ChanceForRandom);
            writer.Write(Tags.Count);
            foreach (var tag in Tags)
            {
                writer.Write((ushort)tag.Category);
                if (Version < 11)
                {
                    // Casting to ushort keeps only the low 16 bits, so a tag value above 0xFFFF
                    // changes when written in the pre-11 layout.
                    writer.Write((ushort)tag.TagValue);
                }
                else
                {
                    writer.Write((uint)tag.TagValue);
                }
            }
        }

        /// <summary>
        /// One sculpt reference: a 64-bit instance and, for files before version 9, a region.
        /// Setting Instance also raises a notification for Name, since Name is looked up from it.
        /// </summary>
        public class Sculpt : ViewModelBase
        {
            private ulong instance = default;
            private SimRegion region = default;
            public ulong Instance
            {
                get => instance;
                set
                {
                    if (instance == value)
                        return;
                    instance = value;
                    IsChanged = true;
                    OnPropertyChanged("Name");
                    OnPropertyChanged();
                }
            }

            public SimRegion Region
            {
                get => region;
                set
                {
                    if (region == value)
                        return;
                    region = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            public String Name
            {
                // Both sculpts and modifiers look up their name under SimModifierResource.Type.
                // The result can be null, which ToString handles.
                get => CASResourceNameLookup.GetName(SimModifierResource.Type, Instance);
            }

            /// <summary>
            /// Falls back to the instance as 16 hex digits when no name is found.
            /// </summary>
            public override string ToString()
                => $"{Name ?? Instance.ToString("X16")}";
        }

        /// <summary>
        /// A sculpt reference plus a float weight; Read and Write place the weight between the
        /// instance and the optional region.
        /// </summary>
        public class Modifier : Sculpt
        {
            private float weight = default;
            public float Weight
            {
                get => weight;
                set
                {
                    if (weight == value)
                        return;
                    weight = value;
                    IsChanged = true;
                    OnPropertyChanged();
                }
            }

            /// <summary>
            /// Puts the weight first, so 0.5 gives "0.5: " followed by the name or the hex
            /// instance.
            /// </summary>
            public override string ToString() => $"{Weight}: {base.ToString()}";
        }
    }
}

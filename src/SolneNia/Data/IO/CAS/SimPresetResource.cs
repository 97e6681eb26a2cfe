/*
 * Holds one sim preset record in memory and converts it to and from its binary form. Read and
 * Write walk the same field order, and both use Version to decide which fields exist. U1 through
 * VariantThumbnailInstance are present only from version 5 on, and tags only above version 1, with
 * 16-bit tag values at version 2. Each property setter skips equal values; otherwise it marks
 * IsChanged and raises a change notification, so loading through Read flags fields as changed too.
 * DisplayName and SortField are derived from Tags and SortOrder, whose setters also announce those
 * names.
 */
using System.ComponentModel;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using System.Linq;

using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Data.IO.CAS
{
    public class SimPresetResource : PackedResource, IVersionResource, ISwatchResource, ISwatchColors, ISpecies, IAgeGenderFlags, ICASTagList, IDisplayName
    {
        /// <summary>
        /// Defaults to version 5 so a new preset is written with the full layout. SwatchColors is
        /// created here because Read clears and fills the existing list rather than assigning a new
        /// one.
        /// </summary>
        public SimPresetResource(IResourceKey key)
            : base(key)
        {
            // Initialize Values
            AgeGenderFlags = new AgeGenderFlags(0);
            Version = 5;
            SwatchColors = new();
        }

        /// <summary>
        /// Builds a key from the static Type so a fresh preset carries the preset resource type.
        /// </summary>
        public SimPresetResource()
            : this(new ResourceKey(Type))
        {
        }

        #region IVersionResource

        private uint version;
        public uint Version
        {
            get { return version; }
            set
            {
                if (version == value)
                    return;

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        #endregion

        #region Sim Information

        private AgeGenderFlags ageGenderFlags;
        public AgeGenderFlags AgeGenderFlags
        {
            get { return ageGenderFlags; }
            set
            {
                if (Equals(ageGenderFlags, value))
                    return;

                ageGenderFlags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AgeGenderFlags));
            }
        }

        private Species species;
        public Species Species
        {
            get { return species; }
            set
            {
                if (species == value)
                    return;

                species = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Species));
            }
        }

        private uint u1;
        public uint U1
        {
            get { return u1; }
            set
            {
                if (u1 == value)
                    return;

                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        private float sortOrder;
        public float SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value)
                    return;
                
                sortOrder = value;
                IsChanged = true;
                // SortField is computed from SortOrder, so its listeners are told as well.
                OnPropertyChanged(nameof(SortField));
                OnPropertyChanged(nameof(SortOrder));
            }
        }

        private ushort u2;
        public ushort U2
        {
            get { return u2; }
            set
            {
                if (u2 == value)
                    return;

                u2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U2));
            }
        }

        private ulong prototypeId;
        public ulong PrototypeId
        {
            get { return prototypeId; }
            set
            {
                if (prototypeId == value)
                    return;

                prototypeId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PrototypeId));
            }
        }

        private ulong variantThumbnailInstance;
        public ulong VariantThumbnailInstance
        {
            get { return variantThumbnailInstance; }
            set
            {
                if (variantThumbnailInstance == value)
                    return;

                variantThumbnailInstance = value;
                IsChanged = true;
                OnPropertyChanged(nameof(VariantThumbnailInstance));
            }
        }

        #endregion

        #region Sim Info Reference

        private ulong simInfoFileInstanceId;
        public ulong SimInfoFileInstanceId
        {
            get { return simInfoFileInstanceId; }
            set
            {
                if (simInfoFileInstanceId == value)
                    return;

                simInfoFileInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SimInfoFileInstanceId));
            }
        }

        #endregion

        #region ISwatchColors Implementation

        private System.Collections.Generic.List<Color> swatchColors;
        public System.Collections.Generic.List<Color> SwatchColors
        {
            get { return swatchColors; }
            set
            {
                // List equality is by reference, so assigning a new list with the same colors
                // still counts as a change, while editing the current list in place raises
                // nothing.
                if (Equals(swatchColors, value))
                    return;

                swatchColors = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SwatchColors));
            }
        }

        #endregion

        #region ICASTagList Implementation

        private System.Collections.Generic.List<Tag> tags = new();
        public System.Collections.Generic.List<Tag> Tags
        {
            get { return tags; }
            set
            {
                if (Equals(tags, value))
                    return;

                tags = value;
                IsChanged = true;
                // DisplayName is built from the tags, so it is announced again along with them.
                OnPropertyChanged(nameof(DisplayName));
                OnPropertyChanged(nameof(Tags));
            }
        }

        #endregion

        #region IDisplayName Implementation

        public string DisplayName
        {
            get
            {
                // Takes the first tag of each category and strips the prefix from its value's
                // text. Tags Breed_A and CoatPattern_B give "A B"; with only the breed the result
                // is "A " with a trailing space.
                string breedName = Tags.Where(x => x.Category == TagCategory.Breed).Select(x => x.TagValue.ToString().Replace("Breed_", "")).FirstOrDefault();
                string pattern = Tags.Where(x => x.Category == TagCategory.CoatPattern).Select(x => x.TagValue.ToString().Replace("CoatPattern_", "")).FirstOrDefault();
                string displayName = "";
                if (breedName is not null)
                    displayName = breedName + " ";

                if (pattern is not null)
                    displayName += pattern;

                // If neither category is found, the first tag's own text is used; with no tags at
                // all the result is null.
                if (string.IsNullOrWhiteSpace(displayName))
                    displayName = Tags.Select(x => x.ToString()).FirstOrDefault();

                return displayName;
            }
        }

        #endregion

        #region Swatch Properties

        [Browsable(false)]
        public ulong ThumbnailInstance { get => 0; set { if (ThumbnailInstance == value) return; IsChanged = true; OnPropertyChanged(nameof(ThumbnailInstance)); } }

        /// <summary>
        /// Reading truncates toward zero, so a SortOrder of 2.7 shows as 2. Setting it writes the
        /// whole number into SortOrder, whose setter raises its own notifications before this one.
        /// </summary>
        [Browsable(false)]
        public int SortField { get => (int)SortOrder; set { if (SortField == value) return; SortOrder = value; IsChanged = true; OnPropertyChanged(nameof(SortField)); } }

        #endregion

        #region Overrides

        public override void Read(System.IO.Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            // Version is read first because it decides which of the later fields are present.
            Version = reader.ReadUInt32();
            this.CheckVersion(5, 0);

            // Writes into the existing flags object rather than assigning a new one, so the
            // AgeGenderFlags setter does not run here.
            AgeGenderFlags.Value = reader.ReadUInt32();
            Species = (Species)reader.ReadUInt32();
            if (Version >= 5u)
                U1 = reader.ReadUInt32();

            SortOrder = reader.ReadFloat();

            if (Version >= 5u)
            {
                U2 = reader.ReadUInt16();

                PrototypeId = reader.ReadUInt64();

                // The swatch count takes one byte, and each color is a 32-bit ARGB value.
                var count = reader.ReadByte();
                SwatchColors.Clear();
                for (int x = 0; x < count; x++)
                    SwatchColors.Add(Color.FromArgb(reader.ReadInt32()));

                VariantThumbnailInstance = reader.ReadUInt64();
            }

            SimInfoFileInstanceId = reader.ReadUInt64();

            if (Version > 1)
            {
                var tagCount = reader.ReadUInt32();

                // Existing tags are cleared first so reading into a used instance does not append
                // to old ones.
                Tags.Clear();
                for (int x = 0; x < tagCount; x++)
                {
                    Tag tag = new()
                    {
                        Category = (TagCategory)reader.ReadUInt16(),
                    };

                    // Version 2 stores tag values in 16 bits and later versions in 32 bits; the
                    // category is 16 bits in both.
                    if (Version == 2)
                        tag.TagValue = (TagValue)reader.ReadUInt16();
                    else
                        tag.TagValue = (TagValue)reader.ReadUInt32();
                    Tags.Add(tag);
                }
            }
        }

        public override void Write(System.IO.Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            // Fields go out in exactly the order Read expects and behind the same Version checks,
            // so a change on one side needs the same change on the other.
            writer.Write(Version);
            writer.Write(AgeGenderFlags.Value);
            writer.Write((uint)Species);
            if(Version >= 5u)
                writer.Write(U1);

            writer.Write(SortOrder);

            if (Version >= 5u)
            {
                writer.Write(U2);

                writer.Write(PrototypeId);

                // Cast to a byte to match the one-byte count that Read takes.
                writer.Write((byte)SwatchColors.Count);
                foreach (var color in SwatchColors)
                    writer.Write(color.ToArgb());

                writer.Write(VariantThumbnailInstance);
            }

            writer.Write(SimInfoFileInstanceId);

            if (Version > 1)
            {
                // Written as an int, the same width as the 32-bit count that Read takes.
                writer.Write(Tags.Count);
                foreach (var preset in Tags)
                {
                    writer.Write((ushort)preset.Category);
                    if (Version == 2)
                        writer.Write((ushort)preset.TagValue);
                    else
                        writer.Write((uint)preset.TagValue);
                }
            }
        }

        #endregion

        /// <summary>
        /// Resource type id the parameterless constructor uses to build its key.
        /// </summary>
        public static uint Type = 0x105205ba;
    }
}

/*
 * Reads and writes a skintone record in a versioned binary layout and exposes each field as a
 * change-tracked property. Read takes the version first, then reads blocks in a fixed order, and
 * version thresholds decide which blocks are present. Write emits the same order under the same
 * thresholds, so the two methods must change together. Nested OverlayTexture and TanLevel records
 * read and write themselves on the same stream. Older versions store one overlay and one pair of
 * makeup opacities, which Read copies into all three tan levels and Write takes back from NoTan.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Data.IO.CAS
{
    public class SkintoneResource : PackedResource, IVersionResource, ISwatchResource, ISwatchColors, ICASTagList
    {
        public static uint Type = 0x354796A;
        
        /// <summary>
        /// One age/gender-gated texture entry: a 32-bit flags value followed by a 64-bit texture
        /// instance, in the same order in Read and Write.
        /// </summary>
        public class OverlayTexture : Serializable
        {
            public override void Read(Stream stream)
            {
                // The reader is left undisposed, which keeps the shared stream open for the
                // parent's later fields; disposing a BinaryReader closes its stream by default.
                BinaryReader reader = new BinaryReader(stream);
                AgeGenderFlags = new AgeGenderFlags(reader.ReadUInt32());
                TextureInstance = reader.ReadUInt64();
            }

            public override void Write(Stream stream)
            {
                BinaryWriter writer = new BinaryWriter(stream);
                writer.Write(AgeGenderFlags.Value);
                writer.Write(TextureInstance);
            }

            /// <summary>
            /// Setters in this file return early on an equal value; only a real change sets
            /// IsChanged and raises a notification.
            /// </summary>
            private ulong textureInstance;

            public ulong TextureInstance
            {
                get => textureInstance;
                set
                {
                    if (textureInstance == value)
                    {
                        return;
                    }

                    textureInstance = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(TextureInstance));
                }
            }

            private AgeGenderFlags ageGenderFlags;

            public AgeGenderFlags AgeGenderFlags
            {
                get => ageGenderFlags;
                set
                {
                    // Equals here falls back to the flag type's own equality, so a structurally
                    // equal value counts as no change.
                    if (Equals(ageGenderFlags, value))
                    {
                        return;
                    }

                    ageGenderFlags = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(AgeGenderFlags));
                }
            }
        }
        
        /// <summary>
        /// Per-tan-state record: two texture instances followed by three floats, read and written
        /// in the same order by the BinaryStreamWrapper.
        /// </summary>
        public class TanLevel : Serializable
        {
            public override void Read(Stream stream)
            {
                BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
                OverlayTexture = reader.ReadUInt64();
                BurnOverlayTexture = reader.ReadUInt64();
                Unknown = reader.ReadFloat();
                MakeupOpacity = reader.ReadFloat();
                MakeupOpacity2 = reader.ReadFloat();
            }

            public override void Write(Stream stream)
            {
                BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
                writer.Write(OverlayTexture);
                writer.Write(BurnOverlayTexture);
                writer.Write(Unknown);
                writer.Write(MakeupOpacity);
                writer.Write(MakeupOpacity2);
            }

            private ulong overlayTexture;

            public ulong OverlayTexture
            {
                get => overlayTexture;
                set
                {
                    if (overlayTexture == value)
                    {
                        return;
                    }

                    overlayTexture = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(OverlayTexture));
                }
            }

            private ulong burnOverlayTexture;

            public ulong BurnOverlayTexture
            {
                get => burnOverlayTexture;
                set
                {
                    if (burnOverlayTexture == value)
                    {
                        return;
                    }

                    burnOverlayTexture = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(BurnOverlayTexture));
                }
            }

            private float unknown;

            public float Unknown
            {
                get => unknown;
                set
                {
                    if (unknown == value)
                    {
                        return;
                    }

                    unknown = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Unknown));
                }
            }

            /// <summary>
            /// Opacity value used when blending makeup (0 - 1).
            /// </summary>
            [Description("Opacity value used when blending makeup (0 - 1).")]
            public float MakeupOpacity
            {
                get => makeupOpacity;
                set
                {
                    if (makeupOpacity == value)
                    {
                        return;
                    }

                    makeupOpacity = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(MakeupOpacity));
                }
            }

            private float makeupOpacity2;

            /// <summary>
            /// Second opacity value used when blending some specific makeups makeup (0 - 1).
            /// </summary>
            [Description("Second opacity value used when blending some specific makeups makeup (0 - 1).")]
            public float MakeupOpacity2
            {
                get => makeupOpacity2;
                set
                {
                    if (makeupOpacity2 == value)
                    {
                        return;
                    }

                    makeupOpacity2 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(MakeupOpacity2));
                }
            }

            private float makeupOpacity;

            /// <summary>
            /// The backing fields start at zero, so these assignments pass the equality checks and
            /// leave a fresh level with IsChanged already set.
            /// </summary>
            public TanLevel()
            {
                Unknown = 1f;
                MakeupOpacity = 0.45f;
                MakeupOpacity2 = 0.7f;
            }
        }
        
        /// <summary>
        /// Each constant is the first version whose layout holds a block: 32-bit tag values from 7,
        /// the occult tuning id from 8, the three tan levels from 9, the slider block from 11 and
        /// three trailing floats from 12.
        /// </summary>
        public const uint k32BitTagVersion = 7;
        public const uint kOccultTuningVersion = 8;
        public const uint kTanVersion = 9;
        public const uint kSliderVersion = 11;
        public const uint kInfantVersion = 12;
        /// <summary>
        /// kMaxVersion has the same value as kInfantVersion, which is the value Read passes to
        /// CheckVersion.
        /// </summary>
        public const uint kMaxVersion = kInfantVersion;

        private float displayIndex;

        /// <summary>
        /// Determines the order in which the skintones appear in the game UI.
        /// </summary>
        [Description("Determines the order in which the skintones appear in the game UI.")]
        public float DisplayIndex
        {
            get => displayIndex;
            set
            {
                if (displayIndex == value)
                {
                    return;
                }

                displayIndex = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DisplayIndex));
            }
        }

        /// <summary>
        /// Write stores the color count in one byte, so the list should hold at most 255 colors for
        /// Read to get the same list back.
        /// </summary>
        private List<Color> swatchColors;

        public List<Color> SwatchColors
        {
            get => swatchColors;
            set
            {
                // List does not override Equals, so this is a reference check: adding to or
                // removing from the list in place sets no IsChanged and raises no notification.
                if (Equals(swatchColors, value))
                {
                    return;
                }

                swatchColors = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SwatchColors));
            }
        }

        private byte hasColor;

        public byte HasColor
        {
            get => hasColor;
            set
            {
                if (hasColor == value)
                {
                    return;
                }

                hasColor = value;
                IsChanged = true;
                OnPropertyChanged(nameof(HasColor));
            }
        }

        /// <summary>
        /// Starts as an empty list, so Write works on a resource that was never read; Read replaces
        /// it with a new list.
        /// </summary>
        private List<Tag> tags = new List<Tag>();

        public List<Tag> Tags
        {
            get => tags;
            set
            {
                // This is reference equality too, so edits made through Tags.Add go unnoticed by
                // change tracking.
                if (Equals(tags, value))
                {
                    return;
                }

                tags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Tags));
            }
        }

        /// <summary>
        /// Stored as a signed 32-bit value right after Colorize in both Read and Write.
        /// </summary>
        private int opacity2;

        /// <summary>
        /// Opacity value used for the second skintone overlay operation during skintone compositing (0 - 100).
        /// </summary>
        [Description("Opacity value used for the second skintone overlay operation during skintone compositing (0 - 100).")]
        public int Opacity2
        {
            get => opacity2;
            set
            {
                if (opacity2 == value)
                {
                    return;
                }

                opacity2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Opacity2));
            }
        }

        private uint colorize;

        /// <summary>
        /// Hue and saturation values ((hue << 16) + saturation)
        /// </summary>
        [Description("Hue and saturation values ((hue << 16) + saturation)")]
        public uint Colorize
        {
            get => colorize;
            set
            {
                if (colorize == value)
                {
                    return;
                }

                // ColorizeHue and ColorizeSaturation are computed from this field, so their
                // notifications are raised here as well.
                colorize = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ColorizeHue));
                OnPropertyChanged(nameof(ColorizeSaturation));
                OnPropertyChanged(nameof(Colorize));
            }
        }

        public int ColorizeHue
        {
            get
            {
                // The hue is the upper 16 bits. Example: Colorize 0x00050064 gives hue 5.
                return (int)(Colorize >> 16);
            }
            set
            {
                if (ColorizeHue == value)
                {
                    return;
                }

                // This shifts the new hue into the upper half and keeps the low 16 saturation
                // bits. Example: hue 3 on 0x00050064 gives 0x00030064. Setting Colorize already
                // sets IsChanged and notifies ColorizeHue, so the next two lines repeat that.
                Colorize = (uint)(value << 16) + (Colorize & 0xFFFF);
                IsChanged = true;
                OnPropertyChanged(nameof(ColorizeHue));
            }
        }
        public int ColorizeSaturation
        {
            get
            {
                // The cast applies before the mask, and the result is still the low 16 bits.
                // Example: 0x00050064 gives saturation 100.
                return (int)Colorize & 0xFFFF;
            }
            set
            {
                if (ColorizeSaturation == value)
                {
                    return;
                }

                // The value is ORed in without a mask, so saturation is expected to stay within 0
                // to 65535. Larger values carry into the hue bits.
                Colorize = (uint)((ColorizeHue << 16) | value);
                IsChanged = true;
                OnPropertyChanged(nameof(ColorizeSaturation));
            }
        }

        /// <summary>
        /// Its count is written as a signed int and read back as a uint, which match for any real
        /// list size.
        /// </summary>
        private List<OverlayTexture> overlayTextures;

        public List<OverlayTexture> OverlayTextures
        {
            get => overlayTextures;
            set
            {
                if (Equals(overlayTextures, value))
                {
                    return;
                }

                overlayTextures = value;
                IsChanged = true;
                OnPropertyChanged(nameof(OverlayTextures));
            }
        }

        /// <summary>
        /// Write lays data out by the current value, so changing it changes which blocks are
        /// emitted. The constructor sets kSliderVersion.
        /// </summary>
        private uint version;

        public uint Version
        {
            get => version;
            set
            {
                if (version == value)
                {
                    return;
                }

                version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        /// <summary>
        /// Serialized only at kOccultTuningVersion (8) or later. Below that, Read leaves it
        /// untouched and Write drops it.
        /// </summary>
        private ulong casOccultSkintoneTuningInstanceId;

        public ulong CASOccultSkintoneTuningInstanceId
        {
            get => casOccultSkintoneTuningInstanceId;
            set
            {
                if (casOccultSkintoneTuningInstanceId == value)
                {
                    return;
                }

                casOccultSkintoneTuningInstanceId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(CASOccultSkintoneTuningInstanceId));
            }
        }
        
        /// <summary>
        /// Present only in version 9 and later, where it comes right before the three tan levels.
        /// </summary>
        private byte tanFlags;

        public byte TanFlags
        {
            get => tanFlags;
            set
            {
                if (tanFlags == value)
                {
                    return;
                }

                tanFlags = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TanFlags));
            }
        }

        /// <summary>
        /// Below version 9, NoTan is the only source of the single overlay and the two makeup
        /// opacities that Write emits. DeepTan and Sunburned values are not written at those
        /// versions.
        /// </summary>
        private TanLevel noTan;

        public TanLevel NoTan
        {
            get => noTan;
            set
            {
                if (Equals(noTan, value))
                {
                    return;
                }

                noTan = value;
                IsChanged = true;
                OnPropertyChanged(nameof(NoTan));
            }
        }

        private TanLevel deepTan;

        public TanLevel DeepTan
        {
            get => deepTan;
            set
            {
                if (Equals(deepTan, value))
                {
                    return;
                }

                deepTan = value;
                IsChanged = true;
                OnPropertyChanged(nameof(DeepTan));
            }
        }

        private TanLevel sunburned;

        public TanLevel Sunburned
        {
            get => sunburned;
            set
            {
                if (Equals(sunburned, value))
                {
                    return;
                }

                sunburned = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Sunburned));
            }
        }

        /// <summary>
        /// Builds a key from the Type constant alone.
        /// </summary>
        public SkintoneResource() : this(new ResourceKey(Type))
        {
        }

        public SkintoneResource(IResourceKey key) : base(key)
        {
            // Read and Write depend on these lists and the three TanLevel objects existing; Read
            // calls Read on the existing tan levels rather than creating them.
            OverlayTextures = new List<OverlayTexture>();
            SwatchColors = new List<Color>();

            // Version 11 means a new resource writes the slider block but not the F1 to F3 floats
            // that only version 12 holds.
            Version = kSliderVersion;
            UIGroup = SkintoneUIGroup.Miscellaneous;

            TanFlags = 0b11;
            // These initializers repeat the values TanLevel's own constructor already sets.
            DeepTan = new TanLevel()
            {
                MakeupOpacity = 0.45f,
                MakeupOpacity2 = 0.7f
            };
            NoTan = new TanLevel();
            Sunburned = new TanLevel();
            // Below version 11, Read leaves these defaults in place, because the slider block is
            // absent.
            SliderColorMinimumValue = -0.05f;
            SliderColorMaximumValue = 0.05f;
            SliderColorStepValue = 0.005f;
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);

            this.Version = reader.ReadUInt32();
            this.CheckVersion(kInfantVersion);

            // Version 9 and later: a flag byte, then the full NoTan, DeepTan and Sunburned records
            // in that order. Earlier versions hold one overlay, which is shared by all three
            // levels.
            if (Version >= kTanVersion)
            {
                TanFlags = reader.ReadByte();
                NoTan.Read(stream);
                DeepTan.Read(stream);
                Sunburned.Read(stream);
            }
            else
            {
                this.NoTan.OverlayTexture = reader.ReadUInt64();
                DeepTan.OverlayTexture = NoTan.OverlayTexture;
                Sunburned.OverlayTexture = NoTan.OverlayTexture;
            }

            // Each call builds a fresh list, so reading twice into one object does not append
            // duplicates.
            this.OverlayTextures = new List<OverlayTexture>();

            // The count is unsigned; the int loop index is compared with it as a long, so a count
            // of 0 reads no entries.
            uint overlayTextureCount = reader.ReadUInt32();

            for (int i = 0; i < overlayTextureCount; i++)
            {
                OverlayTexture overlayTexture = new OverlayTexture();
                overlayTexture.Read(stream);

                this.OverlayTextures.Add(overlayTexture);
            }

            this.Colorize = reader.ReadUInt32();
            this.Opacity2 = reader.ReadInt32();

            // The tag count is signed, so zero or a negative value reads no tags.
            int numTags = reader.ReadInt32();

            this.Tags = new List<Tag>();
            for (int i = 0; i < numTags; i++)
            {
                Tag tag = new Tag();
                tag.Category = (TagCategory)reader.ReadUInt16();

                // The category is always 16 bits, but the value width depends on the version.
                // Example: version 6 reads a 2-byte value and version 7 reads a 4-byte value, so
                // each tag takes 4 or 6 bytes.
                if (Version >= k32BitTagVersion)
                {
                    tag.TagValue = (TagValue)reader.ReadUInt32();
                }
                else
                {
                    tag.TagValue = (TagValue)reader.ReadUInt16();
                }
                
                this.Tags.Add(tag);
            }

            // Before version 9, the first makeup opacity sits here after the tags and is copied
            // into all three tan levels.
            if (Version < kTanVersion)
            {
                this.NoTan.MakeupOpacity = reader.ReadFloat();
                DeepTan.MakeupOpacity = NoTan.MakeupOpacity;
                Sunburned.MakeupOpacity = NoTan.MakeupOpacity;
            }

            // One byte, so the color list read here never exceeds 255 entries.
            byte numColors = reader.ReadByte();

            SwatchColors = new List<Color>();
            for (int i = 0; i < numColors; i++)
            {
                SwatchColors.Add(reader.ReadColor());
            }

            this.DisplayIndex = reader.ReadFloat();

            // Before version 9, the second makeup opacity comes after DisplayIndex, not beside the
            // first one, and is also copied into all three levels.
            if (Version < kTanVersion)
            {
                this.NoTan.MakeupOpacity2 = reader.ReadFloat();
                DeepTan.MakeupOpacity2 = NoTan.MakeupOpacity2;
                Sunburned.MakeupOpacity2 = NoTan.MakeupOpacity2;
            }

            if (Version >= kOccultTuningVersion)
            {
                CASOccultSkintoneTuningInstanceId = reader.ReadUInt64();
            }

            // Version 11 adds a 16-bit UI group and three slider floats.
            if (this.Version >= kSliderVersion)
            {
                UIGroup = (SkintoneUIGroup)reader.ReadUInt16();
                SliderColorMinimumValue = reader.ReadFloat();
                SliderColorMaximumValue = reader.ReadFloat();
                SliderColorStepValue = reader.ReadFloat();
            }
            
            // Version 12 appends three floats, which are stored only in F1, F2 and F3.
            if (this.Version >= kInfantVersion)
            {
                F1 = reader.ReadFloat();
                F2 = reader.ReadFloat();
                F3 = reader.ReadFloat();
            }
        }

        /// <summary>
        /// Mirrors Read field by field; every version check here must match the one at the same
        /// point in Read, or the output can't be read back.
        /// </summary>
        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);

            // At version 9 and later, the three TanLevel records write themselves straight to the
            // stream after the flag byte.
            if (Version >= kTanVersion)
            {
                writer.Write(TanFlags);
                NoTan.Write(stream);
                DeepTan.Write(stream);
                Sunburned.Write(stream);
            }
            else
            {
                // Older layouts get only NoTan's overlay; the overlays of the other two levels are
                // lost.
                writer.Write(NoTan.OverlayTexture);
            }

            // Written as a signed int, while Read takes it as a uint; the bytes agree for any
            // non-negative count.
            writer.Write(OverlayTextures.Count);
            foreach (OverlayTexture overlayTexture in OverlayTextures)
            {
                overlayTexture.Write(stream);
            }

            writer.Write(Colorize);
            writer.Write(Opacity2);

            writer.Write(Tags.Count);
            foreach (Tag tag in Tags)
            {
                writer.Write((ushort)tag.Category);
                
                // The threshold here must match Read's, or every tag after the first shifts the
                // layout by two bytes.
                if (Version >= k32BitTagVersion)
                {
                    writer.Write((uint)tag.TagValue);
                }
                else
                {
                    writer.Write((ushort)tag.TagValue);
                }
            }

            // The opacities are written separately, in their own places in the old layout,
            // matching the two separate reads in Read.
            if (Version < kTanVersion)
            {
                writer.Write(NoTan.MakeupOpacity);
            }

            // The cast keeps only the low byte of the count, while the loop writes every color, so
            // the list must stay within 255 entries.
            writer.Write((byte)SwatchColors.Count);
            foreach (Color color in SwatchColors)
            {
                writer.Write(color);
            }

            writer.Write(DisplayIndex);

            if (Version < kTanVersion)
            {
                writer.Write(NoTan.MakeupOpacity2);
            }

            if (Version >= kOccultTuningVersion)
            {
                writer.Write(CASOccultSkintoneTuningInstanceId);
            }

            // Writes the same four slider fields, in the same order, that Read expects at version
            // 11 and later.
            if (this.Version >= kSliderVersion)
            {
                writer.Write((ushort)UIGroup);
                writer.Write(SliderColorMinimumValue);
                writer.Write(SliderColorMaximumValue);
                writer.Write(SliderColorStepValue);
            }

            if (this.Version >= kInfantVersion)
            {
                writer.Write(F1);
                writer.Write(F2);
                writer.Write(F3);
            }
        }

        /// <summary>
        /// These interface members are neither read nor written by this layout. They are reachable
        /// only through an ISwatchResource reference and start at zero.
        /// </summary>
        ulong ISwatchResource.PrototypeId { get; set; } = 0;
        ulong ISwatchResource.VariantThumbnailInstance { get; set; } = 0;
        ulong ISwatchResource.ThumbnailInstance { get; set; } = 0;
        int ISwatchResource.SortField { get; set; } = 0;

        /// <summary>
        /// Read sets this from a 16-bit value at version 11 and later. The constructor sets
        /// Miscellaneous.
        /// </summary>
        private SkintoneUIGroup uiGroup;
        public SkintoneUIGroup UIGroup
        {
            get => uiGroup;
            set
            {
                if (uiGroup == value)
                {
                    return;
                }

                uiGroup = value;
                IsChanged = true;
                OnPropertyChanged(nameof(UIGroup));
            }
        }

        private float sliderColorMinimumValue;

        public float SliderColorMinimumValue
        {
            get => sliderColorMinimumValue;
            set
            {
                if (sliderColorMinimumValue == value)
                {
                    return;
                }

                sliderColorMinimumValue = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SliderColorMinimumValue));
            }
        }

        private float sliderColorMaximumValue;

        public float SliderColorMaximumValue
        {
            get => sliderColorMaximumValue;
            set
            {
                if (sliderColorMaximumValue == value)
                {
                    return;
                }

                sliderColorMaximumValue = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SliderColorMaximumValue));
            }
        }

        private float sliderColorStepValue;

        public float SliderColorStepValue
        {
            get => sliderColorStepValue;
            set
            {
                if (sliderColorStepValue == value)
                {
                    return;
                }

                sliderColorStepValue = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SliderColorStepValue));
            }
        }

        /// <summary>
        /// F1 to F3 have private setters, so only Read sets them. A new resource holds zero, and
        /// Write emits them only at version 12 and later.
        /// </summary>
        private float f1;

        public float F1
        {
            get => f1;
            private set
            {
                if (f1 == value)
                {
                    return;
                }

                f1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F1));
            }
        }
        
        private float f2;

        public float F2
        {
            get => f2;
            private set
            {
                if (f2 == value)
                {
                    return;
                }

                f2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F2));
            }
        }

        private float f3;

        public float F3
        {
            get => f3;
            private set
            {
                if (f3 == value)
                {
                    return;
                }

                f3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(F3));
            }
        }
    }
}

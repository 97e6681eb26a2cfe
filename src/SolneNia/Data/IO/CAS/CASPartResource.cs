/*
 * Reads, edits and writes one versioned binary record for a character-creation part, and exposes
 * each of its fields as a property that raises change notifications. Read decodes the fields in a
 * fixed order and uses VersionRaw to decide which optional fields are present. Texture, geometry
 * and other resource references are stored as single-byte indices into a ResourceKeyList table,
 * which is opened before the first reference and closed after the last. Write first calls
 * UpdateVersionNumber so that the version header is high enough for every populated field, then
 * emits the same sequence with the same version gates. Setters return early on an equal value;
 * otherwise they set IsChanged and raise PropertyChanged, sometimes also under an
 * interface-qualified name so bindings through that interface refresh.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Tags;
using SolneNia.Data.Util;
using SolneNia.Logging;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using SolneNia.ViewModels;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json.Serialization;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Data.IO.CAS
{
    /// <summary>
    /// CAS Part (Body, Overlay, Tattoo, Makeup)
    /// </summary>
    public class CASPartResource : PackedResource, IVersionResource, ISwatchResource, IAgeGenderFlags, ISpecies, ICASTagList, IDisplayName, IPackID
    {
        /// <summary>
        /// Resource type id; the parameterless constructor builds its key from this value.
        /// </summary>
        public const uint Type = 0x34AEECB;

        /// <summary>
        /// Highest format version: it is the bound handed to CheckVersion in Read, the version the
        /// constructor gives new parts, and the upper limit the Version setter accepts.
        /// </summary>
        private const uint kMaxVersion = 49;
        /// <summary>
        /// The named version constants are thresholds compared against VersionRaw in Read, Write
        /// and UpdateVersionNumber to decide whether a field exists in the binary layout.
        /// </summary>
        public const uint kCrystalCreationsPatch = 49;
        public const uint kWeddingVersion = 46;
        public const uint kSpecialMakeupVersion = 44;
        public const uint kKnittingVersion = 43;
        public const uint kToddlerPatch = 42;
        public const uint kGenderPatchVersion = 40;
        public const uint kAlienPatchVersion = 31;

        private int bodySubType;
        private PackFlags packFlags;
        private short packIdInternal;
        private Species species;
        private uint auralMaterialSetLowerBody;
        private uint auralMaterialSetShoes;
        private uint auralMaterialSetUpperBody;
        /// <summary>
        /// Raw header version. Every version-gated branch in Read and Write tests it, so it must be
        /// set before any field is read or written.
        /// </summary>
        private uint versionRaw;
        private List<CASPreset> presets;
        private string name;
        private float displayIndex;
        private ushort secondaryDisplayIndex;
        private uint prototypeId;
        private uint auralMaterialHash;
        private CASPartFlags partFlags;
        private CASPartFlags2 partFlags2;
        /// <summary>
        /// 64-bit exclusion mask, written in full at every version.
        /// </summary>
        private ulong excludePartFlags;
        /// <summary>
        /// Kept as 64 bits in memory but stored as 32 bits before version 36; UpdateVersionNumber
        /// raises the version when the upper half is in use.
        /// </summary>
        private ulong excludeModifierRegionFlags;
        private uint simoleonPrice;
        private uint partTitleKey;
        private uint partDescriptionKey;
        private bool uniqueTextureSpace;
        private BodyType bodyType;
        /// <summary>
        /// Holds the int found in the BodySubType slot for versions below 35, so that slot
        /// round-trips unchanged.
        /// </summary>
        private int unused;
        private AgeGenderFlags ageGender;
        /// <summary>
        /// Used only below version 34 in place of the pack id block; unused3 is read and written
        /// only when this byte is nonzero.
        /// </summary>
        private byte unused2;
        private byte unused3;
        /// <summary>
        /// Stored in the order read from the file; Write emits them in the same order.
        /// </summary>
        private List<Color> swatchColors;
        private IResourceKey buff;
        private IResourceKey variantThumb;
        private IResourceKey blendGeometryKey;
        private IResourceKey colorShiftMask;
        private ulong voice;
        private OccultBitField hideForOccultFlags;
        private IResourceKey naked;
        private IResourceKey parent;
        private int sortLayer;
        private List<CASPartLod> lods;
        private List<byte> slotKeys;
        private IResourceKey diffuseMap;
        private IResourceKey shadowMap;
        private byte compositionMethod;
        private IResourceKey regionMap;
        private List<CASPartOverride> overrides;
        private IResourceKey normalMap;
        private IResourceKey specularMap;
        private IResourceKey emissionMap;
        private BodyType additionalTextureSpace;
        private ulong excludePartFlags2;
        private ulong oppositeGenderPart;
        private ulong fallbackPart;
        private uint gameplayLockedDescriptionKey;
        /// <summary>
        /// Both bit fields are serialized only from version 46.
        /// </summary>
        private OccultBitField u1;
        private OccultBitField u2;
        private float sliderOpacityMinimumValue;
        private float sliderOpacityStepValue;
        private float sliderHueMinimumValue;
        private float sliderHueMaximumValue;
        private float sliderHueStepValue;
        private float sliderSaturationMinimumValue;
        private float sliderSaturationMaximumValue;
        private float sliderSaturationStepValue;
        private float sliderBrightnessMinimumValue;
        private float sliderBrightnessMaximumValue;
        private float sliderBrightnessStepValue;
        /// <summary>
        /// Resolved copies of key-table entries; the constructor makes this non-null and Read
        /// clears and refills the same list.
        /// </summary>
        private List<ResourceKey> linkedParts;

        #region Properties
        /// <summary>
        /// Every plain property below uses the same setter: return on an equal value, otherwise
        /// store it, set IsChanged and notify.
        /// </summary>
        public int BodySubType
        {
            get => bodySubType;
            set
            {
                if (bodySubType == value) { return; }

                bodySubType = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Length fixed at 9 by the constructor. Read fills each slot from one byte and Write casts
        /// each slot back to a byte, so values above 255 lose their upper bits.
        /// </summary>
        [Browsable(false)]
        public int[] PackReserved { get; }

        [ExpandableObject]
        public PackFlags PackFlags
        {
            get => packFlags;
            set
            {
                if (Equals(packFlags, value)) { return; }

                packFlags = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Also raises PackID, because PackID is computed from this value.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public short PackIDInternal
        {
            get => packIdInternal;
            set
            {
                if (packIdInternal == value) { return; }

                packIdInternal = value;
                IsChanged = true;

                OnPropertyChanged(nameof(PackID));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Plain cast of the stored short, recomputed on every read.
        /// </summary>
        public PackID PackID => (PackID)PackIDInternal;

        public Species Species
        {
            get => species;
            set
            {
                if (species == value) { return; }

                species = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public uint AuralMaterialSetLowerBody
        {
            get => auralMaterialSetLowerBody;
            set
            {
                if (auralMaterialSetLowerBody == value) { return; }

                auralMaterialSetLowerBody = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public uint AuralMaterialSetShoes
        {
            get => auralMaterialSetShoes;
            set
            {
                if (auralMaterialSetShoes == value) { return; }

                auralMaterialSetShoes = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public uint AuralMaterialSetUpperBody
        {
            get => auralMaterialSetUpperBody;
            set
            {
                if (auralMaterialSetUpperBody == value) { return; }

                auralMaterialSetUpperBody = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Accepts only 34 through kMaxVersion; any other value leaves VersionRaw unchanged, yet
        /// IsChanged is still set and a notification still raised.
        /// </summary>
        public uint Version
        {
            get => VersionRaw;
            set
            {
                if (Version == value) { return; }

                if (value >= 34 && value <= kMaxVersion)
                {
                    // Crossing from below 39 to 39 or above copies the single
                    // default-for-body-type flag into the gender-specific flags of PartFlags2,
                    // which Write starts emitting at 39. Example: a v38 female part marked
                    // default, set to 40, gets DefaultForBodyTypeFemale true and
                    // DefaultForBodyTypeMale false.
                    if (value >= 39 && VersionRaw < 39)
                    {
                        PartFlags2.DefaultForBodyTypeFemale = PartFlags.DefaultForBodyType && AgeGender.Female;
                        PartFlags2.DefaultForBodyTypeMale = PartFlags.DefaultForBodyType && AgeGender.Male;
                    }

                    // Version still returns the old value here, because VersionRaw is assigned
                    // only after this check.
                    if (Species == Species.Unknown && Version >= 32)
                    {
                        Species = Species.Human;
                    }

                    VersionRaw = value;
                }

                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unchecked raw access used by Read, UpdateVersionNumber and the constructor; it also
        /// notifies Version, which reads the same field.
        /// </summary>
        [Browsable(false)]
        [JsonIgnore]
        public uint VersionRaw
        {
            get => versionRaw;
            set
            {
                if (versionRaw == value) { return; }

                versionRaw = value;
                IsChanged = true;

                OnPropertyChanged(nameof(Version));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read and Write both reject a nonempty list, so in practice this stays empty.
        /// </summary>
        public List<CASPreset> Presets
        {
            get => presets;
            set
            {
                if (Equals(presets, value)) { return; }

                presets = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Also notifies the interface-qualified DisplayName, because IDisplayName.DisplayName
        /// returns Name.
        /// </summary>
        public string Name
        {
            get => name;
            set
            {
                if (name == value) { return; }

                name = value;
                IsChanged = true;

                OnPropertyChanged("SolneNia.Data.IO.Core.IDisplayName.DisplayName");
                OnPropertyChanged();
            }
        }

        public float DisplayIndex
        {
            get => displayIndex;
            set
            {
                if (displayIndex == value) { return; }

                displayIndex = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Also notifies ISwatchResource.SortField, which reads and writes this value.
        /// </summary>
        public ushort SecondaryDisplayIndex
        {
            get => secondaryDisplayIndex;
            set
            {
                if (secondaryDisplayIndex == value) { return; }

                secondaryDisplayIndex = value;
                IsChanged = true;

                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.SortField");
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Narrows the 64-bit interface value to the 32-bit field, so upper bits are dropped:
        /// 0x1_0000_0005 stores 5. The public PrototypeId setter already sets IsChanged and
        /// notifies on its own.
        /// </summary>
        ulong ISwatchResource.PrototypeId
        {
            get => PrototypeId;
            set
            {
                if (PrototypeId == value) { return; }

                PrototypeId = (uint)value;
                IsChanged = true;

                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.PrototypeId");
            }
        }

        public uint PrototypeId
        {
            get => prototypeId;
            set
            {
                if (prototypeId == value) { return; }

                prototypeId = value;
                IsChanged = true;

                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.PrototypeId");
                OnPropertyChanged();
            }
        }

        public uint AuralMaterialHash
        {
            get => auralMaterialHash;
            set
            {
                if (auralMaterialHash == value) { return; }

                auralMaterialHash = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Read assigns PartFlags.Value on the existing object rather than through this setter, so
        /// loading a file raises no notification for it.
        /// </summary>
        public CASPartFlags PartFlags
        {
            get => partFlags;
            set
            {
                if (Equals(partFlags, value)) { return; }

                partFlags = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Only written from version 39; a nonzero Value makes UpdateVersionNumber raise the
        /// version to at least 39.
        /// </summary>
        public CASPartFlags2 PartFlags2
        {
            get => partFlags2;
            set
            {
                if (Equals(partFlags2, value)) { return; }

                partFlags2 = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ulong ExcludePartFlags
        {
            get => excludePartFlags;
            set
            {
                if (excludePartFlags == value) { return; }

                excludePartFlags = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ulong ExcludeModifierRegionFlags
        {
            get => excludeModifierRegionFlags;
            set
            {
                if (excludeModifierRegionFlags == value) { return; }

                excludeModifierRegionFlags = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backed by tagList, which is declared further down and initialized inline.
        /// </summary>
        public List<Tag> Tags
        {
            get => tagList;
            set
            {
                if (Equals(tagList, value)) { return; }

                tagList = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raw 32-bit price as stored; no range is enforced.
        /// </summary>
        public uint SimoleonPrice
        {
            get => simoleonPrice;
            set
            {
                if (simoleonPrice == value) { return; }

                simoleonPrice = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The title and description keys are string-table hashes, written in the same order in
        /// both directions.
        /// </summary>
        public uint PartTitleKey
        {
            get => partTitleKey;
            set
            {
                if (partTitleKey == value) { return; }

                partTitleKey = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public uint PartDescriptionKey
        {
            get => partDescriptionKey;
            set
            {
                if (partDescriptionKey == value) { return; }

                partDescriptionKey = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Serialized as one byte: Write emits 1 or 0, and Read treats only 1 as true.
        /// </summary>
        public bool UniqueTextureSpace
        {
            get => uniqueTextureSpace;
            set
            {
                if (uniqueTextureSpace == value) { return; }

                uniqueTextureSpace = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public BodyType BodyType
        {
            get => bodyType;
            set
            {
                if (bodyType == value) { return; }

                bodyType = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Filled only for versions below 35; from 35 on, the same slot belongs to BodySubType.
        /// </summary>
        public int Unused
        {
            get => unused;
            set
            {
                if (unused == value) { return; }

                unused = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Also notifies the interface-qualified AgeGenderFlags, because the IAgeGenderFlags member
        /// returns this object.
        /// </summary>
        [ExpandableObject]
        public AgeGenderFlags AgeGender
        {
            get => ageGender;
            set
            {
                if (Equals(ageGender, value)) { return; }

                ageGender = value;
                IsChanged = true;

                OnPropertyChanged("SolneNia.ViewModels.IAgeGenderFlags.AgeGenderFlags");
                OnPropertyChanged();
            }
        }

        public byte Unused2
        {
            get => unused2;
            set
            {
                if (unused2 == value) { return; }

                unused2 = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public byte Unused3
        {
            get => unused3;
            set
            {
                if (unused3 == value) { return; }

                unused3 = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public List<Color> SwatchColors
        {
            get => swatchColors;
            set
            {
                if (Equals(swatchColors, value)) { return; }

                swatchColors = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey Buff
        {
            get => buff;
            set
            {
                if (Equals(buff, value)) { return; }

                buff = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Also notifies ISwatchResource.VariantThumbnailInstance, which reads this key's Instance.
        /// </summary>
        public IResourceKey VariantThumb
        {
            get => variantThumb;
            set
            {
                if (Equals(variantThumb, value)) { return; }

                variantThumb = value;
                IsChanged = true;

                OnPropertyChanged("SolneNia.Data.IO.BuyBuild.ISwatchResource.VariantThumbnailInstance");
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A nonzero Instance forces the version up to kToddlerPatch on write.
        /// </summary>
        public IResourceKey BlendGeometryKey
        {
            get => blendGeometryKey;
            set
            {
                if (Equals(blendGeometryKey, value)) { return; }

                blendGeometryKey = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey ColorShiftMask
        {
            get => colorShiftMask;
            set
            {
                if (Equals(colorShiftMask, value)) { return; }

                colorShiftMask = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// 64-bit value written from version 28.
        /// </summary>
        public ulong Voice
        {
            get => voice;
            set
            {
                if (voice == value) { return; }

                voice = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        [ExpandableObject]
        public OccultBitField HideForOccultFlags
        {
            get => hideForOccultFlags;
            set
            {
                if (Equals(hideForOccultFlags, value)) { return; }

                hideForOccultFlags = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Naked and Parent are written as key-table indices right after the slider and linked-part
        /// blocks.
        /// </summary>
        public IResourceKey Naked
        {
            get => naked;
            set
            {
                if (Equals(naked, value)) { return; }

                naked = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey Parent
        {
            get => parent;
            set
            {
                if (Equals(parent, value)) { return; }

                parent = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raw 32-bit value written directly after Parent.
        /// </summary>
        public int SortLayer
        {
            get => sortLayer;
            set
            {
                if (sortLayer == value) { return; }

                sortLayer = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public List<CASPartLod> Lods
        {
            get => lods;
            set
            {
                if (Equals(lods, value)) { return; }

                lods = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public List<byte> SlotKeys
        {
            get => slotKeys;
            set
            {
                if (Equals(slotKeys, value)) { return; }

                slotKeys = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey DiffuseMap
        {
            get => diffuseMap;
            set
            {
                if (Equals(diffuseMap, value)) { return; }

                diffuseMap = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        [ExpandableObject]
        public IResourceKey ShadowMap
        {
            get => shadowMap;
            set
            {
                if (Equals(shadowMap, value)) { return; }

                shadowMap = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Raw byte stored between the shadow and region map indices.
        /// </summary>
        public byte CompositionMethod
        {
            get => compositionMethod;
            set
            {
                if (compositionMethod == value) { return; }

                compositionMethod = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey RegionMap
        {
            get => regionMap;
            set
            {
                if (Equals(regionMap, value)) { return; }

                regionMap = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public List<CASPartOverride> Overrides
        {
            get => overrides;
            set
            {
                if (Equals(overrides, value)) { return; }

                overrides = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey NormalMap
        {
            get => normalMap;
            set
            {
                if (Equals(normalMap, value)) { return; }

                normalMap = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public IResourceKey SpecularMap
        {
            get => specularMap;
            set
            {
                if (Equals(specularMap, value)) { return; }

                specularMap = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// A nonzero Instance forces the version up to at least kAlienPatchVersion on write.
        /// </summary>
        public IResourceKey EmissionMap
        {
            get => emissionMap;
            set
            {
                if (Equals(emissionMap, value)) { return; }

                emissionMap = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Written as a 32-bit value from version 27.
        /// </summary>
        public BodyType AdditionalTextureSpace
        {
            get => additionalTextureSpace;
            set
            {
                if (additionalTextureSpace == value) { return; }

                additionalTextureSpace = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Written only from version 41; UpdateVersionNumber raises the version when this is
        /// nonzero.
        /// </summary>
        public ulong ExcludePartFlags2
        {
            get => excludePartFlags2;
            set
            {
                if (excludePartFlags2 == value) { return; }

                excludePartFlags2 = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }
        #endregion Properties

        /// <summary>
        /// Raises VersionRaw to the lowest version that has room for each populated field and never
        /// lowers it. The checks run in ascending order, so a later raise subsumes an earlier one.
        /// Example: a v30 Human part with a nonzero BlendGeometryKey goes to 32 for Species, then
        /// to 42 for the blend key. It assigns VersionRaw directly, so the PartFlags2 copy in the
        /// Version setter does not run.
        /// </summary>
        private void UpdateVersionNumber()
        {
            if (VersionRaw < kAlienPatchVersion)
            {
                // The emission map and the three aural material sets need at least
                // kAlienPatchVersion.
                if (EmissionMap.Instance != 0 || AuralMaterialSetLowerBody != 0 || AuralMaterialSetShoes != 0 || AuralMaterialSetUpperBody != 0)
                {
                    VersionRaw = kAlienPatchVersion;
                }
            }

            // The constructor defaults Species to Human, so this applies unless Species was set to
            // Unknown.
            if (VersionRaw < 32 && Species != Species.Unknown)
            {
                VersionRaw = 32;
            }

            // A value wider than 32 bits needs version 36, where this field is stored as 64 bits.
            if (VersionRaw < 36 && ExcludeModifierRegionFlags > uint.MaxValue)
            {
                VersionRaw = 36;
            }

            if (VersionRaw < 37)
            {
                // Tag values above 65535 need version 37, where tag values are 32 bits wide; a
                // null TagValueNumber counts as 0.
                if (Tags.Any(x => x.TagValueNumber.GetValueOrDefault() > ushort.MaxValue))
                {
                    VersionRaw = 37;
                }
            }

            if (VersionRaw < 39 && PartFlags2.Value > 0)
            {
                VersionRaw = 39;
            }

            if (VersionRaw < 41 && ExcludePartFlags2 > 0)
            {
                VersionRaw = 41;
            }

            if (VersionRaw < kToddlerPatch && BlendGeometryKey.Instance != 0)
            {
                VersionRaw = kToddlerPatch;
            }

            // A nonzero gameplay-locked description key exists only from kKnittingVersion.
            if (VersionRaw < kKnittingVersion && GameplayLockedDescriptionKey > 0)
            {
                VersionRaw = kKnittingVersion;
            }
        }

        #region Read/Write
        /// <summary>
        /// Field order and version gates here must mirror Write exactly, because the layout has no
        /// field markers.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryReader(stream);

            // Read first, since every later branch depends on it.
            VersionRaw = reader.ReadUInt32();
            // Hands kMaxVersion to the shared CheckVersion routine before any other field is
            // parsed.
            this.CheckVersion(kMaxVersion, 0);

            // Opened before any reference is resolved; each later GetResourceKey turns a one-byte
            // index into a key from this table.
            var keyList = new ResourceKeyList("igt", 8, false, false);
            keyList.BeginRead(stream);

            Presets = new List<CASPreset>();
            // Only a zero preset count is accepted; anything else throws, so Presets is always
            // empty after a successful Read.
            if (reader.ReadUInt32() > 0)
            {
                throw new InvalidDataException("Presets not supported in The Sims 4");
            }

            // Length-prefixed name in big-endian UTF-16; Write uses the matching Write7BitString.
            Name = reader.Read7BitString(Encoding.BigEndianUnicode);
            DisplayIndex = reader.ReadSingle();
            SecondaryDisplayIndex = reader.ReadUInt16();
            PrototypeId = reader.ReadUInt32();
            AuralMaterialHash = reader.ReadUInt32();

            // Part Flags
            PartFlags.Value = reader.ReadByte();

            if (VersionRaw >= 39)
            {
                PartFlags2.Value = reader.ReadByte();
            }

            ExcludePartFlags = reader.ReadUInt64();

            if (VersionRaw >= 41)
            {
                ExcludePartFlags2 = reader.ReadUInt64();
            }

            // 64-bit from version 36, 32-bit before; a 32-bit value is widened with zero upper
            // bits.
            if (VersionRaw >= 36)
            {
                ExcludeModifierRegionFlags = reader.ReadUInt64();
            }
            else
            {
                ExcludeModifierRegionFlags = reader.ReadUInt32();
            }

            #region Tags
            Tags = new List<Tag>();
            // Each tag has a 16-bit category followed by a value that is 32 bits from version 37
            // and 16 bits before.
            var tagCount = reader.ReadUInt32();
            for (var i = 0; i < tagCount; i++)
            {
                var tag = new Tag();
                tag.Category = (TagCategory)reader.ReadUInt16();

                if (VersionRaw >= 37)
                {
                    tag.TagValue = (TagValue)reader.ReadUInt32();
                }
                else
                {
                    tag.TagValue = (TagValue)reader.ReadUInt16();
                }

                Tags.Add(tag);
            }
            #endregion Tags

            SimoleonPrice = reader.ReadUInt32();
            PartTitleKey = reader.ReadUInt32();
            PartDescriptionKey = reader.ReadUInt32();

            // Version and VersionRaw return the same field, so this gate matches the VersionRaw
            // gates.
            if (Version >= kKnittingVersion)
            {
                GameplayLockedDescriptionKey = reader.ReadUInt32();
            }

            UniqueTextureSpace = reader.ReadByte() == 1;

            BodyType = (BodyType)reader.ReadInt32();

            // Whichever of BodySubType or Unused is not read keeps its prior value.
            if (VersionRaw >= 35)
            {
                BodySubType = reader.ReadInt32();
            }
            else
            {
                Unused = reader.ReadInt32();
            }

            AgeGender = new AgeGenderFlags(reader.ReadUInt32());

            // Older records carry no species, so Species keeps its current value, which is Human
            // on a fresh object.
            if (VersionRaw >= 32)
            {
                Species = (Species)reader.ReadUInt32();
            }

            // From version 34: a 16-bit pack id, a flag byte, then one byte for each of the
            // PackReserved slots.
            if (VersionRaw >= 34)
            {
                PackIDInternal = reader.ReadInt16();
                PackFlags.Value = reader.ReadByte();

                for (var i = 0; i < PackReserved.Length; i++)
                {
                    PackReserved[i] = reader.ReadByte();
                }
            }
            else
            {
                // Before 34 there is one byte, plus a second byte only when the first is nonzero.
                Unused2 = reader.ReadByte();
                if (Unused2 > 0)
                {
                    Unused3 = reader.ReadByte();
                }
            }

            #region Swatch Colours
            SwatchColors = new List<Color>();
            // The count is one byte, so at most 255 colours can be stored.
            var colorCount = reader.ReadByte();
            for (var i = 0; i < colorCount; i++)
            {
                SwatchColors.Add(reader.ReadColor());
            }
            #endregion Swatch Colours

            // Each reference is a one-byte index into the key table opened above.
            Buff = keyList.GetResourceKey(reader.ReadByte());
            VariantThumb = keyList.GetResourceKey(reader.ReadByte());

            if (VersionRaw >= 28)
            {
                Voice = reader.ReadUInt64();
            }

            #region Aural Material Sets
            if (VersionRaw >= 30)
            {
                // Up to three values, taken in order as upper body, lower body, shoes. A fourth
                // throws, and with fewer than three the missing ones keep their prior values;
                // Write always emits all three.
                var auralMaterialSetCount = reader.ReadByte();
                for (var i = 0; i < auralMaterialSetCount; i++)
                {
                    switch (i)
                    {
                        case 0: AuralMaterialSetUpperBody = reader.ReadUInt32(); break;
                        case 1: AuralMaterialSetLowerBody = reader.ReadUInt32(); break;
                        case 2: AuralMaterialSetShoes = reader.ReadUInt32(); break;
                        default: throw new Exception("Unexpected Aural Material Set");
                    }
                }
            }
            #endregion Aural Material Sets

            // From kAlienPatchVersion the occult bit field follows; U1 and U2 follow from
            // kWeddingVersion.
            if (VersionRaw >= kAlienPatchVersion)
            {
                HideForOccultFlags = new OccultBitField(reader.ReadUInt32());
            }

            if (Version >= kWeddingVersion)
            {
                U1 = new OccultBitField(reader.ReadUInt32());
                U2 = new OccultBitField(reader.ReadUInt32());
            }

            if (VersionRaw >= 38)
            {
                OppositeGenderPart = reader.ReadUInt64();
            }

            if (VersionRaw >= 39)
            {
                FallbackPart = reader.ReadUInt64();
            }

            // Eleven slider floats in a fixed order; Write must emit them in the same order.
            if (Version >= kSpecialMakeupVersion)
            {
                SliderOpacityMinimumValue = reader.ReadSingle();
                SliderOpacityStepValue = reader.ReadSingle();
                SliderHueMinimumValue = reader.ReadSingle();
                SliderHueMaximumValue = reader.ReadSingle();
                SliderHueStepValue = reader.ReadSingle();
                SliderSaturationMinimumValue = reader.ReadSingle();
                SliderSaturationMaximumValue = reader.ReadSingle();
                SliderSaturationStepValue = reader.ReadSingle();
                SliderBrightnessMinimumValue = reader.ReadSingle();
                SliderBrightnessMaximumValue = reader.ReadSingle();
                SliderBrightnessStepValue = reader.ReadSingle();
            }

            if (Version >= kWeddingVersion)
            {
                // The count byte precedes one key-table index per linked part; the list is cleared
                // first so a repeated Read does not append.
                var linkedPartCount = reader.ReadByte();
                LinkedParts.Clear();
                for (int i = 0; i < linkedPartCount; i++)
                {
                    // Wraps the resolved key in a new ResourceKey for the typed list.
                    LinkedParts.Add(new ResourceKey(keyList.GetResourceKey(reader.ReadByte())));
                }
            }

            Naked = keyList.GetResourceKey(reader.ReadByte());
            Parent = keyList.GetResourceKey(reader.ReadByte());

            SortLayer = reader.ReadInt32();

            #region LODs
            // Each LOD reads its own data with the same key table, so its references share this
            // table.
            Lods = new List<CASPartLod>();
            var lodCount = reader.ReadByte();
            for (var i = 0; i < lodCount; i++)
            {
                var lod = new CASPartLod();
                lod.Read(stream, keyList);
                Lods.Add(lod);
            }

            #endregion

            #region Slot Keys
            // Count byte followed by one raw byte per slot key.
            SlotKeys = new List<byte>();
            var slotKeyCount = reader.ReadByte();
            for (var i = 0; i < slotKeyCount; i++)
            {
                SlotKeys.Add(reader.ReadByte());
            }

            #endregion Slot Keys

            #region Maps
            // The composition method byte sits between the shadow and region map indices.
            DiffuseMap = keyList.GetResourceKey(reader.ReadByte());
            ShadowMap = keyList.GetResourceKey(reader.ReadByte());
            CompositionMethod = reader.ReadByte();
            RegionMap = keyList.GetResourceKey(reader.ReadByte());
            #endregion

            #region Overrides
            // Overrides read themselves without the key table.
            Overrides = new List<CASPartOverride>();
            var overrideCount = reader.ReadByte();
            for (var i = 0; i < overrideCount; i++)
            {
                var o = new CASPartOverride();
                o.Read(stream);
                Overrides.Add(o);
            }
            #endregion

            #region Maps (cont.)
            NormalMap = keyList.GetResourceKey(reader.ReadByte());
            SpecularMap = keyList.GetResourceKey(reader.ReadByte());
            #endregion

            #region Additional Texture Space
            // The gated fields below are read only from versions 27, 30, kToddlerPatch and
            // kCrystalCreationsPatch, in that order.
            if (VersionRaw >= 27)
            {
                AdditionalTextureSpace = (BodyType)reader.ReadUInt32();
            }
            #endregion Additional Texture Space

            #region Emission Map (glow)
            if (VersionRaw >= 30)
            {
                EmissionMap = keyList.GetResourceKey(reader.ReadByte());
            }
            #endregion Emission Map

            #region Toddler Adult Blend Geometry
            if (VersionRaw >= kToddlerPatch)
            {
                BlendGeometryKey = keyList.GetResourceKey(reader.ReadByte());
            }
            #endregion Toddler Adult Blend Geometry

            #region Color mask - v49+
            if (VersionRaw >= kCrystalCreationsPatch)
            {
                ColorShiftMask = keyList.GetResourceKey(reader.ReadByte());
            }
            #endregion

            // A failure closing the key table is logged and not rethrown, so Read returns with all
            // fields already assigned.
            try
            {
                keyList.EndRead(stream);
            }
            catch (Exception err)
            {
                BRADATOLog.Instance.Log(err);
            }
        }

        /// <summary>
        /// Backing store for Tags, initialized here so Tags is non-null even before the constructor
        /// body runs.
        /// </summary>
        private List<Tag> tagList = new List<Tag>();

        /// <summary>
        /// Rebuilds SwatchColors in place. With three colours the last two swap, so [A,B,C] becomes
        /// [A,C,B]; one or two colours stay as they are, and with four or more only the first is
        /// kept. Running it twice on three or fewer colours restores the original order.
        /// </summary>
        private void UnswizzleSwatchColors()
        {
            var sourceArray = SwatchColors.ToArray();
            SwatchColors.Clear();

            if (sourceArray.Length > 0)
            {
                SwatchColors.Add(sourceArray[0]);
                if (sourceArray.Length == 2)
                {
                    SwatchColors.Add(sourceArray[1]);
                }
                else if (sourceArray.Length == 3)
                {
                    SwatchColors.Add(sourceArray[2]);
                    SwatchColors.Add(sourceArray[1]);
                }
            }
        }

        /// <summary>
        /// Same reordering as UnswizzleSwatchColors, but it returns a new list and leaves
        /// SwatchColors untouched.
        /// </summary>
        private IEnumerable<Color> SwizzleSwatchColors()
        {
            var outputItems = new List<Color>();
            if (SwatchColors.Count > 0)
            {
                outputItems.Add(SwatchColors[0]);
                if (SwatchColors.Count == 2)
                {
                    // No changes
                    outputItems.Add(SwatchColors[1]);
                }
                else if (SwatchColors.Count == 3)
                {
                    // Swap 2 and 3
                    outputItems.Add(SwatchColors[2]);
                    outputItems.Add(SwatchColors[1]);
                }
            }

            return outputItems;
        }

        public override void Write(Stream stream)
        {
            var sw = new BinaryStreamWrapper(stream);

            // Runs before the header is written so the stored version matches the gates used by
            // the fields below.
            UpdateVersionNumber();

            sw.Write(VersionRaw);

            var keyList = new ResourceKeyList("igt", 8, false, false);
            // Opened before any index is requested; EndWrite at the end completes the table.
            keyList.BeginWrite(stream, true);

            // A null list is replaced so that Count can be written.
            if (Presets == null)
            {
                Presets = new List<CASPreset>();
            }

            sw.Write(Presets.Count);

            // Only an empty preset list can be serialized; any entry throws.
            if (Presets.Count > 0)
            {
                throw new InvalidDataException("Presets not supported in The Sims 4");
            }

            sw.Write7BitString(Name, Encoding.BigEndianUnicode, ByteOrder.LittleEndian);
            sw.Write(DisplayIndex);
            sw.Write(SecondaryDisplayIndex);
            sw.Write(PrototypeId);
            sw.Write(AuralMaterialHash);

            // Part Flags
            sw.Write(PartFlags.Value);

            if (VersionRaw >= 39)
            {
                sw.Write(PartFlags2.Value);
            }

            sw.Write(ExcludePartFlags);

            if (VersionRaw >= 41)
            {
                sw.Write(ExcludePartFlags2);
            }

            if (VersionRaw >= 36)
            {
                sw.Write(ExcludeModifierRegionFlags);
            }
            else
            {
                // Keeps only the low 32 bits; UpdateVersionNumber has already raised the version
                // to 36 if the upper bits were set.
                sw.Write((uint)ExcludeModifierRegionFlags);
            }

            #region Tags

            sw.Write(Tags.Count);
            foreach (var tag in Tags)
            {
                // Below version 37 each tag value is narrowed to 16 bits; UpdateVersionNumber
                // raises the version first when a value exceeds 65535.
                sw.Write((ushort)tag.Category);

                if (VersionRaw >= 37)
                {
                    sw.Write((uint)tag.TagValue);
                }
                else
                {
                    sw.Write((ushort)tag.TagValue);
                }
            }
            #endregion Tags

            sw.Write(SimoleonPrice);
            sw.Write(PartTitleKey);
            sw.Write(PartDescriptionKey);

            if (Version >= kKnittingVersion)
            {
                sw.Write(GameplayLockedDescriptionKey);
            }

            // One byte, 1 for true and 0 for false, matching Read's test for 1.
            sw.Write(UniqueTextureSpace ? (byte)0x01 : (byte)0x00);

            sw.Write((int)BodyType);

            if (VersionRaw >= 35)
            {
                sw.Write(BodySubType);
            }
            else
            {
                sw.Write(Unused);
            }

            sw.Write(AgeGender.Value);

            if (VersionRaw >= 32)
            {
                // An Unknown species is replaced with Human before it is written; this goes
                // through the setter, so IsChanged is set.
                if (Species == Species.Unknown)
                {
                    Species = Species.Human;
                }
                sw.Write((int)Species);
            }

            if (VersionRaw >= 34)
            {
                sw.Write(PackIDInternal);
                sw.Write(PackFlags.Value);

                // Each reserved slot is narrowed to one byte, matching the one byte per slot that
                // Read consumes.
                foreach (var r in PackReserved)
                {
                    sw.Write((byte)r);
                }
            }
            else
            {
                sw.Write(Unused2);
                if (Unused2 > 0)
                {
                    sw.Write(Unused3);
                }
            }

            #region Swatch Colours

            var colorList = SwatchColors.ToArray();
            // Count narrowed to a byte; with more than 255 colours the count no longer matches the
            // number of entries written.
            sw.Write((byte)colorList.Length);
            foreach (var color in colorList)
            {
                sw.Write(color);
            }

            #endregion Swatch Colours

            #region Resource List

            // Each reference is written as its key-table index narrowed to a byte, mirroring
            // GetResourceKey in Read.
            sw.Write((byte)keyList.GetResourceIndex(Buff));
            sw.Write((byte)keyList.GetResourceIndex(VariantThumb));

            if (VersionRaw >= 28)
            {
                sw.Write(Voice);
            }

            if (VersionRaw >= 30)
            {
                // The aural material set count is always written as 3, followed by upper body,
                // lower body, shoes.
                sw.Write((byte)3);
                sw.Write(AuralMaterialSetUpperBody);
                sw.Write(AuralMaterialSetLowerBody);
                sw.Write(AuralMaterialSetShoes);
            }

            if (VersionRaw >= kAlienPatchVersion)
            {
                sw.Write(HideForOccultFlags.Value);
            }

            if (Version >= kWeddingVersion)
            {
                sw.Write(U1.Value);
                sw.Write(U2.Value);
            }

            if (VersionRaw >= 38)
            {
                sw.Write(OppositeGenderPart);
            }
            if (VersionRaw >= 39)
            {
                sw.Write(FallbackPart);
            }

            if (Version >= kSpecialMakeupVersion)
            {
                sw.Write(SliderOpacityMinimumValue);
                sw.Write(SliderOpacityStepValue);
                sw.Write(SliderHueMinimumValue);
                sw.Write(SliderHueMaximumValue);
                sw.Write(SliderHueStepValue);
                sw.Write(SliderSaturationMinimumValue);
                sw.Write(SliderSaturationMaximumValue);
                sw.Write(SliderSaturationStepValue);
                sw.Write(SliderBrightnessMinimumValue);
                sw.Write(SliderBrightnessMaximumValue);
                sw.Write(SliderBrightnessStepValue);
            }

            if (Version >= kWeddingVersion)
            {
                // Count byte followed by one key-table index per linked part.
                sw.Write((byte)LinkedParts.Count);
                foreach (var a in LinkedParts)
                {
                    sw.Write((byte)keyList.GetResourceIndex(a));
                }
            }

            sw.Write((byte)keyList.GetResourceIndex(Naked));
            sw.Write((byte)keyList.GetResourceIndex(Parent));

            sw.Write(SortLayer);
            #endregion

            #region LODs

            sw.Write((byte)Lods.Count);
            foreach (var lod in Lods)
            {
                // Each LOD writes its own data with the shared key table so its references get
                // indices from it.
                lod.Write(stream, keyList);
            }

            #endregion

            #region Slot Keys
            // Count byte followed by one raw byte per slot key.
            sw.Write((byte)SlotKeys.Count);
            foreach (var sk in SlotKeys)
            {
                sw.Write(sk);
            }

            #endregion Slot Keys

            #region Maps
            sw.Write((byte)keyList.GetResourceIndex(DiffuseMap));
            sw.Write((byte)keyList.GetResourceIndex(ShadowMap));
            sw.Write(CompositionMethod);
            sw.Write((byte)keyList.GetResourceIndex(RegionMap));
            #endregion

            #region Overrides
            // Overrides write themselves without the key table, mirroring Read.
            sw.Write((byte)Overrides.Count);
            foreach (var o in Overrides)
            {
                o.Write(stream);
            }
            #endregion

            #region Maps (cont.)
            sw.Write((byte)keyList.GetResourceIndex(NormalMap));
            sw.Write((byte)keyList.GetResourceIndex(SpecularMap));
            #endregion

            #region Additional Texture Space
            if (VersionRaw >= 27)
            {
                sw.Write((uint)AdditionalTextureSpace);
            }
            #endregion

            #region Emission Map (glow)
            if (VersionRaw >= 29)
            {
                sw.Write((byte)keyList.GetResourceIndex(EmissionMap));
            }
            #endregion Emission Map

            #region Toddler Adult Blend Geometry
            if (VersionRaw >= kToddlerPatch)
            {
                sw.Write((byte)keyList.GetResourceIndex(BlendGeometryKey));
            }
            #endregion Toddler Adult Blend Geometry

            #region Color mask - v49+
            if (VersionRaw >= kCrystalCreationsPatch)
            {
                sw.Write((byte)keyList.GetResourceIndex(ColorShiftMask));
            }
            #endregion

            // Completes the key table started by BeginWrite, after every index has been requested.
            keyList.EndWrite(stream, true);
        }
        #endregion

        /// <summary>
        /// Gives every key, list and flag field a non-null default, so Write and
        /// UpdateVersionNumber can dereference them without null checks.
        /// </summary>
        public CASPartResource(IResourceKey key) : base(key)
        {
            Presets = new List<CASPreset>();
            PartFlags = new CASPartFlags(0);
            PartFlags2 = new CASPartFlags2(0);
            PackFlags = new BuyBuild.PackFlags(0);
            Tags = new List<Tag>();
            SwatchColors = new List<Color>();

            Buff = new ResourceKey();
            VariantThumb = new ResourceKey();
            Naked = new ResourceKey();
            Parent = new ResourceKey();
            Lods = new List<CASPartLod>();
            SlotKeys = new List<byte>();
            DiffuseMap = new ResourceKey();
            ShadowMap = new ResourceKey();
            RegionMap = new ResourceKey();
            Overrides = new List<CASPartOverride>();
            NormalMap = new ResourceKey();
            SpecularMap = new ResourceKey();
            EmissionMap = new ResourceKey();
            BlendGeometryKey = new ResourceKey();
            ColorShiftMask = new ResourceKey();
            HideForOccultFlags = new OccultBitField(0);
            U1 = new OccultBitField(0);
            U2 = new OccultBitField(0);
            // The length of this array sets how many reserved bytes Read consumes and Write emits.
            PackReserved = new int[9];
            Species = Species.Human;
            AgeGender = new AgeGenderFlags(0);

            // New parts start at kMaxVersion, so they are written in the newest layout unless the
            // version is lowered.
            this.VersionRaw = kMaxVersion;
            this.LinkedParts = new List<ResourceKey>();
        }

        /// <summary>
        /// Builds a key of this resource's Type for a new, empty part.
        /// </summary>
        public CASPartResource() : this(new ResourceKey(Type))
        {

        }
        #region Other
        /// <summary>
        /// Reads and writes Instance on the existing key object rather than replacing it, so the
        /// VariantThumb setter and its notifications are not run.
        /// </summary>
        ulong ISwatchResource.VariantThumbnailInstance { get => VariantThumb.Instance; set => VariantThumb.Instance = value; }

        public override string ToString()
        {
            return base.ToString() + " " + Name;
        }

        #region IDisplayName

        string IDisplayName.DisplayName => Name;

        #endregion IDisplayName

        #region BB ISwatchResource

        /// <summary>
        /// Always returns 0, and its setter discards the value.
        /// </summary>
        ulong ISwatchResource.ThumbnailInstance { get => 0; set { } }

        /// <summary>
        /// The cast to ushort keeps the low 16 bits: 70000 stores 4464.
        /// </summary>
        int ISwatchResource.SortField { get => SecondaryDisplayIndex; set => SecondaryDisplayIndex = (ushort)value; }

        #endregion BB ISwatchResource
        /// <summary>
        /// Written from version 38; FallbackPart follows from version 39.
        /// </summary>
        public ulong OppositeGenderPart
        {
            get => oppositeGenderPart;
            set
            {
                if (oppositeGenderPart == value) { return; }

                oppositeGenderPart = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public ulong FallbackPart
        {
            get => fallbackPart;
            set
            {
                if (fallbackPart == value) { return; }

                fallbackPart = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Explicit interface member returning the same flags object as AgeGender.
        /// </summary>
        AgeGenderFlags IAgeGenderFlags.AgeGenderFlags => AgeGender;

        /// <summary>
        /// Also notifies GamePlayLockedDescription, which is looked up from this key.
        /// </summary>
        public uint GameplayLockedDescriptionKey
        {
            get => gameplayLockedDescriptionKey;
            set
            {
                if (gameplayLockedDescriptionKey == value) { return; }

                gameplayLockedDescriptionKey = value;
                IsChanged = true;

                OnPropertyChanged(nameof(GamePlayLockedDescription));
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Looked up in the global string table each time it is read; nothing is cached.
        /// </summary>
        public string GamePlayLockedDescription => AppModel.Instance.GlobalStringTable.GetValue(GameplayLockedDescriptionKey);

        /// <summary>
        /// Read and written only from kWeddingVersion, together with U2.
        /// </summary>
        public OccultBitField U1
        {
            get => u1;
            set
            {
                if (Equals(u1, value)) { return; }

                u1 = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        public OccultBitField U2
        {
            get => u2;
            set
            {
                if (Equals(u2, value)) { return; }

                u2 = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }



        /// <summary>
        /// Slider- Opacity - Minimum Value
        /// </summary>
        public float SliderOpacityMinimumValue
        {
            get => sliderOpacityMinimumValue;
            set
            {
                if (sliderOpacityMinimumValue == value) { return; }

                sliderOpacityMinimumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Opacity - Step Value
        /// </summary>
        public float SliderOpacityStepValue
        {
            get => sliderOpacityStepValue;
            set
            {
                if (sliderOpacityStepValue == value) { return; }

                sliderOpacityStepValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Hue - Min Value
        /// </summary>
        public float SliderHueMinimumValue
        {
            get => sliderHueMinimumValue;
            set
            {
                if (sliderHueMinimumValue == value) { return; }

                sliderHueMinimumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Hue - Max Value
        /// </summary>
        public float SliderHueMaximumValue
        {
            get => sliderHueMaximumValue;
            set
            {
                if (sliderHueMaximumValue == value) { return; }

                sliderHueMaximumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Hue - Step Value
        /// </summary>
        public float SliderHueStepValue
        {
            get => sliderHueStepValue;
            set
            {
                if (sliderHueStepValue == value) { return; }

                sliderHueStepValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Saturation - Min Value
        /// </summary>
        public float SliderSaturationMinimumValue
        {
            get => sliderSaturationMinimumValue;
            set
            {
                if (sliderSaturationMinimumValue == value) { return; }

                sliderSaturationMinimumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Saturation - Max Value
        /// </summary>
        public float SliderSaturationMaximumValue
        {
            get => sliderSaturationMaximumValue;
            set
            {
                if (sliderSaturationMaximumValue == value) { return; }

                sliderSaturationMaximumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Saturation - Step Value
        /// </summary>
        public float SliderSaturationStepValue
        {
            get => sliderSaturationStepValue;
            set
            {
                if (sliderSaturationStepValue == value) { return; }

                sliderSaturationStepValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Brightness - Min Value
        /// </summary>
        public float SliderBrightnessMinimumValue
        {
            get => sliderBrightnessMinimumValue;
            set
            {
                if (sliderBrightnessMinimumValue == value) { return; }

                sliderBrightnessMinimumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Brightness - Max Value
        /// </summary>
        public float SliderBrightnessMaximumValue
        {
            get => sliderBrightnessMaximumValue;
            set
            {
                if (sliderBrightnessMaximumValue == value) { return; }

                sliderBrightnessMaximumValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Slider - Brightness - Step Value
        /// </summary>
        public float SliderBrightnessStepValue
        {
            get => sliderBrightnessStepValue;
            set
            {
                if (sliderBrightnessStepValue == value) { return; }

                sliderBrightnessStepValue = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Whole-list replacement goes through this setter, whereas Read clears and refills the
        /// existing list instead.
        /// </summary>
        public List<ResourceKey> LinkedParts
        {
            get => linkedParts;
            set
            {
                if (Equals(linkedParts, value)) { return; }

                linkedParts = value;
                IsChanged = true;

                OnPropertyChanged();
            }
        }

        #region Misc
        /// <summary>
        /// True when the shared game-file index contains this part's key; when that index is null,
        /// the null-conditional makes the comparison false.
        /// </summary>
        public bool IsEAInstance()
        {
            return AppModel.Instance.GameFiles?.Find(Key) != null;
        }

        /// <summary>
        /// Picks a fixed rig name from Species and the age flags and returns its 64-bit FNV hash.
        /// Any species without a case, Unknown included, returns 0.
        /// </summary>
        public ulong GetRigInstance()
        {
            var p = this;
            var result = 0UL;

            switch (Species)
            {
                case Species.Human:
                    // For humans, child is tested first, then toddler, then infant; any other age,
                    // or no age flag at all, falls through to the last name.
                    if (p.AgeGender.Child)
                    {
                        result = FNV.Hash64("cuRig");
                    }
                    else if (p.AgeGender.Toddler)
                    {
                        result = FNV.Hash64("puRig");
                    }
                    else if (p.AgeGender.Infant)
                    {
                        result = FNV.Hash64("iuRig");
                    }
                    else
                    {
                        result = FNV.Hash64("auRig");
                    }
                    break;

                case Species.Cat:
                    // Cats, dogs and horses distinguish only the child flag; every other age gets
                    // the second name.
                    if (p.AgeGender.Child)
                    {
                        result = FNV.Hash64("ccRig");
                    }
                    else
                    {
                        result = FNV.Hash64("acRig");
                    }
                    break;

                case Species.Fox:
                    // Foxes get one name whatever the age flags.
                    result = FNV.Hash64("axRig");
                    break;

                case Species.LargeDog:
                    if (p.AgeGender.Child)
                    {
                        result = FNV.Hash64("cdRig");
                    }
                    else
                    {
                        result = FNV.Hash64("adRig");
                    }
                    break;

                case Species.SmallDog:
                    if (p.AgeGender.Child)
                    {
                        result = FNV.Hash64("cdRig");
                    }
                    else
                    {
                        result = FNV.Hash64("alRig");
                    }
                    break;

                case Species.Horse:
                    if (p.AgeGender.Child)
                    {
                        result = FNV.Hash64("chRig");
                    }
                    else
                    {
                        result = FNV.Hash64("ahRig");
                    }
                    break;
            }

            return result;
        }

        /// <summary>
        /// True when the diffuse map key's type equals the DST image resource type.
        /// </summary>
        internal bool IsAccessory()
        {
            return DiffuseMap.Type == DSTImageResource.Type;
        }
        #endregion Misc
        #endregion Other
    }
}

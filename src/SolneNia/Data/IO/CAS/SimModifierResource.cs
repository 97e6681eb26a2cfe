/*
 * Loads and saves a sim modifier resource. ReadData takes, in order, the version, age/gender
 * flags, region, a body sub type present only from version 0x90, a block index resolved through
 * the reference list into the blend geometry link, three keys in ITG form, and a counted list of
 * bone entries. WriteData emits the same fields in the same order, turning the link back into a
 * block index. The deformer shape key doubles as the preview texture, and the display name falls
 * back to the region when the name lookup has nothing.
 */
namespace SolneNia.Data.IO.CAS
{
    using global::SolneNia.Data.IO.Animation;
    using global::SolneNia.Data.IO.Core;
    using global::SolneNia.Data.IO.Images;
    using global::SolneNia.Data.IO.Util;
    using System;
    using System.Collections.ObjectModel;
    using System.IO;
    using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

    public class SimModifierResource : LinkedResource, IVersionResource, IDisplayName, ITexturePreview
    {
        /// <summary>
        /// Resource type id used to build the default key in the parameterless constructor.
        /// </summary>
        public static uint Type = 0xc5f6763e;

        private uint version;
        private AgeGenderFlags ageGenderFlags;
        private SimRegion region;
        private uint bodySubType;
        private ResourceLink blendGeometry;
        private IResourceKey bonePoseKey;
        private IResourceKey deformerMapShapeKey;
        private IResourceKey deformerMapNormalsKey;

        private ObservableCollection<SimModifierBoneEntry> boneEntries;

        public uint Version { get => version; set => SetValue(ref version, value); }

        public AgeGenderFlags AgeGenderFlags { get => ageGenderFlags; set => SetValue(ref ageGenderFlags, value); }

        public SimRegion Region { get => region; set => SetValue(ref region, value, "DisplayName", "Region"); }

        public uint BodySubType { get => bodySubType; set => SetValue(ref bodySubType, value); }

        [ExpandableObject]
        public ResourceLink BlendGeometry { get => blendGeometry; set => SetValue(ref blendGeometry, value); }

        public IResourceKey BonePoseKey { get => bonePoseKey; set => SetValue(ref bonePoseKey, value); }

        public IResourceKey DeformerMapShapeKey
        {
            get => deformerMapShapeKey;
            // Also names the explicit ITexturePreview.PreviewTexture member, because that member
            // returns this key.
            set => SetValue(ref deformerMapShapeKey, value, "SolneNia.Data.IO.Images.ITexturePreview.PreviewTexture", nameof(DeformerMapShapeKey));
        }
        public IResourceKey DeformerMapNormalsKey { get => deformerMapNormalsKey; set => SetValue(ref deformerMapNormalsKey, value); }
        public ObservableCollection<SimModifierBoneEntry> BoneEntries { get => boneEntries; set => SetValue(ref boneEntries, value); }
        protected override string Tag => "";

        public string DisplayName
        {
            get
            {
                var name = CASResourceNameLookup.GetName(Key);
                // Lookup returned null, so the region enum's name is shown instead.
                if (name == null) name = Region.ToString();
                return name;
            }
        }

        IResourceKey ITexturePreview.PreviewTexture => DeformerMapShapeKey;

        /// <summary>
        /// Every key, the link and the list get non-null defaults here, because ReadData fills the
        /// keys in place with ReadITG and clears the existing list rather than creating new ones.
        /// </summary>
        public SimModifierResource(IResourceKey key) : base(key)
        {
            BoneEntries = new ObservableCollection<SimModifierBoneEntry>();
            AgeGenderFlags = new AgeGenderFlags(0);
            BonePoseKey = new ResourceKey();
            DeformerMapShapeKey = new ResourceKey();
            DeformerMapNormalsKey = new ResourceKey();
            BlendGeometry = new ResourceLink();
            // Default of 0x90 means a new resource writes BodySubType.
            Version = 0x90;
        }

        public SimModifierResource() : this(new ResourceKey(Type)) { }

        public override void ReadData(Stream stream, IReferenceList references)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            Version = wrapper.ReadUInt32();
            this.CheckVersion(0x90, 0);
            AgeGenderFlags.Value = wrapper.ReadUInt32();
            Region = (SimRegion)wrapper.ReadUInt32();
            // Older data has no body sub type; for version 0x8F this read is skipped and
            // BodySubType keeps whatever value it already held.
            if(Version >= 0x90)
            {
                BodySubType = wrapper.ReadUInt32();
            }
            // The stream stores a signed block index, which the reference list maps to a link
            // typed as blend geometry.
            BlendGeometry = references.GetBlock(wrapper.ReadInt32(), typeof(BlendGeometryResource));
            BonePoseKey.ReadITG(wrapper);
            DeformerMapShapeKey.ReadITG(wrapper);
            DeformerMapNormalsKey.ReadITG(wrapper);
            // Read as signed; a count of zero or below leaves the list empty.
            var boneCount = wrapper.ReadInt32();
            BoneEntries.Clear();
            for(var i = 0; i < boneCount; ++i)
            {
                var entry = new SimModifierBoneEntry();
                // Each entry opens its own wrapper on the same stream, so reading continues from
                // where this wrapper stopped.
                entry.Read(stream);
                BoneEntries.Add(entry);
            }
        }

        public override void WriteData(Stream stream, IReferenceList references)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(Version);
            wrapper.Write(AgeGenderFlags.Value);
            wrapper.Write((uint)Region);
            // Mirrors the version test in ReadData so a resource written here reads back with the
            // same layout.
            if (Version >= 0x90)
            {
                wrapper.Write(BodySubType);
            }
            // Converts the link back to its position in the reference list, the inverse of
            // GetBlock in ReadData.
            wrapper.Write(references.GetBlockIndex(BlendGeometry));
            BonePoseKey.WriteITG(wrapper);
            DeformerMapShapeKey.WriteITG(wrapper);
            DeformerMapNormalsKey.WriteITG(wrapper);
            // The count precedes the entries, matching the loop bound ReadData uses.
            wrapper.Write(BoneEntries.Count);
            foreach(var entry in BoneEntries)
            {
                entry.Write(stream);
            }
        }
    }
}

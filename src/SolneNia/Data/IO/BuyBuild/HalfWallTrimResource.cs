/*
 * Reads and writes the binary half wall trim record of type 0xA9FADC5D, checked against version 7.
 * Its first part follows the fountain trim layout: Common block, trim key, material variant, model
 * key, prototype id, a byte-counted color list and U1. After that come an AuralMaterials block, an
 * object catalog key and a fence key. Read and Write keep this order field for field, and every
 * nested object is created in the constructor so Read can fill it in place.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0xA9FADC5D
    /// </summary>
    public class HalfWallTrimResource : BuyBuildSwatchVariantResource, IBuildTrim, IBuyBuildModelResource
    {
        public static uint Type = 0xA9FADC5D;

        public HalfWallTrimResource() : this(new ResourceKey(Type))
        {

        }

        public HalfWallTrimResource(IResourceKey key) : base(key)
        {
            // Read fills each of these objects in place, so leaving any of them null would make
            // Read throw.
            TrimKey = new ResourceKey();
            ModelKey = new ResourceKey();
            AuralMaterials = new AuralMaterials();
            ObjectCatalogKey1 = new ResourceKey();
            FenceKey = new ResourceKey();
        }

        public IResourceKey TrimKey
        {
            get => _trimKey;
            set => Change(ref _trimKey, value);
        }

        public override uint MaterialVariant
        {
            get => _materialVariant;
            set => Change(ref _materialVariant, value);
        }

        public IResourceKey ModelKey
        {
            get => _modelKey;
            set => Change(ref _modelKey, value);
        }

        public uint U1
        {
            get => _u1;
            set => Change(ref _u1, value);
        }

        public AuralMaterials AuralMaterials
        {
            get => _auralMaterials;
            set => Change(ref _auralMaterials, value);
        }

        public IResourceKey ObjectCatalogKey1
        {
            get => _objectCatalogKey1;
            set => Change(ref _objectCatalogKey1, value);
        }

        public IResourceKey FenceKey
        {
            get => _fenceKey;
            set => Change(ref _fenceKey, value);
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper r = new(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(7u, 0u);
            Common.Read(stream);
            TrimKey.ReadITG(r);
            MaterialVariant = r.ReadUInt32();
            ModelKey.ReadITG(r);
            PrototypeId = r.ReadUInt64();
            // One-byte count, so 0 to 255 colors; the list is cleared first so a second Read does
            // not append to old colors.
            byte swatchColorCount = r.ReadByte();
            SwatchColors.Clear();
            for (int i = 0; i < swatchColorCount; i++)
                SwatchColors.Add(r.ReadColor());
            U1 = r.ReadUInt32();
            // AuralMaterials reads from the raw stream between U1 and ObjectCatalogKey1, so its
            // own length decides where the two trailing keys start.
            AuralMaterials.Read(stream);
            ObjectCatalogKey1.ReadITG(r);
            FenceKey.ReadITG(r);
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper w = new(stream);
            w.Write(Version);
            Common.Write(stream);
            TrimKey.WriteITG(w);
            w.Write(MaterialVariant);
            ModelKey.WriteITG(w);
            w.Write(PrototypeId);
            // The byte cast requires at most 255 colors for the count to match what follows.
            w.Write((byte)SwatchColors.Count);
            foreach (Color c in SwatchColors)
                w.Write(c);
            w.Write(U1);
            // Must stay between U1 and the two trailing keys to match the order in Read.
            AuralMaterials.Write(stream);
            ObjectCatalogKey1.WriteITG(w);
            FenceKey.WriteITG(w);
        }

        /// <summary>
        /// Only the model key is returned; the trim, object catalog and fence keys are not treated
        /// as models.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => new[] { ModelKey };

        private IResourceKey _trimKey;
        private uint _materialVariant;
        private IResourceKey _modelKey;
        private uint _u1;
        private AuralMaterials _auralMaterials;
        private IResourceKey _objectCatalogKey1;
        private IResourceKey _fenceKey;
    }
}

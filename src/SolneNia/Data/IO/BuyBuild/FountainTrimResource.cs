/*
 * Reads and writes the binary fountain trim record of type 0xE7ADA79D. After the version and
 * Common block the layout is: trim key, material variant, model key, prototype id, a byte-counted
 * color list and a trailing U1 value, with no version-dependent fields. Read and Write follow the
 * same order field for field, so they must be changed together.
 */
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0xE7ADA79D
    /// </summary>
    public class FountainTrimResource : BuyBuildSwatchVariantResource, IBuildTrim, IBuyBuildModelResource
    {
        public static uint Type = 0xE7ADA79D;

        public FountainTrimResource(IResourceKey key) : base(key)
        {
            // Both keys start with Model.Type and must exist before Read, which fills them in
            // place through ReadITG.
            ModelKey = new ResourceKey(Model.Type);
            TrimKey = new ResourceKey(Model.Type);
        }

        public FountainTrimResource() : this(new ResourceKey(Type))
        {

        }

        public override uint MaterialVariant
        {
            get => _materialVariant;
            set => Change(ref _materialVariant, value);
        }

        public IResourceKey TrimKey
        {
            get => _trimKey;
            set => Change(ref _trimKey, value);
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

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper r = new(stream);
            Version = r.ReadUInt32();
            this.CheckVersion(7u, 0u);
            Common.Read(stream);
            // Unlike FoundationResource, the trim key comes before the material variant, and the
            // model key follows it.
            r.ReadITG(TrimKey);
            MaterialVariant = r.ReadUInt32();
            r.ReadITG(ModelKey);
            PrototypeId = r.ReadUInt64();
            // One-byte count, so at most 255 colors; a count of 0 leaves the list empty.
            byte swatchColorCount = r.ReadByte();
            SwatchColors.Clear();
            for (int i = 0; i < swatchColorCount; i++)
                SwatchColors.Add(r.ReadColor());
            // U1 is the last field and is read unconditionally for every accepted version.
            U1 = r.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper w = new(stream);
            w.Write(Version);
            Common.Write(stream);
            w.WriteITG(TrimKey);
            w.Write(MaterialVariant);
            w.WriteITG(ModelKey);
            w.Write(PrototypeId);
            // The byte cast means lists longer than 255 colors cannot be written back with a
            // correct count.
            w.Write((byte)SwatchColors.Count);
            foreach (Color c in SwatchColors)
                w.Write(c);
            w.Write(U1);
        }

        /// <summary>
        /// Only the model key counts as a model; the trim key is not returned.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => new[] { ModelKey };

        private uint _materialVariant;
        private IResourceKey _trimKey;
        private IResourceKey _modelKey;
        private uint _u1;
    }
}

/*
 * Reads and writes the binary frieze record of type 0xA057811C, checked against version 9. The
 * layout is version, Common block, trim key, model key, material variant, prototype id, two
 * floats, a second model key and then a byte-counted swatch color list. Read and Write follow the
 * same order, so a change to one must be mirrored in the other, and AllModels exposes the two
 * model keys.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0xA057811C
    /// </summary>
    public class FriezeResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource, IBuildTrim
    {
        public static uint Type = 0xA057811C;

        public FriezeResource(IResourceKey key) : base(key)
        {
            // The three keys must exist before Read, which fills them in place through ReadITG
            // rather than replacing them.
            ModelResource2 = new ResourceKey();
            ModelResource = new ResourceKey();
            TrimKey = new ResourceKey();
        }

        public FriezeResource() : this(new ResourceKey(Type))
        {

        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // Version 9 here, compared with 7 in the foundation and fountain trim records.
            this.CheckVersion(9u, 0u);
            Common.Read(stream);
            r.ReadITG(TrimKey);
            r.ReadITG(ModelResource);
            MaterialVariant = r.ReadUInt32();
            PrototypeId = r.ReadUInt64();
            // F1 and F2 sit between the prototype id and the second model key; swapping or
            // dropping one misaligns every field after it.
            F1 = r.ReadFloat();
            F2 = r.ReadFloat();
            r.ReadITG(ModelResource2);

            // Read swatch colors
            SwatchColors.Clear();
            // One-byte count, 0 to 255 colors; the colors are the last data in the record.
            var swatchColorCount = r.ReadByte();
            for (var i = 0; i < swatchColorCount; ++i)
            {
                SwatchColors.Add(r.ReadColor());
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            w.WriteITG(TrimKey);
            w.WriteITG(ModelResource);
            w.Write(MaterialVariant);
            w.Write(PrototypeId);
            w.Write(F1);
            w.Write(F2);
            w.WriteITG(ModelResource2);

            // Write swatch colors
            w.Write((byte)SwatchColors.Count);
            foreach (var color in SwatchColors)
            {
                w.Write(color);
            }
        }

        public override uint MaterialVariant
        {
            get => _materialVariant;
            set => Change(ref _materialVariant, value);
        }

        public float F1
        {
            get => _f1;
            set => Change(ref _f1, value);
        }

        public float F2
        {
            get => _f2;
            set => Change(ref _f2, value);
        }

        public IResourceKey ModelResource
        {
            get => _modelResource;
            set => Change(ref _modelResource, value);
        }

        public IResourceKey TrimKey
        {
            get => _trimKey;
            set => Change(ref _trimKey, value);
        }

        public IResourceKey ModelResource2
        {
            get => _modelResource2;
            set => Change(ref _modelResource2, value);
        }

        /// <summary>
        /// Returns the first and second model keys in that order; TrimKey is excluded.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => new[] { ModelResource, ModelResource2 };

        private uint _materialVariant;
        private float _f1;
        private float _f2;
        private IResourceKey _modelResource;
        private IResourceKey _trimKey;
        private IResourceKey _modelResource2;
    }
}

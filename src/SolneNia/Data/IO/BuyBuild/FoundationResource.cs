/*
 * Reads and writes one binary buy-build record of type 0x2FAE983E. The record holds a version, the
 * shared Common block, two raw bytes, a model key, a material variant, a prototype id, two
 * unsigned values, a trim key, a second model key and a byte-counted list of swatch colors. A
 * third model key follows only when Version is 7 or higher. Read and Write walk the fields in
 * exactly the same order, so a field added, removed or moved in one must be changed the same way
 * in the other, or round-tripped data shifts. Every property setter goes through Change, and
 * AllModels returns the model keys.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    /// <summary>
    /// 0x2FAE983E
    /// </summary>
    public class FoundationResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource, IBuildTrim
    {
        /// <summary>
        /// Type id of this record; the parameterless constructor builds its key from it.
        /// </summary>
        public static uint Type = 0x2FAE983E;

        /// <summary>
        /// Creates all four keys up front because Read assigns their Instance, Type and Group in
        /// place and would fail on a null key.
        /// </summary>
        public FoundationResource(IResourceKey key) : base(key)
        {
            ModelResource2 = new ResourceKey();
            ModelResource = new ResourceKey();
            TrimKey = new ResourceKey();
            ModelResource3 = new ResourceKey();
        }

        public FoundationResource() : this(new ResourceKey(Type))
        {

        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);
            Version = r.ReadUInt32();
            // Version is read before the check, and Read reuses it afterwards to decide whether
            // the trailing key is present.
            this.CheckVersion(7u, 0u);
            // The Common block sits between the version and B1, so its length sets where every
            // later field starts.
            Common.Read(stream);
            B1 = r.ReadByte();
            B2 = r.ReadByte();
            // Each key here is 16 bytes: a 64-bit instance, then a 32-bit type, then a 32-bit
            // group.
            ModelResource.Instance = r.ReadUInt64();
            ModelResource.Type = r.ReadUInt32();
            ModelResource.Group = r.ReadUInt32();
            MaterialVariant = r.ReadUInt32();
            PrototypeId = r.ReadUInt64();
            U2 = r.ReadUInt32();
            U3 = r.ReadUInt32();
            TrimKey.Instance = r.ReadUInt64();
            TrimKey.Type = r.ReadUInt32();
            TrimKey.Group = r.ReadUInt32();
            ModelResource2.Instance = r.ReadUInt64();
            ModelResource2.Type = r.ReadUInt32();
            ModelResource2.Group = r.ReadUInt32();

            // Read swatch colors
            SwatchColors.Clear();
            // The count is a single byte, so 0 to 255 colors; with 0 the list stays empty after
            // the Clear.
            var swatchColorCount = r.ReadByte();
            for (var i = 0; i < swatchColorCount; ++i)
            {
                SwatchColors.Add(r.ReadColor());
            }

            // Files below version 7 end after the colors, so ModelResource3 keeps whatever key it
            // held before this call.
            if (Version >= 7u)
            {
                ModelResource3.Instance = r.ReadUInt64();
                ModelResource3.Type = r.ReadUInt32();
                ModelResource3.Group = r.ReadUInt32();
            }
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);
            w.Write(Version);
            Common.Write(stream);
            w.Write(B1);
            w.Write(B2);
            w.Write(ModelResource.Instance);
            w.Write(ModelResource.Type);
            w.Write(ModelResource.Group);
            w.Write(MaterialVariant);
            w.Write(PrototypeId);
            w.Write(U2);
            w.Write(U3);
            w.Write(TrimKey.Instance);
            w.Write(TrimKey.Type);
            w.Write(TrimKey.Group);
            w.Write(ModelResource2.Instance);
            w.Write(ModelResource2.Type);
            w.Write(ModelResource2.Group);

            // Write swatch colors
            w.Write((byte)SwatchColors.Count);
            foreach (var color in SwatchColors)
            {
                w.Write(color);
            }

            // Must use the same version test as Read so the written layout matches what Read
            // expects.
            if (Version >= 7u)
            {
                w.Write(ModelResource3.Instance);
                w.Write(ModelResource3.Type);
                w.Write(ModelResource3.Group);
            }
        }

        public byte B1
        {
            get => _b1;
            set => Change(ref _b1, value);
        }

        public byte B2
        {
            get => _b2;
            set => Change(ref _b2, value);
        }

        public override uint MaterialVariant
        {
            get => _materialVariant;
            set => Change(ref _materialVariant, value);
        }

        public uint U2
        {
            get => _u2;
            set => Change(ref _u2, value);
        }

        public uint U3
        {
            get => _u3;
            set => Change(ref _u3, value);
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

        public IResourceKey ModelResource3
        {
            get => _modelResource3;
            set => Change(ref _modelResource3, value);
        }

        /// <summary>
        /// Returns the three model keys in fixed order and leaves out TrimKey; ModelResource3 is
        /// included even for files below version 7.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels() => new[] { ModelResource, ModelResource2, ModelResource3 };

        private byte _b1;
        private byte _b2;
        private uint _materialVariant;
        private uint _u2;
        private uint _u3;
        private IResourceKey _modelResource;
        private IResourceKey _trimKey;
        private IResourceKey _modelResource2;
        private IResourceKey _modelResource3;
    }
}

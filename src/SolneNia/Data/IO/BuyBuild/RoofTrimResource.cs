/*
 * Reads and writes a versioned binary trim record: a swatch base block, one or two bytes, a trim
 * key, a material variant, a model key, a prototype id and swatch colors. The second byte exists
 * only below version 6. Read and Write test the version the same way, so a record round-trips in
 * its own layout. AllModels returns just the model key.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RoofTrimResource : BuyBuildSwatchVariantResource, IBuildTrim, IBuyBuildModelResource
    {
        public static uint Type = 0xB0311D0F;

        private byte b1;
        private byte b2;
        /// <summary>
        /// Both keys start as empty ResourceKey objects set straight into the fields, so no change
        /// notification fires at construction.
        /// </summary>
        private IResourceKey trimKey = new ResourceKey();
        private uint materialVariant;
        private IResourceKey modelKey = new ResourceKey();

        public byte B1
        {
            get { return b1; }
            set { if (b1 == value) return; b1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public byte B2
        {
            get { return b2; }
            set { if (b2 == value) return; b2 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey TrimKey
        {
            get { return trimKey; }
            set { if (Equals(trimKey, value)) return; trimKey = value; IsChanged = true; OnPropertyChanged(); }
        }

        public override uint MaterialVariant
        {
            get { return materialVariant; }
            set { if (materialVariant == value) return; materialVariant = value; IsChanged = true; OnPropertyChanged(); }
        }

        public IResourceKey ModelKey
        {
            get { return modelKey; }
            set { if (Equals(modelKey, value)) return; modelKey = value; IsChanged = true; OnPropertyChanged(); }
        }

        public RoofTrimResource(IResourceKey key)
            : base(key)
        {
        }

        public RoofTrimResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            Version = s.ReadUInt32();
            this.CheckVersion(6);

            Common.Read(stream);

            B1 = s.ReadByte();
            // For example, version 5 data has B1 and then B2 before the trim key. Version 6 data
            // goes from B1 straight to the trim key and leaves B2 unchanged.
            if (Version < 6)
            {
                B2 = s.ReadByte();
            }
            // The keys are created anew in Read; a trim that was never read has empty keys.
            TrimKey = new ResourceKey();
            TrimKey.Instance = s.ReadUInt64();
            TrimKey.Type = s.ReadUInt32();
            TrimKey.Group = s.ReadUInt32();
            MaterialVariant = s.ReadUInt32();
            ModelKey = new ResourceKey();
            ModelKey.Instance = s.ReadUInt64();
            ModelKey.Type = s.ReadUInt32();
            ModelKey.Group = s.ReadUInt32();
            PrototypeId = s.ReadUInt64();
            // The color count is one byte and Write casts the list count to byte, so only up to
            // 255 colors fit.
            var count = s.ReadByte();
            this.SwatchColors.Clear();
            for (int i = 0; i < count; ++i)
                this.SwatchColors.Add(s.ReadColor());
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            s.Write(Version);

            Common.Write(stream);

            s.Write(B1);
            // A trim read as version 6 is written without B2, whatever value B2 holds.
            if (Version < 6)
            {
                s.Write(B2);
            }
            s.Write(TrimKey.Instance);
            s.Write(TrimKey.Type);
            s.Write(TrimKey.Group);
            s.Write(MaterialVariant);
            s.Write(ModelKey.Instance);
            s.Write(ModelKey.Type);
            s.Write(ModelKey.Group);
            s.Write(PrototypeId);
            s.Write((byte)SwatchColors.Count);
            foreach (var c in SwatchColors)
                s.Write(c);
        }

        /// <summary>
        /// Only ModelKey is returned; TrimKey is not counted among the models.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new IResourceKey[] {
                ModelKey,
            };
        }
    }
}

/*
 * Reads and writes a pool trim record in this order: a version number checked with
 * CheckVersion(7), the shared Common block, a trim key, the material variant, a model key, the
 * prototype id, a byte-counted list of swatch colors, and a trailing U1 value. Write emits the
 * fields in exactly the order Read consumes them, so any change to one method must be mirrored in
 * the other. Every property setter skips equal values and otherwise sets IsChanged and raises
 * PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PoolTrimResource : BuyBuildSwatchVariantResource, IBuildTrim
    {
        public static uint Type = 2782919923u; // 0xA5DFFCF3;

        uint _materialVariant;
        IResourceKey _trimKey, _modelKey;
        uint _u1;

        /// <summary>
        /// Both keys are created with the model type up front. Read hands these existing objects to
        /// ReadITG and ignores any return value, so they must exist before Read runs.
        /// </summary>
        public PoolTrimResource(IResourceKey key) : base(key)
        {
            ModelKey = new ResourceKey(Geometry.Model.Type);
            TrimKey = new ResourceKey(Geometry.Model.Type);
        }

        public PoolTrimResource() : this(new ResourceKey(Type))
        {
        }

        public override uint MaterialVariant
        {
            get => _materialVariant;
            set
            {
                if (_materialVariant == value) return;
                _materialVariant = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MaterialVariant));
            }
        }

        public IResourceKey TrimKey
        {
            get => _trimKey;
            set
            {
                // The static Equals treats two nulls as equal and otherwise defers to the key's
                // own Equals method.
                if (Equals(_trimKey, value)) return;
                _trimKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(TrimKey));
            }
        }

        public IResourceKey ModelKey
        {
            get => _modelKey;
            set
            {
                if (Equals(_modelKey, value)) return;
                _modelKey = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey));
            }
        }

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value) return;
                _u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            this.CheckVersion(7);

            // The Common block sits between the version and the trim key. It reads from the same
            // stream, so the reader continues at the position where Common stopped.
            Common.Read(stream);

            reader.ReadITG(TrimKey);

            MaterialVariant = reader.ReadUInt32();
            reader.ReadITG(ModelKey);
            PrototypeId = reader.ReadUInt64();
            // A single byte holds the count, so at most 255 colors can be stored. Write depends on
            // the list staying within that range.
            var colorCount = reader.ReadByte();
            // The list is cleared first so that reading into an existing object replaces its
            // colors instead of appending to them.
            SwatchColors.Clear();
            for (var i = 0; i < colorCount; i++)
                SwatchColors.Add(reader.ReadColor());
            U1 = reader.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);

            Common.Write(stream);

            writer.WriteITG(TrimKey);

            writer.Write(MaterialVariant);
            writer.WriteITG(ModelKey);
            writer.Write(PrototypeId);
            // The count is cast to a byte to match the one-byte field that Read expects.
            writer.Write((byte) SwatchColors.Count);
            foreach (var color in SwatchColors)
                writer.Write(color);
            writer.Write(U1);
        }

        /// <summary>
        /// Only ModelKey is reported here. TrimKey is left out even though the constructor gives it
        /// the same model type.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new[] {ModelKey};
        }
    }
}

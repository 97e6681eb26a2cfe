/*
 * Reads and writes a railing record in this order: a version number checked with CheckVersion(8),
 * the shared Common block, eight model keys in order 1 to 8, the material variant, the prototype
 * id, U1, and finally a byte-counted list of swatch colors. Here U1 comes before the colors,
 * whereas the pool trim record puts it after them, so the layouts cannot share code. Write mirrors
 * Read field for field. AllModels returns the eight keys in the same order they are serialized.
 * Every setter skips equal values and otherwise sets IsChanged and raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.BuyBuild.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RailingResource : BuyBuildSwatchVariantResource, IBuyBuildModelResource
    {
        public static uint Type = 471658999u; // 0x1C1CF1F7;

        uint _u1;
        /// <summary>
        /// The fields are declared from 8 down to 1, but the stream order is set by Read and Write,
        /// which run from ModelKey1 to ModelKey8.
        /// </summary>
        IResourceKey _modelKey8, _modelKey7, _modelKey6, _modelKey5, _modelKey4, _modelKey3, _modelKey2, _modelKey1;
        uint _materialVariant;

        /// <summary>
        /// All eight keys are created with the model type. Read passes these existing objects to
        /// ReadITG, so none of them may be missing when Read runs.
        /// </summary>
        public RailingResource(IResourceKey key) : base(key)
        {
            ModelKey1 = new ResourceKey(Geometry.Model.Type);
            ModelKey2 = new ResourceKey(Geometry.Model.Type);
            ModelKey3 = new ResourceKey(Geometry.Model.Type);
            ModelKey4 = new ResourceKey(Geometry.Model.Type);
            ModelKey5 = new ResourceKey(Geometry.Model.Type);
            ModelKey6 = new ResourceKey(Geometry.Model.Type);
            ModelKey7 = new ResourceKey(Geometry.Model.Type);
            ModelKey8 = new ResourceKey(Geometry.Model.Type);
        }

        /// <summary>
        /// The parameterless form builds a key from this class's Type and then runs the constructor
        /// above, which creates the eight model keys.
        /// </summary>
        public RailingResource() : this(new ResourceKey(Type)) { }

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

        public IResourceKey ModelKey8
        {
            get => _modelKey8;
            set
            {
                // The static Equals treats two nulls as equal and otherwise uses the key's own
                // Equals. Assigning an equal key therefore neither marks a change nor notifies the
                // grid.
                if (Equals(_modelKey8, value)) return;
                _modelKey8 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey8));
            }
        }

        public IResourceKey ModelKey7
        {
            get => _modelKey7;
            set
            {
                if (Equals(_modelKey7, value)) return;
                _modelKey7 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey7));
            }
        }

        public IResourceKey ModelKey6
        {
            get => _modelKey6;
            set
            {
                if (Equals(_modelKey6, value)) return;
                _modelKey6 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey6));
            }
        }

        public IResourceKey ModelKey5
        {
            get => _modelKey5;
            set
            {
                if (Equals(_modelKey5, value)) return;
                _modelKey5 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey5));
            }
        }

        public IResourceKey ModelKey4
        {
            get => _modelKey4;
            set
            {
                if (Equals(_modelKey4, value)) return;
                _modelKey4 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey4));
            }
        }

        public IResourceKey ModelKey3
        {
            get => _modelKey3;
            set
            {
                if (Equals(_modelKey3, value)) return;
                _modelKey3 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey3));
            }
        }

        public IResourceKey ModelKey2
        {
            get => _modelKey2;
            set
            {
                if (Equals(_modelKey2, value)) return;
                _modelKey2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey2));
            }
        }

        public IResourceKey ModelKey1
        {
            get => _modelKey1;
            set
            {
                if (Equals(_modelKey1, value)) return;
                _modelKey1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey1));
            }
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

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();
            // The version is read first, through the property, and checked before anything else is
            // consumed. The remaining fields therefore follow the layout for version 8 as checked
            // there.
            this.CheckVersion(8);

            // Common reads from the shared stream and leaves its position just after the common
            // block, which is where the first model key begins.
            Common.Read(stream);

            // The eight keys are read back to back. Their order must match Write and AllModels, or
            // the keys will be swapped on a round trip.
            reader.ReadITG(ModelKey1);
            reader.ReadITG(ModelKey2);
            reader.ReadITG(ModelKey3);
            reader.ReadITG(ModelKey4);
            reader.ReadITG(ModelKey5);
            reader.ReadITG(ModelKey6);
            reader.ReadITG(ModelKey7);
            reader.ReadITG(ModelKey8);

            MaterialVariant = reader.ReadUInt32();
            PrototypeId = reader.ReadUInt64();
            // U1 is read before the color count here. Moving it after the colors, as the pool trim
            // record does, would misread every field that follows.
            U1 = reader.ReadUInt32();

            // A single byte holds the count, so at most 255 colors fit. For example, a byte value
            // of 3 reads three colors.
            var colorCount = reader.ReadByte();
            // Clearing first means a second Read on the same object replaces its colors rather
            // than adding to them.
            SwatchColors.Clear();
            for (var i = 0; i < colorCount; i++)
                SwatchColors.Add(reader.ReadColor());
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);
            Common.Write(stream);

            writer.WriteITG(ModelKey1);
            writer.WriteITG(ModelKey2);
            writer.WriteITG(ModelKey3);
            writer.WriteITG(ModelKey4);
            writer.WriteITG(ModelKey5);
            writer.WriteITG(ModelKey6);
            writer.WriteITG(ModelKey7);
            writer.WriteITG(ModelKey8);

            writer.Write(MaterialVariant);
            writer.Write(PrototypeId);
            writer.Write(U1);

            // Count is cast to a byte to match the one-byte count that Read expects, so the list
            // must stay at 255 colors or fewer.
            writer.Write((byte) SwatchColors.Count);
            foreach (var color in SwatchColors)
                writer.Write(color);
        }

        /// <summary>
        /// Returns the keys in ModelKey1 to ModelKey8 order. This is the same order in which they
        /// are serialized.
        /// </summary>
        public IEnumerable<IResourceKey> AllModels()
        {
            return new[] {ModelKey1, ModelKey2, ModelKey3, ModelKey4, ModelKey5, ModelKey6, ModelKey7, ModelKey8};
        }
    }
}

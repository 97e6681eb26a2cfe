/*
 * Reads and writes a tagged binary manifest made of a four-character tag, a version, three uints,
 * two floats, then two counted lists of node/key entries. Read rejects a stream whose first four
 * characters are not the tag, fills Models from the first list and TerrainKDTrees from the second,
 * and Write emits them in that same order. Each list entry is an H2OMItem: a uint node followed by
 * a resource key handled by ReadITG and WriteITG.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class WaterManifestResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x1709627D;

        /// <summary>
        /// Four-character marker that opens the stream; Read throws InvalidDataException if it is
        /// absent.
        /// </summary>
        private const string Tag = "H2OM";

        private uint version;
        private uint u1;
        private uint u2;
        private uint u3;
        private float f1;
        private float f2;
        private List<H2OMItem> terrainKDTrees;
        private List<H2OMItem> models;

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
                OnPropertyChanged();
            }
        }

		public uint U1
		{
			get => u1;
			set
			{
				if (u1 == value) {
					return;
				}

				u1 = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public uint U2
		{
			get => u2;
			set
			{
				if (u2 == value) {
					return;
				}

				u2 = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public uint U3
        {
            get => u3;
            set
            {
                if (u3 == value)
                {
                    return;
                }

                u3 = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

		public float F1
		{
			get => f1;
			set {
				if (f1 == value) {
					return;
				}

				f1 = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public float F2
		{
			get => f2;
			set
			{
				if (f2 == value) {
					return;
				}

				f2 = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public List<H2OMItem> TerrainKDTrees
		{
			get => terrainKDTrees;
			set
			{
				// List<T> does not override Equals, so this compares references: assigning a
				// different list with identical contents still counts as a change.
				if (Equals(terrainKDTrees, value))
				{
					return;
				}

				terrainKDTrees = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

		public List<H2OMItem> Models
		{
			get => models;
			set
			{
				if (Equals(models, value))
				{
					return;
				}

				models = value;
				IsChanged = true;
				OnPropertyChanged();
			}
		}

        /// <summary>
        /// Both lists are created here so Read can append to them and Write can take their counts
        /// directly.
        /// </summary>
        public WaterManifestResource(IResourceKey key)
            : base(key)
        {
            TerrainKDTrees = new List<H2OMItem>();
            Models = new List<H2OMItem>();
        }

        public WaterManifestResource()
            : this(new ResourceKey(Type))
        {
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            if (reader.ReadChars(4) != Tag)
            {
                throw new InvalidDataException("Expected tag H2OM");
            }

            Version = reader.ReadUInt32();

            // All fields after this check are read the same way for every version that gets past
            // it.
            this.CheckVersion(3);

            U1 = reader.ReadUInt32();
            U2 = reader.ReadUInt32();
            U3 = reader.ReadUInt32();
            F1 = reader.ReadFloat();
            F2 = reader.ReadFloat();

            int modelPackageCount;
            int pkgIdx;

            // Counts are signed ints; a count of zero or less skips the loop and adds nothing to
            // the list.
            modelPackageCount = reader.ReadInt32();
            for (pkgIdx = 0; pkgIdx < modelPackageCount; pkgIdx++)
            {
                var model = new H2OMItem();
                model.Node = reader.ReadUInt32();
                // ReadITG fills the Key object that the H2OMItem constructor already created.
                reader.ReadITG(model.Key);

                Models.Add(model);
            }

            // The second list goes into TerrainKDTrees; Write emits Models first and
            // TerrainKDTrees second, matching this order.
            var skelPackageCount = reader.ReadInt32();

            for (pkgIdx = 0; pkgIdx < skelPackageCount; pkgIdx++)
            {
                var terrainKDTree = new H2OMItem();
                terrainKDTree.Node = reader.ReadUInt32();
                reader.ReadITG(terrainKDTree.Key);

                TerrainKDTrees.Add(terrainKDTree);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.WriteChars(Tag);

            writer.Write(Version);

            writer.Write(U1);
            writer.Write(U2);
            writer.Write(U3);
            writer.Write(F1);
            writer.Write(F2);

            // The count is written as an int, the type Read expects.
            writer.Write(Models.Count);
            foreach (var item in Models)
            {
                writer.Write(item.Node);
                writer.WriteITG(item.Key);
            }

            writer.Write(TerrainKDTrees.Count);
            foreach (var item in TerrainKDTrees)
            {
                writer.Write(item.Node);
                writer.WriteITG(item.Key);
            }
        }
    }
}

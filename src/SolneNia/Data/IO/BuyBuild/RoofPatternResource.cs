/*
 * Reads and writes a versioned binary record holding a swatch base block, one numeric field, a
 * material key, a floor key, a prototype id, swatch colors and, from version 6, a seasons byte.
 * Read and Write walk the fields in the same order, so the two must change together. The material
 * and floor keys live in ExternalResource objects that the constructor makes once and Read fills
 * in place. Materials exposes the material one as a one-item list.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO.BuyBuild
{
    public class RoofPatternResource : BuyBuildSwatchResource, IMaterialListResource
    {
        public static uint Type = 0xF1EDBD86;

        private ExternalResource floor;
        private uint u1;
        private ExternalResource material;
        private byte seasons;

        public ExternalResource Floor
        {
            get { return floor; }
            set { if (Equals(floor, value)) return; floor = value; IsChanged = true; OnPropertyChanged(); }
        }

        public uint U1
        {
            get { return u1; }
            set { if (u1 == value) return; u1 = value; IsChanged = true; OnPropertyChanged(); }
        }

        public ExternalResource Material
        {
            get { return material; }
            // Materials is computed from this property, so listeners are told that it changed as
            // well.
            set { if (Equals(material, value)) return; material = value; IsChanged = true; OnPropertyChanged(nameof(Materials)); OnPropertyChanged(); }
        }

        public byte Seasons
        {
            get { return seasons; }
            set { if (seasons == value) return; seasons = value; IsChanged = true; OnPropertyChanged(); }
        }

        /// <summary>
        /// Going through the setters marks a new pattern as changed, because the fields start null
        /// and Equals(null, value) is false.
        /// </summary>
        public RoofPatternResource(IResourceKey key)
            : base(key)
        {
            Floor = new ExternalResource(FloorResource.Type);
            Material = new ExternalResource(MaterialDefinition.Type);
        }

        public RoofPatternResource() : this(new ResourceKey(Type)) { }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            Version = s.ReadUInt32();
            this.CheckVersion(6);

            Common.Read(stream);

            U1 = s.ReadUInt32();
            // Set fills the existing key rather than replacing the ExternalResource, so the
            // objects made by the constructor are kept. The material key comes before the floor
            // key in the stream.
            Material.Key.Set(new ResourceKey
            {
                Instance = s.ReadUInt64(),
                Type = s.ReadUInt32(),
                Group = s.ReadUInt32(),
            });
            Floor.Key.Set(new ResourceKey
            {
                Instance = s.ReadUInt64(),
                Type = s.ReadUInt32(),
                Group = s.ReadUInt32(),
            });
            PrototypeId = s.ReadUInt64();
            // The color count is one byte, so the format holds at most 255 colors.
            var count = s.ReadByte();
            this.SwatchColors.Clear();
            for (int i = 0; i < count; ++i)
                this.SwatchColors.Add(s.ReadColor());
            // Below version 6 there is no seasons byte, and Seasons keeps whatever it held before
            // Read.
            if (Version >= 6)
            {
                Seasons = s.ReadByte();
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            s.Write(Version);

            Common.Write(stream);

            s.Write(U1);
            s.Write(Material.Key.Instance);
            s.Write(Material.Key.Type);
            s.Write(Material.Key.Group);
            s.Write(Floor.Key.Instance);
            s.Write(Floor.Key.Type);
            s.Write(Floor.Key.Group);
            s.Write(PrototypeId);
            s.Write((byte)SwatchColors.Count);
            foreach (var c in SwatchColors)
                s.Write(c);
            if (Version >= 6)
            {
                s.Write(Seasons);
            }
        }

        [Browsable(false)]
        public List<IPackedResource> Materials { get => new List<IPackedResource> { Material }; set { if (Equals(Materials, value)) return; IsChanged = true; OnPropertyChanged(); } }
    }
}

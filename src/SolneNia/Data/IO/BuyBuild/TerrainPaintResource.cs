/*
 * Reads and writes a terrain-paint swatch record in this order: a version word, the shared Common
 * block, the aural materials, a counted list of material keys, and, from version 3, a seasons
 * byte. Write follows the same order as Read. Each property setter marks IsChanged and raises a
 * notification only when the new value differs from the stored one.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO.BuyBuild {
    public class TerrainPaintResource : BuyBuildSwatchResource, IMaterialListResource {
        private AuralMaterials auralMaterials;
        private List<IPackedResource> materials;
        private byte seasons;

        public AuralMaterials AuralMaterials {
            get => auralMaterials;

            set {
                // An assignment that Equals reports as unchanged returns early, so it neither sets
                // IsChanged nor raises a notification.
                if (Equals(auralMaterials, value)) {
                    return;
                }

                auralMaterials = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AuralMaterials));
            }
        }

        public TerrainPaintResource(IResourceKey key) : base(key) {
            // Both objects must exist before Read, which appends to Materials and calls
            // AuralMaterials.Read directly. Assigning them through the setters also marks a fresh
            // instance as changed.
            Materials = new List<IPackedResource>();
            AuralMaterials = new AuralMaterials();
        }

        /// <summary>
        /// The parameterless form builds its key from the static Type id.
        /// </summary>
        public TerrainPaintResource() : this(new ResourceKey(Type)) {
        }

        public List<IPackedResource> Materials {
            get => materials;

            set {
                if (Equals(materials, value)) {
                    return;
                }

                materials = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Materials));
            }
        }

        public byte Seasons {
            get => seasons;

            set {
                if (seasons == value) {
                    return;
                }

                seasons = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Seasons));
            }
        }

        public static uint Type = 0xEBCBB16C;

        public override void Read(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            this.CheckVersion(3);

            Common.Read(stream);
            AuralMaterials.Read(stream);
            // The count is signed, so zero or a negative value reads no entries. Entries are
            // appended to the existing list, which is not cleared first, and Add raises no
            // Materials notification.
            var count = br.ReadInt32();

            for (var i = 0; i < count; i++) {
                var key = new ResourceKey();
                // On disk each entry is 16 bytes: a 64-bit instance, then the 32-bit type, then
                // the 32-bit group. Each entry is wrapped as an ExternalResource that holds only
                // this key.
                key.Instance = br.ReadUInt64();
                key.Type = br.ReadUInt32();
                key.Group = br.ReadUInt32();

                Materials.Add(new ExternalResource(key));
            }

            // The seasons byte exists only from version 3 on. For older data Seasons keeps its
            // current value.
            if (Version >= 3) {
                Seasons = br.ReadByte();
            }
        }

        public override void Write(Stream stream) {
            var bw = new BinaryStreamWrapper(stream);
            // Write emits the Version the object currently holds. The trailing seasons byte
            // therefore appears only when that version is 3 or more, matching what Read expects.
            bw.Write(Version);

            Common.Write(stream);
            AuralMaterials.Write(stream);
            bw.Write(Materials.Count);

            foreach (var resource in Materials) {
                bw.Write(resource.Key.Instance);
                bw.Write(resource.Key.Type);
                bw.Write(resource.Key.Group);
            }

            if (Version >= 3) {
                bw.Write(Seasons);
            }
        }
    }
}

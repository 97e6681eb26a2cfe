/*
 * Serializes a terrain-tool swatch record: a version word, the shared Common block, then a single
 * 32-bit U1 value. Write emits the same fields in the same order as Read. The U1 setter marks
 * IsChanged and notifies only on a real change.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild {
    public class TerrainToolResource : BuyBuildSwatchResource {
        private uint u1;

        public uint U1 {
            get => u1;

            set {
                if (u1 == value) {
                    return;
                }

                u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        public TerrainToolResource(IResourceKey key) : base(key) {
        }

        public TerrainToolResource() : this(new ResourceKey(Type)) {
        }

        public static uint Type = 0x1427C109;

        public override void Read(Stream stream) {
            var br = new BinaryStreamWrapper(stream);
            Version = br.ReadUInt32();
            this.CheckVersion(1u);

            Common.Read(stream);
            // U1 follows the Common block directly, and this record has no version-dependent
            // fields.
            U1 = br.ReadUInt32();
        }

        public override void Write(Stream stream) {
            var bw = new BinaryStreamWrapper(stream);
            bw.Write(Version);

            Common.Write(stream);
            bw.Write(U1);
        }
    }
}

/*
 * Reads and writes a modular-piece catalog entry made of a version number, the shared swatch data
 * in Common, an AuralMaterials block and two resource keys. Read and Write handle these in the
 * same order, so a change to one must be made in the other. The three property setters set
 * IsChanged and raise a change notification only when the new value differs.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ModularPieceCatalogResource : BuyBuildSwatchResource
    {
        public static uint Type = 0xA0451CBD;

        private AuralMaterials auralMaterials;
        private ResourceKey modelKey1;
        private ResourceKey modelKey2;
        
        public ModularPieceCatalogResource() : this(new ResourceKey(Type))
        {
        }

        /// <summary>
        /// All three members are created here because Read fills the existing objects in place
        /// rather than assigning new ones.
        /// </summary>
        public ModularPieceCatalogResource(IResourceKey key) : base(key)
        {
            AuralMaterials = new AuralMaterials();
            ModelKey1 = new ResourceKey();
            ModelKey2 = new ResourceKey();
        }

        public AuralMaterials AuralMaterials
        {
            get => auralMaterials;
            set
            {
                if (Equals(auralMaterials, value))
                {
                    return;
                }

                auralMaterials = value;
                IsChanged = true;
                OnPropertyChanged(nameof(AuralMaterials));
            }
        }

        public ResourceKey ModelKey1
        {
            get => modelKey1;
            set
            {
                if (Equals(modelKey1, value))
                {
                    return;
                }

                modelKey1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey1));
            }
        }

        public ResourceKey ModelKey2
        {
            get => modelKey2;
            set
            {
                if (Equals(modelKey2, value))
                {
                    return;
                }

                modelKey2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(ModelKey2));
            }
        }

        public override void Read(Stream stream)
        {
            var br = new BinaryStreamWrapper(stream);

            Version = br.ReadUInt32();

            this.CheckVersion(4, 0);

            Common.Read(stream);

            AuralMaterials.Read(stream);
            // The two keys go through ReadITG on the wrapper, while Common and AuralMaterials read
            // from the raw stream; Write keeps the same split and order.
            ModelKey1.ReadITG(br);
            ModelKey2.ReadITG(br);

            // Jumping to the end leaves any bytes after the second key unread, so trailing data is
            // skipped instead of raising an error.
            stream.Position = stream.Length;
        }

        public override void Write(Stream stream)
        {
            var bw = new BinaryStreamWrapper(stream);

            bw.Write(Version);

            Common.Write(stream);

            AuralMaterials.Write(stream);
            ModelKey1.WriteITG(bw);
            ModelKey2.WriteITG(bw);
        }
    }
}

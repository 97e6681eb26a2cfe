/*
 * Holds a catalog set entry, made of the shared Common data, a prototype id, swatch colors and one
 * linked key, and converts it to and from a binary stream in one fixed order. The key setter
 * ignores an equal value; otherwise it sets IsChanged and raises a notification.
 */
using System.IO;
using SolneNia.Annotations;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class ObjectCatalogSetResource : BuyBuildSwatchResource
    {
        public static uint Type = 0xFF56010C; // 4283826444

        public ObjectCatalogSetResource()
            : this(new ResourceKey(Type))
        {
        }

        public ObjectCatalogSetResource([NotNull] IResourceKey key)
            : base(key)
        {
            MagalogResource = new ResourceKey();
        }

        private ResourceKey magalogResource;
        public ResourceKey MagalogResource
        {
            get { return magalogResource; }
            set
            {
                if (Equals(magalogResource, value)) return;
                magalogResource = value;
                IsChanged = true;
                OnPropertyChanged(nameof(MagalogResource));
            }
        }

        public override void Read(Stream stream)
        {
            var r = new BinaryStreamWrapper(stream);

            Version = r.ReadUInt32();
            this.CheckVersion(1);

            Common.Read(stream);

            PrototypeId = r.ReadUInt64();
            var color_count = r.ReadByte();
            SwatchColors.Clear();
            for (var i = 0; i < color_count; i++)
                SwatchColors.Add(r.ReadColor());
            // Key parts are filled into the object created by the constructor, bypassing the
            // setter and IsChanged; Write emits them in the same instance, type, group order.
            MagalogResource.Instance = r.ReadUInt64();
            MagalogResource.Type = r.ReadUInt32();
            MagalogResource.Group = r.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var w = new BinaryStreamWrapper(stream);

            w.Write(Version);

            Common.Write(stream);

            w.Write(PrototypeId);
            // The count is stored in one byte, so more than 255 colors would not read back as
            // written.
            w.Write((byte)SwatchColors.Count);
            foreach (var v in SwatchColors)
                w.Write(v);
            w.Write(MagalogResource.Instance);
            w.Write(MagalogResource.Type);
            w.Write(MagalogResource.Group);
        }
    }
}

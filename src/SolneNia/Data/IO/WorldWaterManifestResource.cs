/*
 * Defines H2OMItem, the node-and-key pair stored in the water manifest's lists, and a small
 * versioned resource whose payload is a single resource key. Read takes the version, calls
 * CheckVersion with 1, and fills the existing key in place with ReadITG. Write emits the version
 * and the key in the same order.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class H2OMItem
    {
        public H2OMItem()
        {
            // Key starts non-null so ReadITG can fill it in place.
            Key = new ResourceKey();
        }

        public ResourceKey Key { get; set; }

        public uint Node { get; set; }
    }

    public class WorldWaterManifestResource : PackedResource, IVersionResource
    {
        public static uint Type = 0x153D2219;

        private uint version;
        private ResourceKey waterManifestResource;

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

        public ResourceKey WaterManifestResource
        {
            get => waterManifestResource;
            set
            {
                if (Equals(waterManifestResource, value))
                {
                    return;
                }

                waterManifestResource = value;
                IsChanged = true;
                OnPropertyChanged();
            }
        }

        public WorldWaterManifestResource(IResourceKey key)
            : base(key)
        {
            // Created up front because Read fills this object rather than replacing it; since the
            // field starts as null, this assignment goes through the setter as a change and sets
            // IsChanged.
            WaterManifestResource = new ResourceKey();
        }

        public WorldWaterManifestResource()
            : this(new ResourceKey(Type))
        {
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Version = reader.ReadUInt32();

            this.CheckVersion(1);

            // The key is updated in place, so the WaterManifestResource setter, IsChanged and its
            // notification are not involved.
            reader.ReadITG(WaterManifestResource);
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Version);

            writer.WriteITG(WaterManifestResource);
        }
    }
}

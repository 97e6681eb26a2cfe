/*
 * Stores only a format version for a road definition: Read takes the leading 32-bit version and
 * checks it against 8, and Write emits that version alone. Bytes after the version are neither
 * read nor kept, so written output holds just the version.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.IO;

namespace SolneNia.Data.IO
{
    public class RoadDefinitionResource : PackedResource, IVersionResource
    {
        private static readonly uint RESOURCE_VERSION = 8;
        public static uint Type = 2422433294;

        private uint _version;

        public RoadDefinitionResource(IResourceKey k) : base(k)
        {
            // New resources start at version 8, the same value Read checks against.
            this.Version = RESOURCE_VERSION;
        }

        public RoadDefinitionResource()
            : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get { return _version; }
            set
            {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            this.Version = s.ReadUInt32();
            this.CheckVersion(RESOURCE_VERSION);
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);
            s.Write(Version);
        }
    }
}

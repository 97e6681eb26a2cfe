/*
 * Stores a versioned reference to a lot footprint. Read takes a uint version, checks it with
 * CheckVersion, then fills the existing LotFootprint key in place with ReadTGI; Write emits the
 * version and the key in the same order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System;
using System.IO;

namespace SolneNia.Data.IO
{
    public class WorldOffLotMeshResource : PackedResource, IVersionResource
    {
        public static uint Type = 0xA227BCF;

        public WorldOffLotMeshResource(IResourceKey key) : base(key)
        {
            // An empty key is created up front because Read fills this instance rather than
            // assigning a new one.
            this.LotFootprint = new ResourceKey();
        }

        public WorldOffLotMeshResource() : this(new ResourceKey(Type)) { }

        private uint _Version;

        public uint Version
        {
            get => _Version;
            set
            {
                if (_Version != value)
                {
                    _Version = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Version));
                }
            }
        }

        private ResourceKey _LotFootprint;

        public ResourceKey LotFootprint
        {
            get => _LotFootprint;
            set
            {
                if (!Equals(_LotFootprint, value))
                {
                    _LotFootprint = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(LotFootprint));
                }
            }
        }

        public override void Read(Stream stream)
        {
            BinaryStreamWrapper reader = new BinaryStreamWrapper(stream);
            Version = reader.ReadUInt32();
            // Version is assigned first because CheckVersion takes no version argument and works
            // from this resource's state.
            this.CheckVersion(1, 0);
            // Filling the key in place bypasses the LotFootprint setter, so reading the footprint
            // raises no change notification.
            reader.ReadTGI(LotFootprint);
        }

        public override void Write(Stream stream)
        {
            BinaryStreamWrapper writer = new BinaryStreamWrapper(stream);
            writer.Write(Version);
            writer.WriteTGI(LotFootprint);
        }
    }
}

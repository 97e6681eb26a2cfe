/*
 * Holds a list of skybox texture sets in one of two layouts chosen by version. From version 3 the
 * resource writes its own version, a 32-bit set count and the sets. Below 3 the whole resource is
 * a single set whose leading version doubles as the resource version. Read and Write therefore
 * rewind the stream to position 0 and let that set handle those bytes.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SolneNia.Data.IO
{
    public class SkyBoxTextureDataResource : PackedResource, IVersionResource
    {
        public static uint Type = 1906592201;
        private static readonly uint RESOURCE_VERSION = 3;
        private uint _version;
        private List<SkyBoxTextureSet> _sets;

        public SkyBoxTextureDataResource(IResourceKey key) : base(key)
        {
            Version = RESOURCE_VERSION;
            Sets = new List<SkyBoxTextureSet>();
        }

        public SkyBoxTextureDataResource() : this(new ResourceKey(Type))
        {
        }

        public uint Version
        {
            get => _version;
            set
            {
                if (_version == value) return;
                _version = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Version));
            }
        }

        public List<SkyBoxTextureSet> Sets
        {
            get => _sets;
            set
            {
                if (Equals(_sets, value)) return;
                _sets = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Sets));
            }
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            Version = s.ReadUInt32();

            int setCount = 1;

            if (Version >= 3)
            {
                setCount = s.ReadInt32();
            }
            else
            {
                // Rewinding needs a seekable stream whose resource starts at position 0, so the
                // set re-reads the same version as its own.
                stream.Position = 0;
            }

            Sets.Clear();

            for (int i = 0; i < setCount; i++)
            {
                var set = new SkyBoxTextureSet();
                set.Read(stream);
                Sets.Add(set);
            }
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            s.Write(Version);

            if (Version >= 3)
            {
                s.Write(Sets.Count);
            }
            else
            {
                // The older layout holds only one set, so Sets is cut down in place to its first
                // entry, or to a new version 2 set when empty; three sets, for example, become
                // one.
                var firstSet = Sets.FirstOrDefault() ?? new SkyBoxTextureSet { Version = 2 };
                Sets.Clear();
                Sets.Add(firstSet);
                // Rewinding lets the set's own version overwrite the one just written.
                stream.Position = 0;
            }

            foreach (SkyBoxTextureSet set in Sets)
                set.Write(stream);
        }
    }
}

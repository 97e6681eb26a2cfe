/*
 * Holds one group of skybox textures with its own format version. The layout is the version, a
 * 32-bit U1 from version 4, a 32-bit texture count, each texture in turn, and a season byte from
 * version 3. Write follows the same conditions, so a set at version 2 carries neither U1 nor the
 * season byte.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using System.Collections.Generic;
using System.IO;

namespace SolneNia.Data.IO
{
    public class SkyBoxTextureSet : Serializable
    {
        private uint _version;
        private List<SkyBoxTexture> _textures;
        private byte _seasonId;
        private uint _u1;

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

        public List<SkyBoxTexture> Textures
        {
            get => _textures;
            set
            {
                if (Equals(_textures, value)) return;
                _textures = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Textures));
            }
        }

        public byte SeasonId
        {
            get => _seasonId;
            set
            {
                if (_seasonId == value) return;
                _seasonId = value;
                IsChanged = true;
                OnPropertyChanged(nameof(SeasonId));
            }
        }

        public uint U1
        {
            get => _u1;
            set
            {
                if (_u1 == value) return;
                _u1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(U1));
            }
        }

        /// <summary>
        /// Textures must exist before Read, which clears and refills this list rather than
        /// replacing it.
        /// </summary>
        public SkyBoxTextureSet()
        {
            this.Textures = new List<SkyBoxTexture>();
        }

        public override void Read(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            Version = s.ReadUInt32();

            if (Version >= 4)
            {
                U1 = s.ReadUInt32();
            }

            // Read as unsigned, while Write emits Textures.Count as an int of the same 32-bit
            // width.
            uint entryCount = s.ReadUInt32();

            Textures.Clear();

            for (int i = 0; i < entryCount; i++)
            {
                var item = new SkyBoxTexture();
                item.Read(stream);
                Textures.Add(item);
            }

            // The season byte sits after all textures, so it is reached only once every entry has
            // been consumed.
            if (Version >= 3)
                SeasonId = s.ReadByte();
        }

        public override void Write(Stream stream)
        {
            var s = new BinaryStreamWrapper(stream);

            // The constructor does not set Version, so a new set writes version 0 unless assigned,
            // with neither optional field.
            s.Write(Version);

            if (Version >= 4)
            {
                s.Write(U1);
            }

            s.Write(Textures.Count);

            foreach (SkyBoxTexture item in Textures)
                item.Write(stream);

            if (Version >= 3)
                s.Write(SeasonId);
        }
    }
}

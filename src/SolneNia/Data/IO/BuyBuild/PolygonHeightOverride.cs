/*
 * Stores a name hash and a height and serializes them as an unsigned 32-bit integer followed by a
 * float. Read and Write both go through BinaryStreamWrapper and use the same field order.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild
{
    public class PolygonHeightOverride : Serializable
    {
        uint _nameHash;
        float _height;

        public uint NameHash
        {
            get => _nameHash;
            set
            {
                if (_nameHash == value) return;
                _nameHash = value;
                IsChanged = true;
                OnPropertyChanged(nameof(NameHash));
            }
        }

        public float Height
        {
            get => _height;
            set
            {
                // Exact float comparison applies here. NaN never equals itself, so assigning NaN
                // always marks the object changed and raises the notification again.
                if (_height == value) return;
                _height = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Height));
            }
        }

        /// <summary>
        /// Read assigns through the properties rather than the fields. Loading values that differ
        /// from the current ones therefore sets IsChanged and raises PropertyChanged.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            NameHash = reader.ReadUInt32();
            Height = reader.ReadFloat();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(NameHash);
            writer.Write(Height);
        }
    }
}

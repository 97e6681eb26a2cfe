/*
 * Holds the lot's tile count along Y as one unsigned 32-bit value under the tag SIZY. Read and
 * Write wrap the stream and move only that field.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class LotDataSizeY : LotData
    {
        private uint m_tileCountY;
        public uint TileCountY
        {
            get => m_tileCountY;
            set
            {
                // Equal values are ignored, so only a real change marks the entry dirty; Read goes
                // through here too, so loading a different value counts as a change.
                if (m_tileCountY != value)
                {
                    m_tileCountY = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(TileCountY));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            TileCountY = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(TileCountY);
        }

        public override string Tag => "SIZY";
    }
}

/*
 * Holds the lot's tile count along X as one unsigned 32-bit value under the tag SIZX. Read and
 * Write each wrap the given stream and move only that field.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class LotDataSizeX : LotData
    {
        private uint m_tileCountX;
        public uint TileCountX
        {
            get => m_tileCountX;
            set
            {
                // Read assigns through this setter, so loading a value that differs from the
                // current one also sets IsChanged and raises the notification.
                if (m_tileCountX != value)
                {
                    m_tileCountX = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(TileCountX));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            TileCountX = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(TileCountX);
        }

        public override string Tag => "SIZX";
    }
}

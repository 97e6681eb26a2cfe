/*
 * Holds the lot's tile count along Z as one unsigned 32-bit value under the tag SIZZ. Read and
 * Write wrap the stream and move only that field.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class LotDataSizeZ : LotData
    {
        private uint m_tileCountZ;
        public uint TileCountZ
        {
            get => m_tileCountZ;
            set
            {
                // Because Read uses this setter, a loaded value that differs from the current one
                // sets IsChanged and fires the notification like an edit would.
                if (m_tileCountZ != value)
                {
                    m_tileCountZ = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(TileCountZ));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            TileCountZ = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(TileCountZ);
        }

        public override string Tag => "SIZZ";
    }
}

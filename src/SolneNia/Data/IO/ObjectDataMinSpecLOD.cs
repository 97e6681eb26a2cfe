/*
 * Holds a single byte, MinSpecLOD, as an object entry tagged MLOD, read and written as one byte
 * through the stream wrapper.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataMinSpecLOD : ObjectData
    {
        private byte m_minSpecLod;
        public byte MinSpecLOD
        {
            get => m_minSpecLod;
            set
            {
                // Because Read uses this setter, a loaded byte that differs from the current one
                // sets IsChanged and raises the notification.
                if (m_minSpecLod != value)
                {
                    m_minSpecLod = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(MinSpecLOD));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            MinSpecLOD = wrapper.ReadByte();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(MinSpecLOD);
        }

        public override string Tag => "MLOD";
    }
}

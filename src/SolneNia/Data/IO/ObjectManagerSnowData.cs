/*
 * Holds a single byte, CanHaveSnow, as an entry tagged SNOW. It derives from ObjectData, so it is
 * registered in ObjectData's tag map and parsed inside object lists rather than at the block
 * level.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectManagerSnowData : ObjectData
    {
        private byte m_canHaveSnow;

        public ObjectManagerSnowData()
        {
        }

        public byte CanHaveSnow
        {
            get => m_canHaveSnow;
            set
            {
                // Read assigns through here, so loading a different byte sets IsChanged and
                // notifies.
                if (m_canHaveSnow != value)
                {
                    m_canHaveSnow = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(CanHaveSnow));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            CanHaveSnow = reader.ReadByte();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(CanHaveSnow);
        }

        public override string Tag => "SNOW";
    }
}

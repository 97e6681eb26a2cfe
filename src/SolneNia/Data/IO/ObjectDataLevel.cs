/*
 * Holds a signed 32-bit level value as an object entry tagged LEVL. Read and Write move only that
 * value through the stream wrapper.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataLevel : ObjectData
    {
        private int m_level;
        public int Level
        {
            get => m_level;
            set
            {
                // The value is signed, so negative levels pass through unchanged; a change is
                // recorded only when the value differs.
                if (m_level != value)
                {
                    m_level = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Level));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            Level = wrapper.ReadInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(Level);
        }

        public override string Tag => "LEVL";
    }
}

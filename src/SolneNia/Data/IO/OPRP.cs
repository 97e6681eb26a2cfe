/*
 * Carries one unsigned 32-bit field, U1, as an object entry tagged OPRP. Read and Write move just
 * that value through the stream wrapper.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class OPRP : ObjectData
    {
        private uint m_u1;
        public uint U1
        {
            get => m_u1;
            set
            {
                // Marks the entry changed only when the value actually differs, including when
                // Read loads it.
                if (m_u1 != value)
                {
                    m_u1 = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(U1));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            U1 = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(U1);
        }

        public override string Tag => "OPRP";
    }
}

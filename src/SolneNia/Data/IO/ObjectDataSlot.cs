using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    /// <summary>
    /// One SLOT record holding a 32-bit slot hash; the body is exactly four bytes.
    /// </summary>
    public class ObjectDataSlot : ObjectData
    {
        private uint m_slotHash;
        public uint SlotHash
        {
            get => m_slotHash;
            set
            {
                // Equal values are ignored so reassigning the same hash does not mark the record
                // changed.
                if (m_slotHash != value)
                {
                    m_slotHash = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(SlotHash));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            // Assigning through the property sets IsChanged, so a freshly read record already
            // reports itself as changed.
            SlotHash = wrapper.ReadUInt32();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(SlotHash);
        }

        public override string Tag => "SLOT";
    }
}

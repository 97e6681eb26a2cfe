/*
 * Holds the unsigned 64-bit identifier of an object's parent as an entry tagged PTID. Read and
 * Write move only that value.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataParentID : ObjectData
    {
        private ulong m_parentId;
        public ulong ParentID
        {
            get => m_parentId;
            set
            {
                // Equal values are ignored; Read assigns through this setter, so loading a
                // different parent ID marks the entry changed.
                if (m_parentId != value)
                {
                    m_parentId = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ParentID));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            ParentID = wrapper.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(ParentID);
        }

        public override string Tag => "PTID";
    }
}

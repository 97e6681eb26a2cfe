/*
 * Holds the object manager's unsigned 64-bit identifier as a top-level entry tagged "ID  ". The
 * tag matches ObjectDataID's, but each lives in a separate tag map, so they never clash.
 */
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectManagerDataID : ObjectManagerData
    {
        private ulong m_id;

        public ulong ObjectManagerID
        {
            get => m_id;
            set
            {
                // Only a differing value marks the entry changed; Read assigns through here too.
                if (m_id != value)
                {
                    m_id = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ObjectManagerID));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            ObjectManagerID = reader.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.Write(ObjectManagerID);
        }

        public override string Tag => "ID  ";
    }
}

/*
 * Holds an object's unsigned 64-bit identifier as an entry tagged "ID  ". Read and Write move just
 * that value through the stream wrapper.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectDataID : ObjectData
    {
        private ulong m_id;
        public ulong ObjectID
        {
            get => m_id;
            set
            {
                // Only a differing value marks the entry changed; Read assigns through here as
                // well.
                if (m_id != value)
                {
                    m_id = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ObjectID));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            ObjectID = wrapper.ReadUInt64();
        }

        public override void Write(Stream stream)
        {
            var wrapper = new BinaryStreamWrapper(stream);
            wrapper.Write(ObjectID);
        }

        /// <summary>
        /// Two trailing spaces keep the tag four characters long, matching the four-character tag
        /// reads in the list readers.
        /// </summary>
        public override string Tag => "ID  ";
    }
}

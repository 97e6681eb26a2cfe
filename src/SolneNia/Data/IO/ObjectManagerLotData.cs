/*
 * Holds the lot entries in a "LOT " block whose payload is a run of tag, signed 32-bit length and
 * bytes, with no count. Read loops to the stream's end, so it needs a stream holding only this
 * payload, as ObjectManager.Read supplies; an empty stream leaves the list empty.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectManagerLotData : ObjectManagerData
    {
        private List<LotData> m_lotData;

        public ObjectManagerLotData()
        {
            LotData = new List<LotData>();
        }

        public List<LotData> LotData
        {
            get => m_lotData;
            set
            {
                if (m_lotData != value)
                {
                    m_lotData = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(LotData));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            // Clear keeps the same list, so no LotData change notification is raised.
            LotData.Clear();
            while (stream.Position < stream.Length)
            {
                var tag = reader.ReadChars(4);
                var len = reader.ReadInt32();
                using var ms = new MemoryStream(reader.ReadBytes(len));
                // Fully qualified because inside this class the name LotData refers to the list
                // property.
                var data = SolneNia.Data.IO.LotData.Create(tag);
                data.Read(ms);
                LotData.Add(data);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            foreach (var data in LotData)
            {
                writer.WriteChars(data.Tag);
                // Opened after the tag and ended after the payload, matching the length Read takes
                // right after each tag.
                var ptr = StreamPtr.BeginWrite(stream, true, true);
                data.Write(stream);
                ptr.End();
            }
        }

        public override string Tag => "LOT ";
    }
}

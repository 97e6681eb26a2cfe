/*
 * Reads and writes the OMGR block: a four-character tag, a length, then tagged entries that
 * ObjectManagerData.Create turns into subclasses. Read gives each entry its own MemoryStream so it
 * cannot read past its bytes; Write mirrors the layout with StreamPtr spans around the payloads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectManager : Serializable
    {
        private List<ObjectManagerData> m_data;
        public const string Tag = "OMGR";

        public ObjectManager()
        {
            Data = new List<ObjectManagerData>();
        }

        public List<ObjectManagerData> Data
        {
            get => m_data;
            set
            {
                if (m_data != value)
                {
                    m_data = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(Data));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            var tag = reader.ReadChars(4);
            // Any other tag throws before anything is cleared.
            if (tag != Tag)
                throw new Exception();
            var dataLen = reader.ReadUInt32();
            // The length counts from just after itself, so a length of 40 read with the stream at
            // 8 stops the loop at 48.
            var endPos = stream.Position + dataLen;
            // Clear keeps the same list, so Read does not raise a Data change notification.
            Data.Clear();
            while (stream.Position < endPos)
            {
                var innerTag = reader.ReadChars(4);
                var innerLen = reader.ReadInt32();
                // Each payload is copied into its own stream, so entry readers that loop to
                // stream.Length stop at the entry's end.
                using var ms = new MemoryStream(reader.ReadBytes(innerLen));
                var parsed = ObjectManagerData.Create(innerTag);
                parsed.Read(ms);
                Data.Add(parsed);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            writer.WriteChars(Tag);
            var outerPtr = StreamPtr.BeginWrite(stream, true, true);
            foreach (var data in Data)
            {
                writer.WriteChars(data.Tag);
                // Read expects a length after each tag, so this span opens after the tag and ends
                // only after the payload.
                var innerPtr = StreamPtr.BeginWrite(stream, true, true);
                data.Write(stream);
                innerPtr.End();
            }
            outerPtr.End();
        }
    }
}

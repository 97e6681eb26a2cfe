/*
 * Holds the property entries of one object in an "OBJ " block: a run of tag, signed 32-bit length
 * and bytes read until the stream ends. Each entry is built through ObjectData.Create and parsed
 * from its own MemoryStream. ToString labels the object with its 64-bit definition name when one
 * is present.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO
{
    public class ObjectManagerObjectData : ObjectManagerData
    {
        private List<ObjectData> m_objectData;

        public ObjectManagerObjectData()
        {
            ObjectData = new List<ObjectData>();
        }

        public List<ObjectData> ObjectData
        {
            get => m_objectData;
            set
            {
                if (m_objectData != value)
                {
                    m_objectData = value;
                    IsChanged = true;
                    OnPropertyChanged(nameof(ObjectData));
                }
            }
        }

        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);
            // Clears the existing list in place, so Read raises no ObjectData change notification.
            ObjectData.Clear();
            while (stream.Position < stream.Length)
            {
                var tag = reader.ReadChars(4);
                var len = reader.ReadInt32();
                // Copying the payload into its own stream bounds each entry's reader, which
                // ObjectDataScript needs since it reads to stream.Length.
                using var ms = new MemoryStream(reader.ReadBytes(len));
                // Qualified because the property named ObjectData hides the type name within this
                // class.
                var data = SolneNia.Data.IO.ObjectData.Create(tag);
                data.Read(ms);
                ObjectData.Add(data);
            }
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);
            foreach (var data in ObjectData)
            {
                writer.WriteChars(data.Tag);
                // The span opens after the tag and closes after the payload, so the length sits
                // where Read expects it.
                var ptr = StreamPtr.BeginWrite(stream, true, true);
                data.Write(stream);
                ptr.End();
            }
        }

        public override string ToString()
        {
            // Only a DGUD entry supplies the label; an object with just a DEFG entry falls back to
            // base.ToString().
            var defData = ObjectData.OfType<ObjectDataDefinition64>().FirstOrDefault();
            if (defData != null) return defData.ToString();
            return base.ToString();
        }

        public override string Tag => "OBJ ";
    }
}

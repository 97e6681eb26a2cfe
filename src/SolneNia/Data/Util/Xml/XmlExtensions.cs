/*
 * Extension methods that serialize T to XML with XmlSerializer and read it back, using either a
 * Stream or a file path.
 */
using System.IO;
using System.Xml.Serialization;

namespace SolneNia.Data.Util.Xml
{
    public static class XmlExtensions
    {
        public static T LoadXml<T>(this string filename) where T : class
        {
            T o = null;
            using (var stream = File.OpenRead(filename))
                o = LoadXml<T>(stream);
            return o;
        }

        public static void SaveXml<T>(this string filename, T o) where T : class
        {
            // Serializes into memory first, so the target file is created and truncated only after
            // serialization has succeeded.
            using (var stream = new MemoryStream())
            {
                stream.SaveXml(o);
                // Rewinds the buffer so CopyTo starts at its beginning.
                stream.Position = 0;
                using (var file = File.Create(filename)) 
                    stream.CopyTo(file);
            }
        }

        public static void SaveXml<T>(this Stream stream, T o)
        {
            // The serializer is built for the static type T, not the runtime type of o.
            var serializer = new XmlSerializer(typeof(T));
            serializer.Serialize(stream, o);
        }

        public static T LoadXml<T>(this Stream stream) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }
    }
}

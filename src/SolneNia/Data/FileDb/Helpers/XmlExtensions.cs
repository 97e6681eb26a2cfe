/*
 * Deserializes an XML document into a T with XmlSerializer, from a file path or an open stream.
 * The path overload opens the file read-only and closes it when deserialization ends, even if it
 * throws.
 */
using System.IO;
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb.Helpers
{
    internal static class XmlExtensions
    {
        public static T LoadXml<T>(string filename) where T : class
        {
            T o = null;
            using (var stream = File.OpenRead(filename))
                o = LoadXml<T>(stream);
            return o;
        }

        public static T LoadXml<T>(Stream stream) where T : class
        {
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(stream);
        }
    }
}

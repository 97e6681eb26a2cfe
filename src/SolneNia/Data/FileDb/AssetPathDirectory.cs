/*
 * Holds one directory entry, its path and recursive flag, as XML attributes.
 */
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb
{
    public class AssetPathDirectory
    {
        [XmlAttribute]
        public string Path { get; set; }

        [XmlAttribute]
        public bool Recursive { get; set; }
    }
}

/*
 * Describes an XML document with a Products list of Product elements and a Directories list of
 * Directory elements. Each entry keeps its values as XML attributes, so XmlSerializer can read and
 * write the whole tree from these classes.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace SolneNia.Data.FileDb
{
    [XmlRoot]
    public class AssetPathConfig
    {
        /// <summary>
        /// Products starts as an empty list, so entries can be added without a null check;
        /// Directories is assigned only when it is set or deserialized.
        /// </summary>
        public AssetPathConfig()
        { Products = new List<Product>(); }

        [XmlArray( "Products" )]
        [XmlArrayItem( "Product" )]
        public List<Product> Products { get; set; }

        [XmlArray( "Directories" )]
        [XmlArrayItem( "Directory" )]
        public List<Directory> Directories { get; set; }

        public class Directory
        {
            [XmlAttribute]
            public string Path { get; set; }

            [XmlAttribute]
            public bool Recursive { get; set; }
        }

        public class Product
        {
            [XmlAttribute]
            public string Id { get; set; }

            [XmlAttribute]
            public string Name { get; set; }

            [XmlAttribute]
            public string Type { get; set; }
        }
    }
}

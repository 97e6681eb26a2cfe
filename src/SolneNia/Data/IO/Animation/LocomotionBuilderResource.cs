/*
 * An XML resource of the type in Type whose display name is the root element's name attribute.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;
using System.Xml.Linq;

namespace SolneNia.Data.IO.Animation
{
    public class LocomotionBuilderResource : XmlResource, IDisplayName
    {
        public LocomotionBuilderResource() : this(new ResourceKey(Type)) { }

        public LocomotionBuilderResource(IResourceKey key) : base(key) { }

        /// <summary>
        /// Parses XmlText on every call and returns null when the attribute is absent.
        /// </summary>
        public string DisplayName => XDocument.Parse(XmlText)?.Root?.Attribute("name")?.Value;

        public static uint Type = 0x053A3E7B;
    }
}

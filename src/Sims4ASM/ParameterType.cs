using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The type attribute of a Parameter.
/// </summary>
public enum ParameterType
{
    [XmlEnum("enum")] Enum,
    [XmlEnum("string")] String,
    [XmlEnum("bool")] Bool,
    [XmlEnum("int")] Int,
    [XmlEnum("float")] Float,
    [XmlEnum("object")] Object,
}

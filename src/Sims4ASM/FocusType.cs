using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The focus attribute of a State or Controller.
/// </summary>
public enum FocusType
{
    [XmlEnum("undefined")] Undefined,
    [XmlEnum("none")] None,
    [XmlEnum("head")] Head,
    [XmlEnum("full")] Full,
}

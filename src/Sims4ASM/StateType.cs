using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The type attribute of a State: public states can be asked for from outside the machine.
/// </summary>
public enum StateType
{
    [XmlEnum("public")] Public,
    [XmlEnum("private")] Private,
    [XmlEnum("entry")] Entry,
    [XmlEnum("exit")] Exit,
}

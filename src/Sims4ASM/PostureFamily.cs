using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The family attribute of a posture manifest entry.
/// </summary>
public enum PostureFamily
{
    [XmlEnum("*")] Any,
    [XmlEnum("stand")] Stand,
    [XmlEnum("sit")] Sit,
    [XmlEnum("sleep")] Sleep,
    [XmlEnum("lie")] Lie,
    [XmlEnum("kneel")] Kneel,
    [XmlEnum("swim")] Swim,
}

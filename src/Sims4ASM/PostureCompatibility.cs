using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The compatibility attribute of a posture manifest entry.
/// </summary>
public enum PostureCompatibility
{
    [XmlEnum("*")] Any,
    [XmlEnum("FullBody")] FullBody,
    [XmlEnum("UpperBody")] UpperBody,
}

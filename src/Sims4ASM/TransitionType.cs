using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// How a transition blends in or out.
/// </summary>
public enum TransitionType
{
    [XmlEnum("linear")] Linear,
    [XmlEnum("ease_in")] EaseIn,
    [XmlEnum("ease_out")] EaseOut,
    [XmlEnum("ease_in_out")] EaseInOut,
}

using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The transition class names of a controller's transitions.
/// </summary>
public enum TransitionClass
{
    [XmlEnum("Default")] Default,
}

using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The pre_mode and post_mode attributes of BoundaryConditions.
/// </summary>
public enum BoundaryConditionMode
{
    [XmlEnum("none")] None,
    [XmlEnum("actor")] Actor,
    [XmlEnum("joint")] Joint,
}

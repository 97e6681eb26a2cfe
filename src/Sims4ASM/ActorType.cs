using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The type attribute of an Actor: what kind of thing the actor is.
/// </summary>
public enum ActorType
{
    [XmlEnum("Sim")] Sim,
    [XmlEnum("Object")] Object,
    [XmlEnum("Prop")] Prop,
}

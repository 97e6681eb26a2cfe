using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The track attribute: the animation layer a controller plays on.
/// </summary>
public enum ControllerTrack
{
    [XmlEnum("normal")] Normal,
    [XmlEnum("additive")] Additive,
    [XmlEnum("mixer")] Mixer,
}

using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// The mode attribute of a Blend1D selector.
/// </summary>
public enum Blend1DMode
{
    [XmlEnum("linear")] Linear,
    [XmlEnum("nearest")] Nearest,
}

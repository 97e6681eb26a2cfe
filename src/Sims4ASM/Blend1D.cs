/*
 * Reads a one-dimensional blend selector and its Choice elements, each of which carries a decimal
 * value and a low flag.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class Blend1D : Selector<Blend1DChoice>
{
    [XmlAttribute("mode")]
    public Blend1DMode Mode { get; set; }

    [XmlAttribute("transition_velocity")]
    public int TransitionVelocity { get; set; }

    [XmlAttribute("syncpoint_schema")]
    public string SyncpointSchema { get; set; }

    [XmlAttribute("parameter")]
    public string Parameter { get; set; }

    /// <summary>
    /// Joins the parameter, type and mode directly onto the base '#id Blend1D' text.
    /// </summary>
    public override string ToString() => base.ToString() + $"{Parameter}: {Type} ({Mode})";
}

public class Blend1DChoice : SelectorChoice
{
    [XmlAttribute("value")]
    public decimal Value { get; set; }

    [XmlAttribute("low")]
    public bool Low { get; set; }

    public override string ToString() => base.ToString() + $" {Value}";
}

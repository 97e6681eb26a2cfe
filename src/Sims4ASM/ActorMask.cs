using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// Runs its actions on the actor with the mask applied.
/// </summary>
public class ActorMask : AsmActionSequence
{
    [XmlAttribute("actor")]
    public string Actor { get; set; }

    [XmlAttribute("mask")]
    public string Mask { get; set; }

    public override string ToString() => base.ToString() + $" {Actor} ({Mask})";
}

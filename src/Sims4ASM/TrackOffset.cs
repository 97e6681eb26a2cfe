using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// Runs its actions on tracks moved by the offset.
/// </summary>
public class TrackOffset : AsmActionSequence
{
    [XmlAttribute("offset")]
    public int Offset { get; set; }

    public override string ToString() => base.ToString() + " " + Offset;
}

using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// Stops what plays on the target actor's track.
/// </summary>
public class Stop : AsmAction
{
    [XmlAttribute("target")]
    public string Target { get; set; }

    [XmlAttribute("track")]
    public ControllerTrack Track { get; set; }

    public override string ToString() => base.ToString() + Target;
}

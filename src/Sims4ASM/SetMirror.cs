using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// Runs its actions mirrored, or mirrored when the named parameter says so.
/// </summary>
public class SetMirror : AsmActionSequence
{
    [XmlAttribute("mirror")]
    public bool Mirror { get; set; }

    [XmlAttribute("parameter")]
    public string Parameter { get; set; }

    public override string ToString() => base.ToString() + " " + (Parameter ?? Mirror.ToString());
}

/*
 * A sequence action tied to a target attribute.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class ForEach : AsmActionSequence
{
    [XmlAttribute("target")]
    public string Target
    {
        get;
        set;
    }

    public override string ToString()
    {
        // A null target concatenates as empty, which gives a trailing ' ()'.
        return base.ToString() + " (" + Target + ")";
    }
}

/*
 * An action that points at another entity by number and is shown as '#id Reference: #target'.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class Reference : AsmAction
{
    [XmlAttribute("target")]
    public int Target { get; set; }

    public override string ToString()
    {
        return $"#{UniqueId} Reference: #{Target}";
    }
}

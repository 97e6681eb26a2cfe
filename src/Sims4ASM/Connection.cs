/*
 * A from/to pair read from XML attributes and shown as 'From => To'.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class Connection
{
    [XmlAttribute("from")]
    public string From { get; set; }

    [XmlAttribute("to")]
    public string To { get; set; }

    public override string ToString() => From + " => " + To;
}

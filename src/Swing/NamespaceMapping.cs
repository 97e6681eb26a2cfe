using System.Xml.Serialization;

namespace Swing;

/// <summary>
/// One mapping element of a namespace map source: a namespace of the source file and the one it
/// stands for here.
/// </summary>
public class NamespaceMapping
{
    [XmlAttribute("from")]
    public string From { get; set; }

    [XmlAttribute("to")]
    public string To { get; set; }

    public override string ToString() => From + " => " + To;
}

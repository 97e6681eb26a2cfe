using System.Xml.Serialization;

namespace Swing;

/// <summary>
/// A line on the canvas between two widgets, named by their ids.
/// </summary>
public class WidgetCanvasEdge
{
    [XmlAttribute("from")]
    public string From { get; set; }

    [XmlAttribute("to")]
    public string To { get; set; }

    [XmlAttribute("id")]
    public string Id { get; set; }

    public override string ToString() => $"Edge {From} => {To}";
}

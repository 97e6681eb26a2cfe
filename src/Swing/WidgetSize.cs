using System.Xml.Serialization;

namespace Swing;

/// <summary>
/// Width and height of a widget on the canvas, decimal like its location.
/// </summary>
public class WidgetSize
{
    [XmlAttribute("w")]
    public decimal W { get; set; }

    [XmlAttribute("h")]
    public decimal H { get; set; }

    public override string ToString() => $"Size=({W},{H})";
}

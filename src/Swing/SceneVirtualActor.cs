using System.Xml.Serialization;

namespace Swing;

/// <summary>
/// An actor of the scene that has no model of its own.
/// </summary>
public class SceneVirtualActor
{
    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlAttribute("id")]
    public string Id { get; set; }

    public override string ToString() => Name;
}

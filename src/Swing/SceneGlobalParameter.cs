using System.Xml.Serialization;

namespace Swing;

/// <summary>
/// A parameter value set for the whole scene.
/// </summary>
public class SceneGlobalParameter
{
    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlAttribute("value")]
    public string Value { get; set; }

    public override string ToString() => $"{Name}={Value}";
}

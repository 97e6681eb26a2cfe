using System.Collections.Generic;
using System.Xml.Serialization;

namespace Swing;

/// <summary>
/// One saved test case: its decision makers, each asking an actor instance for a state.
/// </summary>
public class TestCaseGraph
{
    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlAttribute("id")]
    public string Id { get; set; }

    [XmlElement("decisionmaker")]
    public List<DecisionMaker> DecisionMaker { get; set; } = new();

    public override string ToString() => Name ?? "";
}

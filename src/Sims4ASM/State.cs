/*
 * Describes a named state with a type, a focus, several boolean flags and any number of
 * description lines. Its text form is 'Name (Type)'.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM;

public class State : AsmActionStandalone
{
    [XmlAttribute("type")]
    public StateType Type { get; set; }

    /// <summary>
    /// Absent boolean attributes read false.
    /// </summary>
    [XmlAttribute("skippable")]
    public bool Skippable { get; set; }

    [XmlAttribute("interrupt_this")]
    public bool InterruptThis { get; set; }

    [XmlAttribute("name")]
    public string Name { get; set; }

    [XmlAttribute("focus")]
    public FocusType Focus { get; set; }

    [XmlAttribute("facialoverlays")]
    public bool FacialOverlays { get; set; }

    [XmlAttribute("tailoverlays")]
    public bool TailOverlays { get; set; }

    [XmlAttribute("countlooptime")]
    public bool CountLoopTime { get; set; }

    [XmlAttribute("disableautostop")]
    public bool DisableAutoStop { get; set; }

    /// <summary>
    /// Each description element adds one string in document order.
    /// </summary>
    [XmlElement("description")]
    public List<string> Description { get; set; } = new ();

    public override string ToString() => $"{Name} ({Type})";
}

/*
 * A tree item that schedules content on an event: an actor, a track and a numeric event id, with
 * optional base content and event content children.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class ScheduleOnEvent : ControllerTreeItem
{
    [XmlAttribute("actor")]
    public string Actor { get; set; }

    [XmlAttribute("track")]
    public ControllerTrack Track { get; set; }

    /// <summary>
    /// Text that is not an integer fails deserialization, and an absent attribute gives 0.
    /// </summary>
    [XmlAttribute("event_id")]
    public int EventId { get; set; }

    [XmlElement("BaseContent")]
    public AsmActionStandalone BaseContent { get; set; }

    [XmlElement("EventContent")]
    public EventContent EventContent { get; set; }
}

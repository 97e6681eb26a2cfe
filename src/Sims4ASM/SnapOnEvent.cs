/*
 * A tree item that snaps on an event: an event id from 0 to 65535, plus translation and
 * orientation parameter names.
 */
using System.Xml.Serialization;

namespace Sims4ASM
{
    public class SnapOnEvent : ControllerTreeItem
    {
        [XmlAttribute("event_id")]
        public ushort EventId { get; set; }

        [XmlAttribute("target_translation_parameter")]
        public string TargetTranslationParameter { get; set; }

        [XmlAttribute("target_orientation_parameter")]
        public string TargetOrientationParameter { get; set; }
    }
}

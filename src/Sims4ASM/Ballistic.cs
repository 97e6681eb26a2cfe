/*
 * Maps a Ballistic XML element onto a standalone action whose attributes are all kept as raw
 * strings. Parameter names are stored exactly as written and are not checked or resolved here.
 */
using System.Xml.Serialization;

namespace Sims4ASM
{
    public class Ballistic : AsmActionStandalone
    {
        /// <summary>
        /// Null when the tag_source_actor attribute is absent. The same holds for every other
        /// string attribute in this class.
        /// </summary>
        [XmlAttribute("tag_source_actor")]
        public string TagSourceActor { get; set; }

        [XmlAttribute("target_translation_parameter")]
        public string TargetTranslationParameter { get; set; }

        [XmlAttribute("target_orientation_parameter")]
        public string TargetOrientationParameter { get; set; }

        [XmlAttribute("bounce_distance_parameter")]
        public string BounceDistanceParameter { get; set; }

        [XmlAttribute("landing_surface_parameter")]
        public string LandingSurfaceParameter { get; set; }

        [XmlAttribute("script_event_id_parameter")]
        public string ScriptEventIdParameter { get; set; }

        [XmlAttribute("script_event_placement_parameter")]
        public string ScriptEventPlacementParameter { get; set; }
    }
}

/*
 * A controller that follows a path, with the walkstyle, reference actor and parameter names kept
 * as raw strings. It also holds any number of PairedActor elements, each wrapping one actor name.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM;

public class FollowPath : Controller
{
    [XmlAttribute("path")]
    public string Path { get; set; }

    [XmlAttribute("default_walkstyle")]
    public string DefaultWalkstyle { get; set; }

    [XmlAttribute("walkstyle_override_param")]
    public string WalkstyleOverrideParam { get; set; }

    [XmlAttribute("reference_actor")]
    public string ReferenceActor { get; set; }

    [XmlAttribute("reference_translation_param")]
    public string ReferenceTranslationParam { get; set; }

    [XmlAttribute("reference_orientation_param")]
    public string ReferenceOrientationParam { get; set; }

    [XmlAttribute("trigger_posture_transition_event")]
    public string TriggerPostureTransitionEvent { get; set; }

    /// <summary>
    /// Kept as text rather than a bool, so its value is not checked.
    /// </summary>
    [XmlAttribute("reverse_path")]
    public string ReversePath { get; set; }

    [XmlAttribute("disable_avoidance")]
    public bool DisableAvoidance { get; set; }

    /// <summary>
    /// Each repeated PairedActor element adds one entry in document order, and no such elements
    /// leave the list empty.
    /// </summary>
    [XmlElement("PairedActor")]
    public List<PairedActorItem> PairedActor { get; set; } = new();
}

public class PairedActorItem
{
    [XmlAttribute("paired_actor")]
    public string PairedActor { get; set; }

    public override string ToString()
    {
        // Returns null when the paired_actor attribute is missing.
        return PairedActor;
    }
}

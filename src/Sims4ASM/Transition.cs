/*
 * One transition entry for a class, with matching in and out settings: duration, custom-use flag,
 * type and mask.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class Transition
{
    [XmlAttribute("transition_class_name")]
    public TransitionClass TransitionClassName { get; set; }

    /// <summary>
    /// Durations are decimals read from the attribute text, and an absent one is 0.
    /// </summary>
    [XmlAttribute("transition_duration_in")]
    public decimal TransitionDurationIn { get; set; }

    [XmlAttribute("use_custom_transition_in")]
    public bool UseCustomTransitionIn { get; set; }

    [XmlAttribute("transition_type_in")]
    public TransitionType TransitionTypeIn { get; set; }

    /// <summary>
    /// Masks stay null when absent.
    /// </summary>
    [XmlAttribute("transition_mask_in")]
    public string TransitionMaskIn { get; set; }

    [XmlAttribute("transition_duration_out")]
    public decimal TransitionDurationOut { get; set; }

    [XmlAttribute("use_custom_transition_out")]
    public bool UseCustomTransitionOut { get; set; }

    [XmlAttribute("transition_type_out")]
    public TransitionType TransitionTypeOut { get; set; }

    [XmlAttribute("transition_mask_out")]
    public string TransitionMaskOut { get; set; }
}

/*
 * Describes a Controller element: a long set of optional attributes, a wrapped list of Transition
 * entries, and a text form of '#UniqueId ControllerName'. CustomController extends it with a name
 * and a nested ControllerTree. It reports that tree as its only child, so anything walking
 * children through IAsmChildren sees just the tree.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM;

public class Controller : AsmAction
{
    [XmlAttribute("target")]
    public string Target { get; set; }

    [XmlAttribute("controller")]
    public string ControllerName { get; set; }

    [XmlAttribute("overridePosture")]
    public bool OverridePosture { get; set; }

    [XmlAttribute("mask")]
    public string Mask { get; set; }

    [XmlAttribute("track")]
    public ControllerTrack Track { get; set; }

    /// <summary>
    /// Read from one TransitionClassList wrapper element whose Transition children become entries.
    /// If the wrapper is absent, the list keeps the empty instance from the initializer.
    /// </summary>
    [XmlArray("TransitionClassList")]
    [XmlArrayItem("Transition")]
    public List<Transition> TransitionClassList { get; set; } = new ();

    [XmlAttribute("mirror_conditional")]
    public bool MirrorConditional { get; set; }

    [XmlAttribute("suppress_footsteps")]
    public bool SuppressFootsteps { get; set; }

    [XmlAttribute("transition_class_in")]
    public TransitionClass TransitionClassIn { get; set; }

    [XmlAttribute("transition_class_out")]
    public TransitionClass TransitionClassOut { get; set; }

    [XmlAttribute("ik_configuration")]
    public string IkConfiguration { get; set; }

    [XmlAttribute("focus")]
    public FocusType Focus { get; set; }

    /// <summary>
    /// Byte attributes accept 0 to 255, and text outside that range fails deserialization.
    /// </summary>
    [XmlAttribute("start_frame_offset")]
    public byte StartFrameOffset { get; set; }

    [XmlAttribute("end_frame_offset")]
    public byte EndFrameOffset { get; set; }

    /// <summary>
    /// Reads 0 when the attribute is absent, because the property keeps its default value.
    /// </summary>
    [XmlAttribute("timescale")]
    public float Timescale { get; set; }

    [XmlAttribute("prefix_left_actor")]
    public string PrefixLeftActor { get; set; }

    [XmlAttribute("prefix_right_actor")]
    public string PrefixRightActor { get; set; }

    [XmlAttribute("id")]
    public string Id { get; set; }

    [XmlAttribute("ik_override")]
    public string IkOverride { get; set; }

    [XmlAttribute("tailoverlays")]
    public bool TailOverlays { get; set; }

    [XmlAttribute("lipsync")]
    public bool LipSync { get; set; }

    [XmlAttribute("overrideTimingEnable")]
    public bool OverrideTimingEnable { get; set; }

    [XmlAttribute("useLoopable")]
    public bool UseLoopable { get; set; }

    [XmlAttribute("mayafilename")]
    public string Mayafilename { get; set; }

    /// <summary>
    /// Kept as raw text here, unlike the enum-typed track and focus attributes.
    /// </summary>
    [XmlAttribute("type")]
    public string Type { get; set; }

    [XmlAttribute("swing_id")]
    public string SwingId { get; set; }

    [XmlAttribute("disconnected")]
    public bool Disconnected { get; set; }

    [XmlAttribute("focus_min_turn_angle")]
    public decimal FocusMinTurnAngle { get; set; }

    [XmlAttribute("focus_max_turn_angle")]
    public decimal FocusMaxTurnAngle { get; set; }

    [XmlAttribute("implicit_focus_layer")]
    public int ImplicitFocusLayer { get; set; }

    [XmlAttribute("implicit_focus_score")]
    public int ImplicitFocusScore { get; set; }

    [XmlAttribute("implicit_focus_offset")]
    public string ImplicitFocusOffset { get; set; }

    public override string ToString()
    {
        // For UniqueId 12 and ControllerName 'walk' this gives '#12 walk'; a missing name leaves
        // '#12 '.
        return $"#{UniqueId} {ControllerName}";
    }
}

public class CustomController : Controller, IAsmChildren
{
    [XmlAttribute("name")]
    public string Name { get; set; }

    /// <summary>
    /// Starts as an empty tree, and that tree stays if no ControllerTree element is present.
    /// </summary>
    [XmlElement("ControllerTree")]
    public ControllerTree ControllerTree { get; set; } = new ();
    /// <summary>
    /// Children are only this tree, so a null assignment would yield a single null entry.
    /// </summary>
    IEnumerable<AsmEntity> IAsmChildren.Children => new[] { ControllerTree };
}

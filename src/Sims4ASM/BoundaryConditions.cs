/*
 * Holds a controller-tree item that describes pre and post boundary conditions. Each side is set
 * by a reference actor, an optional joint, offset text, a mode and an indeterminate flag.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class BoundaryConditions : ControllerTreeItem
{
    [XmlAttribute("pre_reference_actor")]
    public string PreReferenceActor { get; set; }

    /// <summary>
    /// When their attributes are absent, both indeterminate flags read false and both modes take
    /// the enum's zero value.
    /// </summary>
    [XmlAttribute("pre_indeterminate")]
    public bool PreIndeterminate { get; set; }

    /// <summary>
    /// Offsets stay unparsed strings, so their format is not checked here.
    /// </summary>
    [XmlAttribute("pre_offset")]
    public string PreOffset { get; set; }

    [XmlAttribute("pre_mode")]
    public BoundaryConditionMode PreMode { get; set; }

    [XmlAttribute("post_reference_actor")]
    public string PostReferenceActor { get; set; }

    [XmlAttribute("post_mode")]
    public BoundaryConditionMode PostMode { get; set; }

    [XmlAttribute("post_reference_joint")]
    public string PostReferenceJoint { get; set; }

    [XmlAttribute("post_offset")]
    public string PostOffset { get; set; }

    [XmlAttribute("post_indeterminate")]
    public bool PostIndeterminate { get; set; }

    [XmlAttribute("pre_reference_joint")]
    public string PreReferenceJoint { get; set; }
}

/*
 * A tree item for a variable jump: a reference actor, a parent slot, initial and target
 * translation and orientation parameter names, and a flag to keep the initial orientation.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class VariableJump : ControllerTreeItem
{
    /// <summary>
    /// False when the attribute is absent.
    /// </summary>
    [XmlAttribute("preserve_initial_orientation")]
    public bool PreserveInitialOrientation { get; set; }

    [XmlAttribute("reference_actor")]
    public string ReferenceActor { get; set; }

    [XmlAttribute("initial_translation_parameter")]
    public string InitialTranslationParameter { get; set; }

    [XmlAttribute("initial_orientation_parameter")]
    public string InitialOrientationParameter { get; set; }

    [XmlAttribute("target_translation_parameter")]
    public string TargetTranslationParameter { get; set; }

    [XmlAttribute("target_orientation_parameter")]
    public string TargetOrientationParameter { get; set; }

    [XmlAttribute("parent_slot")]
    public string ParentSlot { get; set; }

    /// <summary>
    /// Adds nothing to the inherited text form.
    /// </summary>
    public override string ToString()
    {
        return base.ToString();
    }
}

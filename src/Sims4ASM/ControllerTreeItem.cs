/*
 * Base for controller-tree nodes: each holds nested tree items of seven element kinds and exposes
 * its actions, then those items, as its children.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Sims4ASM;

public abstract class ControllerTreeItem : AsmActionStandalone, IAsmChildren
{
    /// <summary>
    /// Each element's name selects the item type, and items of mixed kinds keep their document
    /// order in this one list.
    /// </summary>
    [XmlElement(ElementName = "VariableJump", Type = typeof(VariableJump))]
    [XmlElement(ElementName = "BoundaryConditions", Type = typeof(BoundaryConditions))]
    [XmlElement(ElementName = "Notice", Type = typeof(Notice))]
    [XmlElement(ElementName = "ScheduleOnEvent", Type = typeof(ScheduleOnEvent))]
    [XmlElement(ElementName = "ReferenceMotion", Type = typeof(ReferenceMotion))]
    [XmlElement(ElementName = "DisableConformToSurface", Type = typeof(DisableConformToSurface))]
    [XmlElement(ElementName = "SnapOnEvent", Type = typeof(SnapOnEvent))]
    public List<ControllerTreeItem> Items { get; set; } = new();

    /// <summary>
    /// OfType drops nulls and any action that is not an AsmEntity, and Union then skips repeated
    /// entities.
    /// </summary>
    IEnumerable<AsmEntity> IAsmChildren.Children => Actions.OfType<AsmEntity>().Union(Items);
}

public class ControllerTree : ControllerTreeItem { }

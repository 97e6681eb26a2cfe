/*
 * A controller-tree item that carries only a parent slot name, which is null when the attribute is
 * absent.
 */
using System.Xml.Serialization;

namespace Sims4ASM;
public class DisableConformToSurface : ControllerTreeItem
{
    [XmlAttribute("parent_slot")]
    public string ParentSlot { get; set; }
}

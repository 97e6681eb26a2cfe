/*
 * A tree item with four optional standalone actions. XmlSerializer reads each one by default from
 * a child element named after its property.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class Notice : ControllerTreeItem
{
    public AsmActionStandalone BaseContent { get; set; }

    public AsmActionStandalone NoticeStart { get; set; }

    public AsmActionStandalone NoticeLoop { get; set; }

    public AsmActionStandalone NoticeStop { get; set; }
}

/*
 * Generic base for selectors: it holds the shared type, id, count and swing id attributes plus a
 * list of Choice elements of the subclass's choice type, and those choices are its only children.
 * ParameterSelector and PostureSelector add a parameter name to the text form.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM;

public abstract class Selector<T> : AsmAction, IAsmChildren where T : SelectorChoice
{
    [XmlAttribute("type")]
    public string Type { get; set; }

    [XmlAttribute("id")]
    public string Id { get; set; }

    /// <summary>
    /// Holds 0 to 255, and reads 0 when absent.
    /// </summary>
    [XmlAttribute("count")]
    public byte Count { get; set; }

    [XmlAttribute("swing_id")]
    public string SwingId { get; set; }

    [XmlElement("Choice")]
    public List<T> Choice { get; set; } = new ();

    IEnumerable<AsmEntity> IAsmChildren.Children => Choice;

    public override string ToString()
    {
        // Prints the runtime type name, for example '#3 ParameterSelector', and subclasses append
        // their own text to it.
        return $"#{UniqueId} {GetType().Name}";
    }
}

public class ParameterSelector : Selector<ParameterSelectorChoice>
{
    [XmlAttribute("parameter")]
    public string Parameter { get; set; }

    public override string ToString()
    {
        return base.ToString() + " " + Parameter;
    }
}

public class PostureSelector : Selector<PostureSelectorChoice>
{
    [XmlAttribute("parameter")]
    public string Parameter { get; set; }

    public override string ToString()
    {
        return base.ToString() + " " + Parameter;
    }
}

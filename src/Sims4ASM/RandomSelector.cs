/*
 * A selector that chooses among weighted choices, with a float repeat weight and an empty-choice
 * setting kept as raw text.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class RandomSelector : Selector<RandomSelectorChoice>
{
    [XmlAttribute("repeatweight")]
    public float RepeatWeight { get; set; }

    [XmlAttribute("allow_empty_choices")]
    public string AllowEmptyChoices { get; set; }

    public override string ToString() => base.ToString() + $" ({RepeatWeight})";
}

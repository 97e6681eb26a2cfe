/*
 * Choice types for the three selectors, each storing its own attributes and giving a short text
 * form. SelectorChoice itself adds nothing to the standalone action.
 */
using System.Xml.Serialization;

namespace Sims4ASM;

public class ParameterSelectorChoice : SelectorChoice
{
    [XmlAttribute("value")]
    public string Value { get; set; }

    /// <summary>
    /// The id prefix lets choices with duplicate values be told apart.
    /// </summary>
    public override string ToString() => $"#{UniqueId} {Value}";
}

public class PostureSelectorChoice : SelectorChoice
{
    [XmlAttribute("value")]
    public string Value { get; set; }

    [XmlAttribute("track")]
    public ControllerTrack Track { get; set; }

    [XmlAttribute("mask")]
    public string Mask { get; set; }

    /// <summary>
    /// Shows the value and the track but not the mask.
    /// </summary>
    public override string ToString() => $"{Value} ({Track})";
}

public class RandomSelectorChoice : SelectorChoice
{
    [XmlAttribute("weight")]
    public float Weight { get; set; }

    [XmlAttribute("avoidRepeat")]
    public bool AvoidRepeat { get; set; }

    /// <summary>
    /// Only the weight is shown, for example '0.5'.
    /// </summary>
    public override string ToString() => $"{Weight}";
}

/// <summary>
/// One Choice element of a selector: the actions it holds run when the selector picks it.
/// </summary>
public abstract class SelectorChoice : AsmActionStandalone
{
}

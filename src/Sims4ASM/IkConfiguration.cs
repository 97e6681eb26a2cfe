using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sims4ASM;

/// <summary>
/// A named set of IK chains; controllers point at it through ik_configuration.
/// </summary>
public class IkConfiguration
{
    [XmlAttribute("name")]
    public string Name { get; set; }

    /// <summary>
    /// Each chain is a direct child element named "IkChain", with no wrapping list element.
    /// </summary>
    [XmlElement("IkChain")]
    public List<IkChainTarget> IkChain { get; set; } = new();

    public override string ToString() => $"{Name} [{IkChain.Count}]";
}

public class IkChainTarget
{
    [XmlAttribute("actor")]
    public string Actor { get; set; }

    [XmlAttribute("chain")]
    public string Chain { get; set; }

    [XmlAttribute("target")]
    public string Target { get; set; }

    [XmlAttribute("target_joint")]
    public string TargetJoint { get; set; }

    /// <summary>
    /// If the attribute is missing, XmlSerializer leaves 0. Text that is not an integer makes
    /// deserialization throw.
    /// </summary>
    [XmlAttribute("start_frame")]
    public int StartFrame { get; set; }

    [XmlAttribute("end_frame")]
    public int EndFrame { get; set; }

    public override string ToString() => $"{Actor}.{Chain} => {Target}.{TargetJoint}";
}

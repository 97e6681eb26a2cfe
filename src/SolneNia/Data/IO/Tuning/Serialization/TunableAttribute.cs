/*
 * Attributes that tag classes and properties for tuning serialisation. Each subclass passes a
 * one-letter tag to the shared base, and all of them carry an element name. The instance variant
 * adds type, class and module names.
 */
using System;
using System.Xml.Serialization;

namespace SolneNia.Data.IO.Tuning.Serialization;
public abstract class TunableBaseAttribute : Attribute {

    private string tag;

    protected TunableBaseAttribute(string tag) {
        this.tag = tag;
    }

    [XmlAttribute("n")]
    public string Name { get; set; }
}

public class TunableAttribute : TunableBaseAttribute {

    public TunableAttribute() : base("T") {
    }
}

public class TunableListAttribute : TunableBaseAttribute {

    public TunableListAttribute() : base("L") {
    }
}

public class TunableInstanceAttribute : TunableBaseAttribute {
    public TunableInstanceAttribute() : base("I") {
    }

    [XmlAttribute("i")]
    public string InstanceType { get; set; }

    [XmlAttribute("c")]
    public string Class { get; set; }

    [XmlAttribute("m")]
    public string Module { get; set; }
}

/*
 * Base for named tuning entries: Instance is recomputed from Name on each read, and subclasses
 * supply Type and the XML.
 */
using System.Xml.Linq;
using SolneNia.Core;
using SolneNia.Data.Util;

namespace SolneNia.Shared.ViewModels.BuildBuy.Objects.Addons;

public abstract class UmbrellaTuningBase
{
    public abstract uint Type { get; }

    public string Name { get; set; }

    public ulong Instance => FNV.Hash64(Name) | CloneEngine.InstanceHighBit;

    public abstract XElement Serialize();

    protected UmbrellaTuningBase(string name)
    {
        Name = name;
    }
}

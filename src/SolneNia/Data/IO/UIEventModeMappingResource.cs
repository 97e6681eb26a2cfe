using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Tuning;

namespace SolneNia.Data.IO;

/// <summary>
/// Represents UI business logic(show lot view, ...).
/// </summary>
public class UIEventModeMappingResource : XmlResource
{
    public static uint Type = 0x99D98089;

    public UIEventModeMappingResource() : this(new ResourceKey(Type))
    {
    }

    public UIEventModeMappingResource(IResourceKey key) : base(key)
    {
    }
}

/*
 * Pairs a packed resource with an access level; the generic form casts Resource to T, throwing
 * InvalidCastException on mismatch.
 */
using SolneNia.Util;

namespace SolneNia.Data.IO.Core;

public class ResourceLink {
    public LinkAccessLevel AccessLevel { get; set; }
    public IPackedResource Resource { get; set; }

    public override string ToString() {
        return GetType().Name;
    }
}

public class ResourceLink<T> : ResourceLink where T : IPackedResource {
    public new T Resource {
        get => (T)base.Resource;
        set => base.Resource = value;
    }
}

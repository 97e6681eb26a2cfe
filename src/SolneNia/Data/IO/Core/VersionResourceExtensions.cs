namespace SolneNia.Data.IO.Core;

public static class VersionResourceExtensions
{
    /// <summary>
    /// Refuses a resource whose version, just read, lies outside min..max.
    /// </summary>
    public static void CheckVersion(this IVersionResource resource, uint max, uint min = 0)
    {
        if (resource.Version > max || resource.Version < min)
            throw new UnsupportedResourceVersionException(resource);
    }
}

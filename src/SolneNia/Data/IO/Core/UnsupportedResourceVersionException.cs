namespace SolneNia.Data.IO.Core;

/// <summary>
/// A resource carries a version its reader does not know.
/// </summary>
public class UnsupportedResourceVersionException : Exception
{
    public UnsupportedResourceVersionException(IVersionResource resource)
        : base($"Unsupported {resource.GetType().Name} version {resource.Version}.")
    {
        Resource = resource;
    }

    public IVersionResource Resource { get; }
}

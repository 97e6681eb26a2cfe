namespace SolneNia.Data.IO.Core;

/// <summary>
/// Resources that expose the version number they carry.
/// </summary>
public interface IVersionResource
{
    /// <summary>
    /// Gets resource version.
    /// </summary>
    uint Version { get; }
}

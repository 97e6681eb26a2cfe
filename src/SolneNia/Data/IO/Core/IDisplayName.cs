namespace SolneNia.Data.IO.Core;

/// <summary>
/// A resource with a name to show in lists and file names.
/// </summary>
public interface IDisplayName
{
    string DisplayName { get; }
}

namespace SolneNia.Data.IO.Core;

/// <summary>
/// Marks a resource that a package drops from its cache once it has been saved.
/// </summary>
public interface ITemporaryResource
{
}

namespace SolneNia.Data.IO.Core;
/// <summary>
/// Represents resource that contains references to other resources.
/// </summary>
public interface IReferenceList : ILinkedResourceProvider
{
    /// <summary>
    /// Gets resource at the specified index in reference list or <c>null</c> when invalid index specified.
    /// </summary>
    IPackedResource? GetResource(int index);

    /// <summary>
    /// Gets index in reference list of the specified resource or <c>-1</c> when not found.
    /// </summary>
    int GetResourceIndex(IPackedResource resource);
}

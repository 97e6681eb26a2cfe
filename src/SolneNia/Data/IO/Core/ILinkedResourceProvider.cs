namespace SolneNia.Data.IO.Core;

/// <summary>
/// Resolves the links between the blocks of a resource: a link is a block index whose upper four
/// bits hold its <see cref="LinkAccessLevel"/>.
/// </summary>
public interface ILinkedResourceProvider
{
    /// <summary>
    /// The block a link points at, read as T1.
    /// </summary>
    ResourceLink GetBlock<T1>(int index) where T1 : IPackedResource;

    /// <summary>
    /// The block a link points at, read as whichever of T1 and T2 has the block's type.
    /// </summary>
    ResourceLink GetBlock<T1, T2>(int index) where T1 : IPackedResource where T2 : IPackedResource;

    /// <summary>
    /// The block a link points at, read as whichever of the types has the block's type.
    /// </summary>
    ResourceLink GetBlock(int index, params Type[] resource_types);

    /// <summary>
    /// The link to write for a block; a block not yet listed is added.
    /// </summary>
    uint GetBlockIndex(ResourceLink block);
}

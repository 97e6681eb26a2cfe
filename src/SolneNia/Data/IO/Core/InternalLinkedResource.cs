namespace SolneNia.Data.IO.Core;

/// <summary>
/// A block that lives inside the resource that links to it, never as a resource of its own.
/// </summary>
public abstract class InternalLinkedResource : LinkedResource
{
    protected InternalLinkedResource(IResourceKey key) : base(key) { }
}

namespace SolneNia.Data.IO.Core;

/// <summary>
/// Stands for a resource that is only named by its key, stored elsewhere; it holds no data.
/// </summary>
public class ExternalResource : PackedResource
{
    public ExternalResource() : this(new ResourceKey()) { }

    public ExternalResource(IResourceKey key) : base(key) { }

    public ExternalResource(uint type) : this(new ResourceKey(type)) { }

    public override void Read(Stream stream) { }

    public override void Write(Stream stream) { }

    public override string ToString() => Key.ToString();
}

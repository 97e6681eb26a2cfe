using SolneNia.Data.IO.Package;

namespace SolneNia.Data.IO.Core;

public static class ResourceKeyExtensions
{
    /// <summary>
    /// A new key with the same group and instance and the given type: the key of the resource of
    /// that type that belongs with this one.
    /// </summary>
    public static ResourceKey OfType(this IResourceKey key, uint type) => new ResourceKey(type, key.Group, key.Instance);

    /// <summary>
    /// Takes over the type, group and instance of another key.
    /// </summary>
    public static void Set(this IResourceKey key, IResourceKey other)
    {
        key.Type = other.Type;
        key.Group = other.Group;
        key.Instance = other.Instance;
    }

    /// <summary>
    /// A copy: a resource or record is written and read back into a new object of its type (a
    /// resource keeps its key); a value is copied as it is.
    /// </summary>
    public static T Copy<T>(this T value)
    {
        if (value is not ISerializable serializable)
            return value;
        // A clip event has no constructor without its clip: the copy belongs to the same clip.
        var copy = value is Animation.ClipEvent clipEvent ? Animation.ClipEvent.Create(clipEvent.Type, clipEvent.OwnerClip) : (ISerializable)Activator.CreateInstance(value.GetType());
        if (copy is IPackedResource resource)
            resource.Key.Set(((IPackedResource)value).Key);
        using var stream = new MemoryStream();
        serializable.Write(stream);
        stream.Position = 0;
        copy.Read(stream);
        return (T)copy;
    }

    /// <summary>
    /// A new index entry with the same key, place, sizes and compression.
    /// </summary>
    public static IDBPFResourcePointer Copy(this IDBPFResourcePointer pointer)
    {
        return new DBPFResourcePointer
        {
            Key = new ResourceKey(pointer),
            Offset = pointer.Offset,
            Size = pointer.Size,
            SizeDecompressed = pointer.SizeDecompressed,
            CompressionType = pointer.CompressionType,
            Committed = pointer.Committed,
        };
    }
}

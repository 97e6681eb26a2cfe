/*
 * Keeps a resource's content as one byte array. Read buffers the rest of the stream through a
 * MemoryStream and stores it through the Data setter, so loading also marks the resource changed
 * and raises a notice. Write emits the same bytes back.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace SolneNia.Data.IO.Core;

/// <summary>
/// A resource kept as its raw bytes; the base of the resources that read their content from Data.
/// </summary>
public class BasicResource : PackedResource
{
    private byte[] data = Array.Empty<byte>();

    public BasicResource() : this(new ResourceKey()) { }

    public BasicResource(IResourceKey key) : base(key) { }

    public BasicResource(uint type) : this(new ResourceKey(type)) { }

    [Browsable(false)]
    public virtual byte[] Data
    {
        get => data;
        set
        {
            // Assigning the array already held changes nothing, and null is stored as an empty
            // array, so Write never meets a null Data.
            if (ReferenceEquals(data, value))
                return;
            data = value ?? Array.Empty<byte>();
            IsChanged = true;
            OnPropertyChanged(nameof(Data));
        }
    }

    [JsonIgnore]
    [Browsable(false)]
    public virtual bool IsXml => false;

    public override void Read(Stream stream)
    {
        using var ms = new MemoryStream();
        stream.CopyTo(ms);
        Data = ms.ToArray();
    }

    public override void Write(Stream stream)
    {
        stream.Write(Data, 0, Data.Length);
    }
}

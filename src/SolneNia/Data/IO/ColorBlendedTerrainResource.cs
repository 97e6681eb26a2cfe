/*
 * Reads and writes a CBTR-tagged resource: a UInt32 version and a count-prefixed list of resource
 * keys, each handled by ReadITG and WriteITG. Read checks the tag and version, then appends keys
 * to the list the constructor created. Write emits the same fields in the same order.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO;

/// <summary>
/// Terrain texture resources for neighborhood view.
/// This resources wraps Tgi16
/// </summary>
public class ColorBlendedTerrainResource : PackedResource, IVersionResource
{
    public static uint Type = 0xAEE860E4;

    private uint version;
    public uint Version
    {
        get => version;
        set
        {
            if (version == value) return;
            version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    private List<ResourceKey> textures;
    public List<ResourceKey> Textures
    {
        get => textures;
        set
        {
            if (Equals(textures, value)) return;
            textures = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Textures));
        }
    }
    /// <summary>
    /// Header to check if loaded data is a CBTR resource.
    /// </summary>
    private const string MAGIC = "CBTR";

    public ColorBlendedTerrainResource(IResourceKey k) : base(k)
    {
        Textures = new List<ResourceKey>();
    }

    public ColorBlendedTerrainResource() : this(new ResourceKey(Type))
    {
    }

    public override void Read(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        if (wrapper.ReadChars(4) != MAGIC) throw new InvalidDataException("Expected CBTR");
        Version = wrapper.ReadUInt32();
        // Version is assigned first because the check takes it from this resource.
        this.CheckVersion(0x1, 0x0);
        // The count is an Int32; zero or a negative value leaves Textures unchanged.
        var n = wrapper.ReadInt32();
        for (var i = 0; i < n; i++)
        {
            var reference = new ResourceKey();
            wrapper.ReadITG(reference);
            Textures.Add(reference);
        }
    }

    public override void Write(Stream stream)
    {
        var wrapper = new BinaryStreamWrapper(stream);
        wrapper.WriteChars(MAGIC);
        wrapper.Write(Version);
        wrapper.Write(Textures.Count);
        foreach (var reference in Textures)
            wrapper.WriteITG(reference);
    }
}

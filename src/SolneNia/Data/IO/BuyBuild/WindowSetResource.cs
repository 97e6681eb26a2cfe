/*
 * Reads and writes a window set resource: a version, the common swatch data, then three resource
 * keys in the ITG layout. Write emits the fields in the same order Read consumes them, so any
 * change to one must be mirrored in the other. The three keys start as object catalog keys and are
 * later filled by Read.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Data.IO.BuyBuild;
public class WindowSetResource : BuyBuildSwatchResource
{
    /// <summary>
    /// Type id of this resource, used by the parameterless constructor to build its key.
    /// </summary>
    public static uint Type = 0xA8F7B517u;

    private IResourceKey windowKey3;
    private IResourceKey windowKey2;
    private IResourceKey windowKey1;

    public WindowSetResource(IResourceKey key)
        : base(key)
    {
        // Read passes these objects to ReadITG instead of assigning new ones, so they must exist
        // before any read.
        WindowKey1 = new ResourceKey(ObjectCatalogResource.Type);
        WindowKey2 = new ResourceKey(ObjectCatalogResource.Type);
        WindowKey3 = new ResourceKey(ObjectCatalogResource.Type);
    }

    public WindowSetResource()
        : this(new ResourceKey(Type))
    {
    }
    public IResourceKey WindowKey3 {
        get => windowKey3;
        set
        {
            if (Equals(windowKey3, value))
                return;
            windowKey3 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(WindowKey3));
        }
    }

    public IResourceKey WindowKey2 {
        get => windowKey2;
        set
        {
            if (Equals(windowKey2, value))
                return;
            windowKey2 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(WindowKey2));
        }
    }

    public IResourceKey WindowKey1 {
        get => windowKey1;
        set
        {
            if (Equals(windowKey1, value))
                return;
            windowKey1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(WindowKey1));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);

        Version = reader.ReadUInt32();
        this.CheckVersion(1, 0);

        // Common reads straight from the stream, between the version and the keys.
        Common.Read(stream);
        reader.ReadITG(WindowKey1);
        reader.ReadITG(WindowKey2);
        reader.ReadITG(WindowKey3);
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);
        writer.Write(Version);

        Common.Write(stream);
        // Keys go out in the order 1, 2, 3, matching Read.
        writer.WriteITG(WindowKey1);
        writer.WriteITG(WindowKey2);
        writer.WriteITG(WindowKey3);
    }
}

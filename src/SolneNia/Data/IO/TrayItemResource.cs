/*
 * Household tray resource whose body is a protobuf TrayMetadata placed after an 8-byte header.
 * Read skips the header by seeking to offset 8. Write first puts two zero Int32 values, serializes
 * the metadata, then returns to offset 4 to store the body length.
 */
using EA.Draneto.Network;
using ProtoBuf;
using SolneNia.Data.IO.Core;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO;

/// <summary>
/// Represents household.
/// </summary>
public class TrayItemResource : PackedResource, IDisplayName
{
    public static uint Type = 0x2A8A5E22;

    public TrayItemResource() : this(new ResourceKey(Type))
    {
    }

    public TrayItemResource(IResourceKey key) : base(key)
    {
    }

    public override void Read(Stream stream)
    {
        stream.Position = 8;
        TrayMetadata = Serializer.Deserialize<TrayMetadata>(stream);
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        writer.Write(0);
        writer.Write(0);
        Serializer.Serialize(stream, TrayMetadata);
        stream.Position = 4;
        // Stores the length minus the 8 header bytes, so a 128-byte stream records 120; this needs
        // writing to start at position 0.
        writer.Write((int)stream.Length - 8);
        stream.Position = stream.Length;
    }

    private TrayMetadata trayMetadata;
    [ExpandableObject]
    public TrayMetadata TrayMetadata
    {
        get => trayMetadata;
        set
        {
            if (Equals(trayMetadata, value)) return;
            trayMetadata = value;
            IsChanged = true;
            // DisplayName comes from the metadata, so its change is announced as well.
            OnPropertyChanged(nameof(DisplayName));
            OnPropertyChanged(nameof(TrayMetadata));
        }
    }

    /// <inheritdoc />
    public string DisplayName => TrayMetadata?.name;
}

/*
 * Loads and saves a blueprint resource: a plain Int32 version followed by a length-prefixed,
 * Snappy-compressed block. Inside the block, a leading UInt32 chooses the layout. The marker value
 * starts the newer layout: a header integer, a protobuf LotObjectList, a UInt32, a count of
 * 16-byte item pairs and, when the header integer is 2, a list of images. Any other value is taken
 * as the byte length of a lone protobuf LotObjectList. In both layouts every byte left after that
 * section belongs to the architecture RecordBundle, and Write emits the same pieces in the same
 * order.
 */
using System.IO;
using System.Linq;
using EA.Draneto.Network;
using IronSnappy;
using ProtoBuf;
using SolneNia.Data.IO.Core;
using ResourceKey = SolneNia.Data.IO.Core.ResourceKey;
using SolneNia.Data.IO.Util;
using SolneNia.Data.IO.World.Architecture;
using SolneNia.Shared;
using Xceed.Wpf.Toolkit.PropertyGrid.Attributes;

namespace SolneNia.Data.IO;

/// <summary>
/// One entry of BluePrintData.Items, stored as two consecutive UInt64 values (16 bytes) in the
/// newer layout.
/// </summary>
public class BlueprintItem
{
    public ulong U1 { get; set; }
    public ulong U2 { get; set; }
}

/// <summary>
/// Holds the decoded block, filled in stream order by BlueprintResource.Read; a U1 of 2 is what
/// makes Images present.
/// </summary>
public class BluePrintData
{
    public int U1 { get; set; }
    public LotObjectList? Objects { get; set; }
    public List<BlueprintItem> Items { get; set; } = new();
    public uint U2 { get; set; }
    /// <summary>
    /// Receives every byte that follows the object and item sections of the decoded block.
    /// </summary>
    public RecordBundle ArchitectureBundle { get; set; } = new(new ArchitectureResourceFactory());
    public List<BluePrintImageData> Images { get; set; } = new();
}

public class BluePrintImageData
{
    public string U1 { get; set; } = string.Join("", Enumerable.Range(0, 7).Select(x => "00"));
    /// <summary>
    /// Read fills this from the byte right after the seven-byte hex field, and Write puts it back
    /// in the same place.
    /// </summary>
    public byte B1 { get; internal set; }
    public byte B2 { get; internal set; }
    public byte[] ImageData { get; set; } = null!;
}

/// <summary>
/// Represents a collection of room layouts and build/buy object placements constituting a blueprint.
/// </summary>
public class BlueprintResource : PackedResource
{
    public static uint Type = 0x3924DE26;

    public BlueprintResource() : this(new ResourceKey(Type))
    {
    }

    public BlueprintResource(IResourceKey key) : base(key)
    {
    }

    private int version;

    public int Version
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

    private bool newFormat;

    public bool NewFormat
    {
        get => newFormat;
        set
        {
            if (newFormat == value) return;
            newFormat = value;
            IsChanged = true;
            OnPropertyChanged(nameof(NewFormat));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryReader(stream);
        Version = reader.ReadInt32();
        var blength = reader.ReadInt32();
        // Only blength bytes are taken from the outer stream and decompressed; every later read
        // works on this in-memory copy.
        using var decodedStream = new MemoryStream(Snappy.Decode(reader.ReadBytes(blength)));
        BluePrintData = new BluePrintData();
        var wrapper = new BinaryStreamWrapper(decodedStream);
        var magic = wrapper.ReadUInt32();
        // A first UInt32 equal to this marker selects the newer layout; any other value is reused
        // below as a length.
        if (magic == 0xFEA1BAAD)
        {
            NewFormat = true;
            BluePrintData.U1 = wrapper.ReadInt32();
            var objectLength = wrapper.ReadInt32();
            using (var objectStream = new MemoryStream(wrapper.ReadBytes(objectLength)))
            {
                BluePrintData.Objects = Serializer.Deserialize<LotObjectList>(objectStream);
            }

            BluePrintData.U2 = wrapper.ReadUInt32();
            var itemCount = wrapper.ReadInt32();
            for (var i = 0; i < itemCount; i++)
            {
                var item = new BlueprintItem
                {
                    U1 = wrapper.ReadUInt64(),
                    U2 = wrapper.ReadUInt64()
                };
                BluePrintData.Items.Add(item);
            }

            // Images follow only when the header integer is 2; otherwise the item list runs
            // straight into the architecture bytes.
            if (BluePrintData.U1 == 0x2)
            {
                var imageCount = wrapper.ReadInt32();
                for (var i = 0; i < imageCount; i++)
                {
                    var image = new BluePrintImageData();
                    image.U1 = wrapper.ReadHex(7);
                    image.B1 = wrapper.ReadByte();
                    var imageLength = wrapper.ReadInt32();
                    image.ImageData = wrapper.ReadBytes(imageLength);
                    BluePrintData.Images.Add(image);
                }
            }
        }
        else
        {
            // In the older layout the UInt32 already read is the protobuf length, so a value of
            // 500 takes the next 500 bytes as the object list.
            using var objectStream = new MemoryStream(wrapper.ReadBytes((int)magic));
            BluePrintData.Objects = Serializer.Deserialize<LotObjectList>(objectStream);
        }

        // Whatever remains after the section read above, up to the end of the decoded data, goes
        // to the architecture bundle.
        var buf = new byte[decodedStream.Length - decodedStream.Position];
        decodedStream.Read(buf, 0, buf.Length);
        BluePrintData.ArchitectureBundle.Read(new MemoryStream(buf));
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryWriter(stream);
        writer.Write(Version);
        using var ms = new MemoryStream();
        var wrapper = new BinaryStreamWrapper(ms);
        if (NewFormat)
        {
            wrapper.Write(0xFEA1BAAD);
            wrapper.Write(BluePrintData.U1);
            using var s = new MemoryStream();
            Serializer.Serialize(s, BluePrintData.Objects);
            // The object list is serialized on its own first, so that its byte length can be
            // written ahead of it.
            wrapper.Write((uint)s.Length);
            s.Position = 0;
            s.CopyTo(ms);
            wrapper.Write(BluePrintData.U2);
            wrapper.Write(BluePrintData.Items.Count);
            foreach (var i in BluePrintData.Items)
            {
                wrapper.Write(i.U1);
                wrapper.Write(i.U2);
            }

            if (BluePrintData.U1 == 0x2)
            {
                wrapper.Write(BluePrintData.Images.Count);
                foreach (var i in BluePrintData.Images)
                {
                    wrapper.WriteHex(i.U1);
                    wrapper.Write(i.B1);
                    wrapper.Write(i.ImageData.Length);
                    wrapper.Write(i.ImageData);
                }
            }
        }
        else
        {
            using var s = new MemoryStream();
            Serializer.Serialize(s, BluePrintData.Objects);
            wrapper.Write((uint)s.Length);
            s.Position = 0;
            s.CopyTo(ms);
        }

        using var architectureMs = new MemoryStream();
        BluePrintData.ArchitectureBundle.Write(architectureMs);
        architectureMs.Position = 0;
        architectureMs.CopyTo(ms);

        // The whole assembled body is compressed at once and prefixed by its compressed size,
        // which Read consumes as blength.
        var buf = Snappy.Encode(ms.ToArray());
        writer.Write((uint)buf.Length);
        writer.Write(buf);
    }

    private BluePrintData bluePrintData;
    [ExpandableObject]
    public BluePrintData BluePrintData
    {
        get => bluePrintData;
        set
        {
            // Read always assigns a fresh instance, so each load passes this check, marks the
            // resource changed and raises a notification.
            if (Equals(bluePrintData, value)) return;
            bluePrintData = value;
            IsChanged = true;
            OnPropertyChanged(nameof(BluePrintData));
        }
    }
}

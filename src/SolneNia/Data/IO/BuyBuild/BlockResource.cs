/*
 * Parses and writes a swatch resource whose body is the base Version and shared Common block,
 * three single bytes, and an optional list of three-byte items. Both directions use the base
 * class's Version and Common, so the order version, Common, bytes, items must match on both sides.
 * The item list is the trailing part of the stream.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Core;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.BuyBuild;

public class BlockResource : BuyBuildSwatchResource
{
    /// <summary>
    /// The parameterless constructor builds its resource key from this type value.
    /// </summary>
    public static uint Type = 0x07936CE0;

    public BlockResource(IResourceKey key) : base(key)
    {
        Items = new List<Item>();
    }

    public BlockResource() : this(new ResourceKey(Type))
    {
    }

    private byte b1;
    private byte b2;
    private byte b3;
    private List<Item> items;

    public byte B1
    {
        get => b1;
        set
        {
            if (b1 == value)
                return;

            b1 = value;
            IsChanged = true;
            OnPropertyChanged("B1");
        }
    }

    public byte B2
    {
        get => b2;
        set
        {
            if (b2 == value)
                return;

            b2 = value;
            IsChanged = true;
            OnPropertyChanged("B2");
        }
    }

    public byte B3
    {
        get => b3;
        set
        {
            if (b3 == value)
                return;

            b3 = value;
            IsChanged = true;
            OnPropertyChanged("B3");
        }
    }

    public List<Item> Items
    {
        get => items;
        set
        {
            if (Equals(items, value))
                return;

            items = value;
            IsChanged = true;
            OnPropertyChanged("Items");
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        Version = s.ReadUInt32();
        this.CheckVersion(7);

        Common.Read(stream);

        B1 = s.ReadByte();
        B2 = s.ReadByte();
        B3 = s.ReadByte();

        Items.Clear();
        
        // The item list is optional. A stream that ends after the three bytes yields an empty
        // Items, which the Clear above guarantees even when an instance is reused. Otherwise a
        // 4-byte count precedes count items of three bytes each; a count of 2 takes 4+6 = 10
        // bytes.
        if (stream.Position < stream.Length)
        {
            var count = s.ReadUInt32();
            for (var i = 0; i < count; i++)
            {
                var item = new Item();
                item.B1 = s.ReadByte();
                item.B2 = s.ReadByte();
                item.B3 = s.ReadByte();
                Items.Add(item);
            }
        }
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        s.Write(Version);

        Common.Write(stream);

        s.Write(B1);
        s.Write(B2);
        s.Write(B3);

        // An empty list writes no count at all. This matches Read's end-of-stream check, so an
        // empty list round-trips to the same bytes.
        if (Items.Count > 0)
        {
            s.Write(Items.Count);
            foreach (var item in Items)
            {
                s.Write(item.B1);
                s.Write(item.B2);
                s.Write(item.B3);
            }
        }
    }

    public class Item
    {
        public byte B1 { get; set; }
        public byte B2 { get; set; }
        public byte B3 { get; set; }
    }
}

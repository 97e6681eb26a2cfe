/*
 * Reads and writes a binary resource made of a version word, two header values, a list of color
 * pairs and a list of small items, all taken from one stream. Read and Write walk the fields in
 * the same order, so a resource that is read and then written keeps that layout. Each ColorPair
 * parses its own two colors from the current position of the shared stream. Every public setter
 * returns early on an equal value; otherwise it marks the resource changed and raises a
 * property-change notification.
 */
using System.Collections.Generic;
using System.IO;
using Color = SolneNia.Data.IO.Core.Geometry.Color;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;

namespace SolneNia.Shared;

public class ColorListResource : PackedResource, IVersionResource
{
    public static uint Type = 2810271350;

    /// <summary>
    /// Highest version Read accepts; new instances also start at this version.
    /// </summary>
    private const uint kMaxVersion = 3;
    private uint _version = 3;
    private uint _u1;
    private byte _b1;
    private List<ColorPair> _colors = new List<ColorPair>();
    private List<Item> _items = new List<Item>();

    public ColorListResource(IResourceKey key) : base(key)
    {
    }

    public ColorListResource() : this(new ResourceKey(Type))
    {
    }

    public uint Version
    {
        get => _version;
        set
        {
            if (_version == value) return;
            _version = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Version));
        }
    }

    public uint U1
    {
        get => _u1;
        set
        {
            if (_u1 == value) return;
            _u1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(U1));
        }
    }

    public byte B1
    {
        get => _b1;
        set
        {
            if (_b1 == value) return;
            _b1 = value;
            IsChanged = true;
            OnPropertyChanged(nameof(B1));
        }
    }

    public List<ColorPair> Colors
    {
        get => _colors;
        set
        {
            if (Equals(_colors, value)) return;
            _colors = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Colors));
        }
    }

    public List<Item> Items
    {
        get => _items;
        set
        {
            if (Equals(_items, value)) return;
            _items = value;
            IsChanged = true;
            OnPropertyChanged(nameof(Items));
        }
    }

    public override void Read(Stream stream)
    {
        var reader = new BinaryStreamWrapper(stream);

        Version = reader.ReadUInt32();
        // The version is assigned first, so the check sees the value just read, before any later
        // field is parsed.
        this.CheckVersion(kMaxVersion);

        U1 = reader.ReadUInt32();

        B1 = reader.ReadByte();

        // The fields before this take 4 + 4 + 1 bytes, so the color count starts at byte offset 9.
        var colorCount = reader.ReadInt32();

        for (var i = 0; i < colorCount; i++)
        {
            var colorPair = new ColorPair();
            colorPair.Read(stream);
            // Read appends to the current lists and does not clear entries that are already there.
            Colors.Add(colorPair);
        }

        // Each item takes 6 bytes, a 16-bit value then a 32-bit value, so 3 items add 18 bytes
        // after this 4-byte count.
        var itemCount = reader.ReadUInt32();

        for (var i = 0; i < itemCount; i++)
        {
            var item = new Item();
            item.S1 = reader.ReadUInt16();
            item.U1 = reader.ReadUInt32();
            Items.Add(item);
        }
    }

    public override void Write(Stream stream)
    {
        var writer = new BinaryStreamWrapper(stream);

        writer.Write(Version);

        writer.Write(U1);

        writer.Write(B1);

        // Each count is written as a 32-bit value ahead of its elements, in the order Read
        // expects.
        writer.Write(Colors.Count);
        foreach (var color in Colors) color.Write(stream);

        writer.Write(Items.Count);
        foreach (var item in Items)
        {
            writer.Write(item.S1);
            writer.Write(item.U1);
        }
    }

    /// <summary>
    /// Holds two colors stored back to back; the constructor fills both with new Color values, so a
    /// fresh pair can be written straight away.
    /// </summary>
    public class ColorPair : Serializable
    {
        private Color _color1;
        private Color _color2;

        public ColorPair()
        {
            Color1 = new Color();
            Color2 = new Color();
        }

        public Color Color1
        {
            get => _color1;
            set
            {
                if (_color1 == value) return;
                _color1 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Color1));
            }
        }

        public Color Color2
        {
            get => _color2;
            set
            {
                if (_color2 == value) return;
                _color2 = value;
                IsChanged = true;
                OnPropertyChanged(nameof(Color2));
            }
        }

        /// <summary>
        /// Opens its own wrapper on the caller's stream and continues from its current position,
        /// which is how the outer Read chains pairs one after another.
        /// </summary>
        public override void Read(Stream stream)
        {
            var reader = new BinaryStreamWrapper(stream);

            Color1 = reader.ReadColor();

            Color2 = reader.ReadColor();
        }

        public override void Write(Stream stream)
        {
            var writer = new BinaryStreamWrapper(stream);

            writer.Write(Color1);
            writer.Write(Color2);
        }
    }

    /// <summary>
    /// Plain record with no change tracking, so editing its properties does not flag the resource
    /// as changed.
    /// </summary>
    public class Item
    {
        public ushort S1 { get; set; }
        public uint U1 { get; set; }
    }
}

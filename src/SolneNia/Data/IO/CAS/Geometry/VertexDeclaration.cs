/*
 * Describes one vertex attribute by usage, storage format and byte size, and converts that
 * attribute's raw values to and from floats. Read and Write handle the 9-byte description: two
 * 32-bit enums and a size byte. ReadData and WriteData then use Format and Size to process one
 * vertex's worth of the attribute. Equality and hashing cover all three fields, so two
 * declarations match only when usage, format and size all agree.
 */
using System;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class VertexDeclaration : Serializable
{
    protected bool Equals(VertexDeclaration other)
    {
        return size == other.size && format == other.format && usage == other.usage;
    }

    public override bool Equals(object obj)
    {
        if (ReferenceEquals(null, obj))
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        if (obj.GetType() != GetType())
        {
            return false;
        }

        return Equals((VertexDeclaration)obj);
    }

    public override int GetHashCode()
    {
        unchecked
        {
            var hashCode = size.GetHashCode();
            // Each field is folded in by multiplying the running value by 397 and XORing.
            // unchecked lets the multiplication wrap on overflow instead of throwing.
            hashCode = (hashCode * 397) ^ (int)format;
            hashCode = (hashCode * 397) ^ (int)usage;
            return hashCode;
        }
    }

    private VertexElementUsage usage;
    private VertexElementFormat format;
    private byte size;

    public VertexElementUsage Usage
    {
        get => usage;
        set
        {
            if (value == usage)
                return;

            usage = value;
            IsChanged = true;
            OnPropertyChanged("Usage");
        }
    }

    public VertexElementFormat Format
    {
        get => format;
        set
        {
            if (value == format)
                return;

            format = value;
            IsChanged = true;
            // BytesPerElement is derived from Format, so listeners are told to refresh it as well.
            OnPropertyChanged("BytesPerElement");
            OnPropertyChanged("Format");
        }
    }

    public byte Size
    {
        get => size;
        set
        {
            if (value == size)
                return;

            size = value;
            IsChanged = true;
            OnPropertyChanged("Size");
        }
    }

    public override void Read(Stream stream)
    {
        var r = new BinaryReader(stream);

        // Fields are assigned directly, so loading does not set IsChanged or raise notifications.
        usage = (VertexElementUsage)r.ReadUInt32();
        format = (VertexElementFormat)r.ReadUInt32();
        size = r.ReadByte();
    }

    public int BytesPerElement
    {
        get
        {
            var size = 0;
            switch (Format)
            {
                case VertexElementFormat.Float:
                    size = 4;
                    break;
                case VertexElementFormat.Byte:
                case VertexElementFormat.ARGB:
                    size = 1;
                    break;
                case VertexElementFormat.Uint:
                    size = 4;
                    break;
                default:
                    throw new Exception("Invalid vertex element data type.");
            }

            return size;
        }
    }

    public override void Write(Stream stream)
    {
        var r = new BinaryWriter(stream);

        r.Write((uint)Usage);
        r.Write((uint)Format);
        r.Write(Size);
    }

    public float[] ReadData(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        var elementSize = BytesPerElement;
        // The element count is Size divided by the element width, using integer division. Float
        // with Size 12 gives 3 values, ARGB with Size 4 gives 4 values of 0 to 255, and Float with
        // Size 10 gives 2 values with the last 2 bytes unread.
        var count = Size / elementSize;
        var data = new float[count];

        for (var i = 0; i < count; i++)
        {
            float u = 0;
            switch (Format)
            {
                case VertexElementFormat.Byte:
                case VertexElementFormat.ARGB:
                    u = s.ReadByte();
                    break;

                case VertexElementFormat.Float:
                    u = s.ReadFloat();
                    break;

                case VertexElementFormat.Uint:
                    u = s.ReadUInt32();
                    break;

                default:
                    throw new InvalidDataException();
            }

            data[i] = u;
        }

        return data;
    }

    public void WriteData(Stream stream, float[] data)
    {
        var s = new BinaryStreamWrapper(stream);

        var elementSize = BytesPerElement;
        var count = Size / elementSize;

        for (var i = 0; i < count; i++)
        {
            var value = data[i];

            switch (Format)
            {
                case VertexElementFormat.Byte:
                case VertexElementFormat.ARGB:
                    // Byte values are capped at 255 before the cast, and Uint values lose any
                    // fraction in the cast. data must have at least count entries or indexing
                    // throws.
                    s.Write((byte)Math.Min(value, byte.MaxValue));
                    break;

                case VertexElementFormat.Float:
                    s.Write(value);
                    break;

                case VertexElementFormat.Uint:
                    s.Write((uint)value);
                    break;

                default:
                    throw new InvalidDataException();
            }

            data[i] = value;
        }
    }

    public override string ToString()
    {
        return $"Usage: {Usage}, Format: {Format}, Size: {Size}, BytesPerElement: {BytesPerElement}";
    }
}

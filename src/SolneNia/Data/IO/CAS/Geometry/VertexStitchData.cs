/*
 * Pairs a 32-bit index with a 16-bit vertex ID and serializes them as 6 bytes in that order. Read
 * goes through the setters, so a loaded value that differs from the current one sets IsChanged.
 */
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class VertexStitchData : Serializable
{
    private uint index;
    private ushort vert_id;

    public uint Index
    {
        get => index;
        set
        {
            if (index == value)
                return;

            index = value;
            IsChanged = true;
            OnPropertyChanged("Index");
        }
    }

    public ushort VertID
    {
        get => vert_id;
        set
        {
            if (vert_id == value)
                return;

            vert_id = value;
            IsChanged = true;
            OnPropertyChanged("VertID");
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        Index = s.ReadUInt32();
        VertID = s.ReadUInt16();
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        s.Write(Index);
        s.Write(VertID);
    }

    public override string ToString()
    {
        // The base class's string comes first, followed by both fields.
        return $"{base.ToString()}, Index: {Index}, VertID: {VertID}";
    }
}

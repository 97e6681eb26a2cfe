/*
 * Holds a vertex index with a list of two-float entries. It serializes them as a 32-bit index, a
 * 32-bit count, then each entry's floats in order, so a count of 2 takes 4+4+16 = 24 bytes.
 */
using System.Collections.Generic;
using System.IO;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;

namespace SolneNia.Data.IO.CAS.Geometry;

public class UVStitchData : Serializable
{
    private uint vertex_index;
    private List<float[]> stitches;

    public UVStitchData()
    {
        stitches = new List<float[]>();
    }

    public uint VertexIndex
    {
        get => vertex_index;
        set
        {
            if (value == vertex_index)
                return;

            vertex_index = value;
            IsChanged = true;
            OnPropertyChanged("VertexIndex");
        }
    }

    public List<float[]> Stitches
    {
        get => stitches;
        set
        {
            if (Equals(value, stitches))
                return;

            stitches = value;
            IsChanged = true;
            OnPropertyChanged("Stitches");
        }
    }

    public override void Read(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        // Read assigns the fields directly rather than through the setters, so loading neither
        // sets IsChanged nor raises notifications.
        vertex_index = s.ReadUInt32();

        stitches = new List<float[]>();
        var count = s.ReadInt32();

        for (var i = 0; i < count; i++)
        {
            var vert = new float[2];
            for (var j = 0; j < 2; j++)
            {
                vert[j] = s.ReadFloat();
            }

            stitches.Add(vert);
        }
    }

    public override void Write(Stream stream)
    {
        var s = new BinaryStreamWrapper(stream);

        s.Write(vertex_index);
        s.Write(stitches.Count);

        // Write emits every float in each array. Each entry must hold exactly two values to stay
        // readable by Read, which always takes two per entry.
        foreach (var se in stitches)
        {
            foreach (var u in se)
            {
                s.Write(u);
            }
        }
    }

    public override string ToString()
    {
        return $"VertexIndex: {VertexIndex}, Stitches: {Stitches}";
    }
}

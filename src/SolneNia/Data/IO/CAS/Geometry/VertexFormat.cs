/*
 * Holds the ordered list of attribute declarations that describes a vertex layout, stored as a
 * 32-bit count followed by each declaration's own 9-byte record. FromVertex rebuilds the list from
 * whichever attributes a vertex carries, and Stride adds up their sizes to give the bytes per
 * vertex. Equality is order-sensitive over the declarations. The hash is an order-independent XOR,
 * which stays consistent because equal lists produce the same XOR.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;

namespace SolneNia.Data.IO.CAS.Geometry;

public class VertexFormat : Serializable
{
    public VertexFormat()
    {
        declarations = new List<VertexDeclaration>();
    }

    private List<VertexDeclaration> declarations;

    public List<VertexDeclaration> Declarations
    {
        get => declarations;
        set
        {
            if (Equals(value, declarations))
                return;

            declarations = value;
            IsChanged = true;
            // Stride is computed from the list, so replacing the list announces it too. Adding to
            // the list in place raises neither notification.
            OnPropertyChanged("Stride");
            OnPropertyChanged("Declarations");
        }
    }

    public override void Read(Stream stream)
    {
        declarations = new List<VertexDeclaration>();

        var r = new BinaryReader(stream);
        var count = r.ReadInt32();

        for (var i = 0; i < count; i++)
        {
            var dec = new VertexDeclaration();
            // Each declaration reads its own record from the shared stream, so the records are
            // consumed back to back.
            dec.Read(stream);
            
            declarations.Add(dec);
        }
    }

    public override void Write(Stream stream)
    {
        var w = new BinaryWriter(stream);
        w.Write(declarations.Count);

        foreach (var declaration in declarations)
        {
            declaration.Write(stream);
        }
    }

    public void FromVertex(Vertex vertex)
    {
        // Declarations are added in a fixed order, each only for a non-null attribute: position
        // 12, normal 12, one UV of 8 per entry in vertex.UV, color 4, blend indices 4, blend
        // weights 4, tangent 12. A vertex with position, normal, two UV sets and color gives a
        // Stride of 12+12+8+8+4 = 44. The field is assigned directly, so no notification fires.
        declarations = new List<VertexDeclaration>();

        if (vertex.Position != null)
        {
            declarations.Add(new VertexDeclaration
            {
                Usage = VertexElementUsage.Position,
                Format = VertexElementFormat.Float,
                Size = sizeof(float) * 3,
            });
        }

        if (vertex.Normal != null)
        {
            declarations.Add(new VertexDeclaration
            {
                Usage = VertexElementUsage.Normal,
                Format = VertexElementFormat.Float,
                Size = sizeof(float) * 3,
            });
        }

        if (vertex.UV != null)
        {
            foreach (var uv in vertex.UV)
            {
                declarations.Add(new VertexDeclaration
                {
                    Usage = VertexElementUsage.UV,
                    Format = VertexElementFormat.Float,
                    Size = sizeof(float) * 2,
                });
            }
        }

        if (vertex.Color != null)
        {
            declarations.Add(new VertexDeclaration
            {
                Usage = VertexElementUsage.Color,
                Format = VertexElementFormat.ARGB,
                Size = sizeof(byte) * 4,
            });
        }

        if (vertex.BlendIndices != null)
        {
            declarations.Add(new VertexDeclaration
            {
                Usage = VertexElementUsage.BlendIndex,
                Format = VertexElementFormat.Byte,
                Size = sizeof(byte) * 4,
            });
        }

        if (vertex.BlendWeights != null)
        {
            declarations.Add(new VertexDeclaration
            {
                Usage = VertexElementUsage.BlendWeight,
                Format = VertexElementFormat.Byte,
                Size = sizeof(byte) * 4,
            });
        }

        if (vertex.Tangents != null)
        {
            declarations.Add(new VertexDeclaration
            {
                Usage = VertexElementUsage.Tangent,
                Format = VertexElementFormat.Float,
                Size = sizeof(float) * 3,
            });
        }
    }

    public int Stride => declarations.Sum(x => x.Size);

    public override int GetHashCode()
    {
        var code = 0;
        foreach (var v in declarations)
        {
            // XOR ignores order, and two identical declarations cancel each other, so such a pair
            // adds nothing to the code.
            code ^= v.GetHashCode();
        }

        return code;
    }

    public override bool Equals(object obj)
    {
        if (obj is not VertexFormat f)
        {
            return false;
        }

        if (f.declarations.Count != declarations.Count)
        {
            return false;
        }

        for (var i = 0; i < declarations.Count; i++)
        {
            if (!declarations[i].Equals(f.declarations[i]))
            {
                return false;
            }
        }

        return true;
    }
}

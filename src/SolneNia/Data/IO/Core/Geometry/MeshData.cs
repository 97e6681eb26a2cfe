/*
 * Carries a mesh's vertex and index arrays together with mask size, diffuse texture bitmaps,
 * shader type and an alpha flag, and has no behavior of its own.
 */
using SolneNia.Data.IO.Material;
using System.Collections.Generic;

namespace SolneNia.Data.IO.Core.Geometry;

public class MeshData
{
    public Vertex[] Verts { get; set; }

    public int[] Indices { get; set; }

    public int MaskWidth { get; set; }

    public int MaskHeight { get; set; }

    public IEnumerable<IBitmap> DiffuseTexture { get; set; }

    public ShaderType ShaderType { get; set; }

    public bool IgnoreAlpha { get; set; }
}

// Stand-in for HelixToolkit.Wpf's mesh builder (not served here): collects positions, normals
// and texture coordinates of the shapes the renderers add, and makes a MeshGeometry3D of them.
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf;

public class MeshBuilder
{
    private readonly Point3DCollection positions = new();
    private readonly Vector3DCollection normals = new();
    private readonly PointCollection textureCoordinates = new();
    private readonly Int32Collection triangleIndices = new();
    private readonly bool generateNormals;
    private readonly bool generateTextureCoordinates;

    /// <summary>The third flag asks for tangents, which a MeshGeometry3D cannot hold; it is ignored.</summary>
    public MeshBuilder(bool generateNormals = true, bool generateTextureCoordinates = true, bool tangentSpace = false)
    {
        this.generateNormals = generateNormals;
        this.generateTextureCoordinates = generateTextureCoordinates;
    }

    /// <summary>A box of the given lengths along X, Y and Z centred on center; each face has its own corners.</summary>
    public void AddBox(Point3D center, double xlength, double ylength, double zlength)
    {
        var x = new Vector3D(xlength / 2, 0, 0);
        var y = new Vector3D(0, ylength / 2, 0);
        var z = new Vector3D(0, 0, zlength / 2);
        AddFace(center, x, y, z);
        AddFace(center, -x, -y, z);
        AddFace(center, y, -x, z);
        AddFace(center, -y, x, z);
        AddFace(center, z, y, -x);
        AddFace(center, -z, y, x);
    }

    // The face at center + normal, spanned by right and up; seen from outside its corners run anticlockwise.
    private void AddFace(Point3D center, Vector3D normal, Vector3D right, Vector3D up)
    {
        var c = center + normal;
        var n = normal;
        n.Normalize();
        AddQuad(c - right - up, c + right - up, c + right + up, c - right + up, n);
    }

    private void AddQuad(Point3D p0, Point3D p1, Point3D p2, Point3D p3, Vector3D normal)
    {
        int i = positions.Count;
        AddVertex(p0, normal, new Point(0, 1));
        AddVertex(p1, normal, new Point(1, 1));
        AddVertex(p2, normal, new Point(1, 0));
        AddVertex(p3, normal, new Point(0, 0));
        AddTriangleIndices(i, i + 1, i + 2);
        AddTriangleIndices(i, i + 2, i + 3);
    }

    /// <summary>A closed cylinder from p1 to p2, its round sides made of thetaDiv flat strips.</summary>
    public void AddCylinder(Point3D p1, Point3D p2, double diameter, int thetaDiv)
    {
        var axis = p2 - p1;
        if (axis.Length == 0 || thetaDiv < 3)
            return;
        axis.Normalize();
        var u = Vector3D.CrossProduct(axis, Math.Abs(axis.Z) < 0.9 ? new Vector3D(0, 0, 1) : new Vector3D(1, 0, 0));
        u.Normalize();
        var v = Vector3D.CrossProduct(axis, u);
        double r = diameter / 2;
        var rim = new Vector3D[thetaDiv];
        for (int i = 0; i < thetaDiv; i++)
        {
            double a = 2 * Math.PI * i / thetaDiv;
            rim[i] = u * Math.Cos(a) + v * Math.Sin(a);
        }
        // The side: two points per rim direction, one at each end.
        int side = positions.Count;
        for (int i = 0; i < thetaDiv; i++)
        {
            AddVertex(p1 + rim[i] * r, rim[i], new Point((double)i / thetaDiv, 1));
            AddVertex(p2 + rim[i] * r, rim[i], new Point((double)i / thetaDiv, 0));
        }
        for (int i = 0; i < thetaDiv; i++)
        {
            int a = side + 2 * i, b = side + 2 * ((i + 1) % thetaDiv);
            AddTriangleIndices(a, b, b + 1);
            AddTriangleIndices(a, b + 1, a + 1);
        }
        AddDisc(p1, rim, r, -axis);
        AddDisc(p2, rim, r, axis);
    }

    private void AddDisc(Point3D center, Vector3D[] rim, double r, Vector3D normal)
    {
        int c = positions.Count;
        AddVertex(center, normal, new Point(0.5, 0.5));
        for (int i = 0; i < rim.Length; i++)
            AddVertex(center + rim[i] * r, normal, new Point(0.5 + rim[i].X / 2, 0.5 + rim[i].Y / 2));
        bool flip = Vector3D.DotProduct(Vector3D.CrossProduct(rim[0], rim[1]), normal) < 0;
        for (int i = 0; i < rim.Length; i++)
        {
            int a = c + 1 + i, b = c + 1 + (i + 1) % rim.Length;
            if (flip)
                AddTriangleIndices(c, b, a);
            else
                AddTriangleIndices(c, a, b);
        }
    }

    /// <summary>
    /// A pyramid whose square base of side sideLength is centred on center, lying across normal
    /// and the side direction, with its tip height along up.
    /// </summary>
    public void AddPyramid(Point3D center, Vector3D normal, Vector3D up, double sideLength, double height)
    {
        normal.Normalize();
        up.Normalize();
        var side = Vector3D.CrossProduct(normal, up);
        side.Normalize();
        var f = normal * (sideLength / 2);
        var s = side * (sideLength / 2);
        var tip = center + up * height;
        var corners = new[] { center - f - s, center + f - s, center + f + s, center - f + s };
        for (int i = 0; i < 4; i++)
        {
            var a = corners[i];
            var b = corners[(i + 1) % 4];
            var n = Vector3D.CrossProduct(b - a, tip - a);
            n.Normalize();
            if (Vector3D.DotProduct(n, (a - center) + (b - center)) < 0)
            {
                (a, b) = (b, a);
                n = -n;
            }
            int k = positions.Count;
            AddVertex(a, n, new Point(0, 1));
            AddVertex(b, n, new Point(1, 1));
            AddVertex(tip, n, new Point(0.5, 0));
            AddTriangleIndices(k, k + 1, k + 2);
        }
    }

    private void AddVertex(Point3D p, Vector3D normal, Point uv)
    {
        positions.Add(p);
        if (generateNormals)
            normals.Add(normal);
        if (generateTextureCoordinates)
            textureCoordinates.Add(uv);
    }

    private void AddTriangleIndices(int a, int b, int c)
    {
        triangleIndices.Add(a);
        triangleIndices.Add(b);
        triangleIndices.Add(c);
    }

    /// <summary>The mesh of all shapes added so far; freeze makes it read-only and shareable across threads.</summary>
    public MeshGeometry3D ToMesh(bool freeze = false)
    {
        var mesh = new MeshGeometry3D
        {
            Positions = positions.Clone(),
            TriangleIndices = triangleIndices.Clone(),
        };
        if (generateNormals)
            mesh.Normals = normals.Clone();
        if (generateTextureCoordinates)
            mesh.TextureCoordinates = textureCoordinates.Clone();
        if (freeze)
            mesh.Freeze();
        return mesh;
    }
}

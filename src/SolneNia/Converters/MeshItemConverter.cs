/*
 * Builds a WPF MeshGeometry3D from MeshData. It copies positions, normals and the first texture
 * coordinate set per vertex, then the triangle indices. Null, or any value that isn't MeshData,
 * gives null.
 */
using System;
using System.Windows;
using System.Windows.Data;
using SolneNia.Data.IO.Core.Geometry;
using WpfPoint = System.Windows.Point;
namespace SolneNia.Converters
{
    class MeshItemConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var mesh = value as MeshData;
            if (mesh == null)
                return null;
            var item = new System.Windows.Media.Media3D.MeshGeometry3D();
            for (int i = 0; i < mesh.Verts.Length; i++)
            {
                Vertex v = mesh.Verts[i];
                // The axes are remapped to (x, -z, y), so a position (1, 2, 3) becomes Point3D(1,
                // -3, 2). Normals get the same remap, so they stay in step with positions.
                if (v.Position != null)
                    item.Positions.Add(new System.Windows.Media.Media3D.Point3D(v.Position[0], -v.Position[2], v.Position[1]));
                if (v.Normal != null)
                    item.Normals.Add(new System.Windows.Media.Media3D.Vector3D(v.Normal[0], -v.Normal[2], v.Normal[1]));
                // Only the first UV channel is used. Vertices with no UV channel add no texture
                // coordinate.
                if (v.UV != null && v.UV.Count > 0)
                    item.TextureCoordinates.Add(new WpfPoint(v.UV[0][0], v.UV[0][1]));
            }
            for (int i = 0; i < mesh.Indices.Length; i++)
            {
                item.TriangleIndices.Add(mesh.Indices[i]);
            }
            return item;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

// Stand-in for HelixToolkit.Wpf's viewport (not served here): a Viewport3D with a camera and a
// light, whose Children hold the scene. Mouse camera control is left out.
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace HelixToolkit.Wpf;

[ContentProperty(nameof(Children))]
public class HelixViewport3D : ContentControl
{
    public HelixViewport3D()
    {
        Viewport = new Viewport3D
        {
            Camera = new PerspectiveCamera(new Point3D(0, -4, 2), new Vector3D(0, 4, -2), new Vector3D(0, 0, 1), 45),
        };
        Viewport.Children.Add(new ModelVisual3D { Content = new AmbientLight(Colors.White) });
        Content = Viewport;
    }

    public Viewport3D Viewport { get; }

    public Visual3DCollection Children => Viewport.Children;
}

/*
 * Hit-tests the pointer position of a studio 3D viewport mouse event against that viewport and
 * returns the GeometryModel3D under the pointer, or null when no mesh is hit.
 */
using System.Windows.Input;
using System.Windows.Media;
using System.Windows;
using System.Windows.Media.Media3D;
using SolneNia.UI.Controls;

namespace SolneNia.Shared.Common
{
    public static class HitTest3DUtility
    {
        public static dynamic GetHitPosition(dynamic xevt)
        {
            // Converting the dynamic argument is bound at run time, so an argument of any other
            // type throws here rather than at compile time.
            StudioViewport3DMouseEventArgs e = xevt;
            MouseEventArgs mouseArgs = e.MouseEventArgs;
            StudioViewport3D viewport = e.Viewport;
            Point pos = mouseArgs.GetPosition(viewport);
            // The `as` cast gives null both for a miss and for a hit that is not on mesh geometry.
            RayMeshGeometry3DHitTestResult visual = VisualTreeHelper.HitTest(viewport, pos) as RayMeshGeometry3DHitTestResult;
            if (visual != null)
            {
                return (GeometryModel3D)visual.ModelHit;
            }
            return null;
        }
    }
}

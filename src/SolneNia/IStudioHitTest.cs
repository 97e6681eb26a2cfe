using AppKit;
using SceneKit;

namespace SolneNia
{
    /// <summary>
    /// A studio controller (or child) that acts on a click into the studio's 3D preview.
    /// </summary>
    public interface IStudioHitTest
    {
        void HandleHitTest(SCNHitTestResult[] hits, NSEvent evt);
    }
}

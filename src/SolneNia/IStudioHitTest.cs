using AppKit;
using SceneKit;

namespace SolneNia
{
    /// <summary>
    /// A studio panel that handles clicks on the 3D view: the studio hands it the nodes hit and
    /// the mouse event.
    /// </summary>
    public interface IStudioHitTest
    {
        void HandleHitTest(SCNHitTestResult[] hits, NSEvent evt);
    }
}

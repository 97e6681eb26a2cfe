/*
 * Wraps a native AppKit view controller handle and adds no behaviour.
 */
using AppKit;
using Foundation;

namespace SolneNia
{
    public partial class BasicBuyBuildEditorViewController : NSViewController
    {
        public BasicBuyBuildEditorViewController(System.IntPtr handle) : base(handle)
        {
        }
    }
}

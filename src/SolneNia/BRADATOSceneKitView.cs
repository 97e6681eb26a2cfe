/*
 * A SceneKit view that, on each mouse-up, can hit-test the click point and pass the results to a
 * callback. ShouldHitTest decides whether the test runs, and HandleHitTest receives the hits; both
 * are plain properties that the owner sets.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;
using SceneKit;

namespace SolneNia
{
    [Register("BRADATOSceneKitView")]
    public class BRADATOSceneKitView : SCNView
    {
        public BRADATOSceneKitView(NSCoder coder) : base(coder)
        {
        }

        public BRADATOSceneKitView(CGRect frame) : base(frame)
        {
        }

        public BRADATOSceneKitView(CGRect frame, SCNRenderingOptions options) : base(frame, options)
        {
        }

        public BRADATOSceneKitView(CGRect frame, NSDictionary options) : base(frame, options)
        {
        }

        protected BRADATOSceneKitView(NSObjectFlag t) : base(t)
        {
        }

        protected internal BRADATOSceneKitView(IntPtr handle) : base(handle)
        {
        }

        public override void MouseUp(NSEvent theEvent)
        {
            base.MouseUp(theEvent);
            // The click is converted from window to view coordinates, and SearchMode All with
            // sorting returns every node under the point, nearest first.
            if (ShouldHitTest != null && ShouldHitTest()) {
                var opts = new SCNHitTestOptions();
                opts.SearchMode = SCNHitTestSearchMode.All;
                opts.SortResults = true;
                var hits = HitTest(this.ConvertPointFromView(theEvent.LocationInWindow, null), opts);
                HandleHitTest(hits, theEvent);
            }
        }

        public Func<bool> ShouldHitTest { get; set; }
        public Action<SCNHitTestResult[], NSEvent> HandleHitTest { get; set; }
    }
}

/*
 * A window controller that drops null document assignments. After it stores a non-null document,
 * it posts a "DocumentLoaded" notification with itself as the sender so that observers can find
 * the window. Warehouse exposes the window's content view controller under its concrete type.
 */
using System;
using AppKit;
using Foundation;
using ObjCRuntime;

using BRADATO.Controllers;

using SolneNia;
using SolneNia.Util;
using SolneNia.Logging;

namespace BRADATO
{
    [Register("BRADATODocumentWindowController")]
    public class BRADATODocumentWindowController : NSWindowController
    {
        public BRADATODocumentWindowController(IntPtr handle) : base(handle) { }

        public override void WindowDidLoad()
        {
            base.WindowDidLoad();
        }

        public override NSDocument Document {
            get {
                return base.Document;
            }
            set {
                // Assigning null is ignored, so the previously attached document stays in place.
                if (value is not null) {
                    base.Document = value;
                    NSNotificationCenter.DefaultCenter.PostNotificationName("DocumentLoaded", this);
                }
            }
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the content view controller is of any
        /// other type.
        /// </summary>
        public WarehouseViewController Warehouse => (WarehouseViewController)Window.ContentViewController;
    }
}

// Stand-in for Apple's AppKit, which no registry here serves: NSPathControl, NSPathControlItem.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSPathControl : NSControl
	{
		public NSPathControl() { }
		public NSPathControl(IntPtr handle) : base(handle) { }
		protected NSPathControl(NSObjectFlag t) : base(t) { }
		public NSPathControl(NSCoder coder) : base(coder) { }
		public NSPathControl(CGRect frameRect) : base(frameRect) { }

		public virtual NSUrl Url { get; set; }
		/// <summary>The path component the user last clicked (none until a click).</summary>
		public virtual NSPathControlItem ClickedPathItem { get; private set; }

		/// <summary>Acts as a click on the path's last component (the control's URL).</summary>
		public override void PerformClick(NSObject sender)
		{
			ClickedPathItem = Url == null ? null : new NSPathControlItem { Url = Url };
			base.PerformClick(sender);
		}
	}

	public partial class NSPathControlItem : NSObject
	{
		public NSPathControlItem() { }
		public NSPathControlItem(IntPtr handle) : base(handle) { }
		protected NSPathControlItem(NSObjectFlag t) : base(t) { }
		public NSPathControlItem(NSCoder coder) : base(coder) { }

		public virtual NSUrl Url { get; set; }
	}
}

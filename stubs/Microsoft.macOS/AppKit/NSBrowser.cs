// Stand-in for Apple's AppKit, which no registry here serves: NSBrowser, INSBrowserDelegate.
// Only the members the Mac front end calls. A browser with an item-based delegate shows its first
// column as soon as it has the delegate: the root item's children (rootItemForBrowser:,
// browser:numberOfChildrenOfItem:, browser:child:ofItem:) with their values (browser:objectValueForItem:).

using Foundation;
using CoreGraphics;

namespace AppKit
{
	public partial class NSBrowser : NSControl
	{
		public NSBrowser() { }
		public NSBrowser(IntPtr handle) : base(handle) { }
		protected NSBrowser(NSObjectFlag t) : base(t) { }
		public NSBrowser(NSCoder coder) : base(coder) { }
		public NSBrowser(CGRect frameRect) : base(frameRect) { }

		NSObject weakDelegate;
		// The first column: each child of the root item with the value the delegate shows for it.
		readonly List<(NSObject Item, NSObject Value)> firstColumn = new List<(NSObject, NSObject)>();

		public virtual string PathSeparator { get; set; } = "/";

		public virtual NSObject WeakDelegate
		{
			get => weakDelegate;
			set
			{
				weakDelegate = value;
				firstColumn.Clear();
				if (!Protocol.Responds(value, "rootItemForBrowser:"))
					return;
				var root = Protocol.Call<NSObject>(value, "rootItemForBrowser:", null, this);
				var count = Protocol.Call<nint>(value, "browser:numberOfChildrenOfItem:", 0, this, root);
				for (nint i = 0; i < count; i++)
				{
					var child = Protocol.Call<NSObject>(value, "browser:child:ofItem:", null, this, i, root);
					firstColumn.Add((child, Protocol.Call<NSObject>(value, "browser:objectValueForItem:", null, this, child)));
				}
			}
		}
	}

	/// <summary>All of the protocol's methods are optional: a class exports those it has.</summary>
	public interface INSBrowserDelegate
	{
	}
}

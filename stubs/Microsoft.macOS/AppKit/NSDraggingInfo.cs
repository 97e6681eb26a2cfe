// Stand-in for Apple's AppKit, which no registry here serves: NSDraggingInfo, NSDragOperation.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSDraggingInfo : NSObject
	{
		public NSDraggingInfo() { }
		public NSDraggingInfo(IntPtr handle) : base(handle) { }
		protected NSDraggingInfo(NSObjectFlag t) : base(t) { }
		public NSDraggingInfo(NSCoder coder) : base(coder) { }

		/// <summary>The pasteboard that the drag carries; whoever starts a drag sets it.</summary>
		public virtual NSPasteboard DraggingPasteboard { get; set; }
	}

	[Flags]
	public enum NSDragOperation
	{
		None = 0,
		Copy = 1,
		Link = 2,
		Generic = 4,
		Private = 8,
		Move = 16,
		Delete = 32,
	}
}

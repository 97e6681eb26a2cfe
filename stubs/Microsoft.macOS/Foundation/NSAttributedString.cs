// Stand-in for Apple's Foundation, which no registry here serves: NSAttributedString, NSMutableAttributedString.
// Only the members the Mac front end calls.

namespace Foundation
{
	public partial class NSAttributedString : NSObject
	{
		public NSAttributedString() { }
		public NSAttributedString(IntPtr handle) : base(handle) { }
		protected NSAttributedString(NSObjectFlag t) : base(t) { }
		public NSAttributedString(NSCoder coder) : base(coder) { }
		public NSAttributedString(string str) { Value = str ?? string.Empty; }

		/// <summary>The text.</summary>
		public string Value { get; private protected set; } = string.Empty;
	}

	public partial class NSMutableAttributedString : NSAttributedString
	{
		public NSMutableAttributedString() { }
		public NSMutableAttributedString(IntPtr handle) : base(handle) { }
		protected NSMutableAttributedString(NSObjectFlag t) : base(t) { }
		public NSMutableAttributedString(NSCoder coder) : base(coder) { }
		public NSMutableAttributedString(string str) : base(str) { }
	}
}

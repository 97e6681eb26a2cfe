// Stand-in for Apple's AppKit, which no registry here serves: NSLayoutConstraint, NSLayoutAttribute, NSLayoutRelation.
// Only the members the Mac front end calls.

using Foundation;

namespace AppKit
{
	public partial class NSLayoutConstraint : NSObject
	{
		public NSLayoutConstraint() { }
		public NSLayoutConstraint(IntPtr handle) : base(handle) { }
		protected NSLayoutConstraint(NSObjectFlag t) : base(t) { }
		public NSLayoutConstraint(NSCoder coder) : base(coder) { }

		/// <summary>There is no layout engine here: a constraint holds nothing to solve and the frames stay as set.</summary>
		public static NSLayoutConstraint Create(NSObject view1, NSLayoutAttribute attribute1, NSLayoutRelation relation, NSObject view2, NSLayoutAttribute attribute2, nfloat multiplier, nfloat constant)
		{
			return new NSLayoutConstraint();
		}

		public virtual bool Active { get; set; }
	}

	public enum NSLayoutAttribute
	{
		Left = 1,
		Right = 2,
		Top = 3,
		Bottom = 4,
		Leading = 5,
		Trailing = 6,
		Width = 7,
		Height = 8,
	}

	public enum NSLayoutRelation
	{
		LessThanOrEqual = -1,
		Equal = 0,
		GreaterThanOrEqual = 1,
	}
}

// Stand-in for Apple's CoreAnimation (layers keep their values; nothing is drawn), which no registry here serves: CALayer, CAShapeLayer, CAAutoresizingMask.
// Only the members the Mac front end calls.

using Foundation;

namespace CoreAnimation
{
	public partial class CALayer : NSObject
	{
		public CALayer() { }
		public CALayer(IntPtr handle) : base(handle) { }
		protected CALayer(NSObjectFlag t) : base(t) { }
		public CALayer(NSCoder coder) : base(coder) { }

		public virtual void DrawInContext(CoreGraphics.CGContext ctx) { }
	}

	public partial class CAShapeLayer : CALayer
	{
		public CAShapeLayer() { }
		public CAShapeLayer(IntPtr handle) : base(handle) { }
		protected CAShapeLayer(NSObjectFlag t) : base(t) { }
		public CAShapeLayer(NSCoder coder) : base(coder) { }
	}

	[Flags]
	public enum CAAutoresizingMask
	{
		NotSizable = 0,
		MinXMargin = 1,
		WidthSizable = 2,
		MaxXMargin = 4,
		MinYMargin = 8,
		HeightSizable = 16,
		MaxYMargin = 32,
	}
}

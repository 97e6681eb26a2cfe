// Stand-in for Apple's CoreAnimation (layers keep their values and sublayers; nothing is drawn), which no registry here serves: CALayer, CAShapeLayer, CAAutoresizingMask.
// Only the members the Mac front end calls.

using Foundation;
using CoreGraphics;

namespace CoreAnimation
{
	public partial class CALayer : NSObject
	{
		readonly List<CALayer> sublayers = new List<CALayer>();

		public CALayer() { }
		public CALayer(IntPtr handle) : base(handle) { }
		protected CALayer(NSObjectFlag t) : base(t) { }
		public CALayer(NSCoder coder) : base(coder) { }

		public virtual void DrawInContext(CGContext ctx) { }

		public virtual CGRect Frame { get; set; }
		/// <summary>
		/// Bounds here always start at zero and a new size keeps the frame's origin; CoreAnimation
		/// keeps a bounds origin and, by default, the frame's centre.
		/// </summary>
		public virtual CGRect Bounds { get => new CGRect(new CGPoint(), Frame.Size); set => Frame = new CGRect(Frame.Location, value.Size); }
		public virtual CAAutoresizingMask AutoresizingMask { get; set; }
		public virtual bool NeedsDisplayOnBoundsChange { get; set; }
		public virtual CGColor BackgroundColor { get; set; }
		public virtual CGColor BorderColor { get; set; }
		public virtual nfloat BorderWidth { get; set; }
		public virtual nfloat CornerRadius { get; set; }
		public virtual CGColor ShadowColor { get; set; }
		public virtual float ShadowOpacity { get; set; }
		public virtual CGSize ShadowOffset { get; set; }
		public virtual nfloat ShadowRadius { get; set; }
		public virtual CGPath ShadowPath { get; set; }
		/// <summary>
		/// Never cleared here; CoreAnimation clears it once it displays the layer.
		/// </summary>
		public virtual bool NeedsDisplay { get; private set; }

		public CALayer SuperLayer { get; private set; }
		public CALayer[] Sublayers => sublayers.ToArray();

		public virtual void AddSublayer(CALayer layer) => InsertSublayer(layer, sublayers.Count);

		public virtual void InsertSublayer(CALayer layer, int index)
		{
			layer.SuperLayer?.sublayers.Remove(layer);
			sublayers.Insert(Math.Clamp(index, 0, sublayers.Count), layer);
			layer.SuperLayer = this;
		}

		/// <summary>Marks the layer for display; there is no screen to display it on.</summary>
		public virtual void SetNeedsDisplay() => NeedsDisplay = true;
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

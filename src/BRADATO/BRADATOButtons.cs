/*
 * Custom macOS buttons with a rounded gradient look. BRADATOButton swaps in a BRADATOButtonCell,
 * gives its backing layer a dark-gray shadow and asks for a redraw when the mouse enters or
 * leaves. The cell paints the bezel as a two-color gradient clipped to a rounded rectangle, gives
 * the control's layer shadow that same outline, and forces the title text white.
 */
using System;
using AppKit;
using CoreAnimation;
using CoreGraphics;
using Foundation;

namespace BRADATO
{
    /// <summary>
    /// Layer-backed button that uses BRADATOButtonCell for drawing and tracks whether the mouse is
    /// over it.
    /// </summary>
    [Register("BRADATOButton")]
    public class BRADATOButton : NSButton
    {
        public BRADATOButton(IntPtr handle) : base(handle)
        {
            // Replacing the cell sends all bezel and title drawing through BRADATOButtonCell's
            // overrides.
            Cell = new BRADATOButtonCell();
            WantsLayer = true;
            // These values go on the backing layer that WantsLayer just requested;
            // DrawBezelWithFrame later gives this shadow a rounded ShadowPath.
            Layer.ShadowRadius = 3;
            Layer.ShadowColor = NSColor.DarkGray.CGColor;
            Layer.CornerRadius = 3.0f;
        }

        public bool Hover { get; set; }

        public override void MouseEntered(NSEvent theEvent)
        {
            base.MouseEntered(theEvent);

            Hover = true;

            // Changing Hover alone does not repaint; MarkDirty sets NeedsDisplay so the view is
            // redrawn on the next display pass.
            MarkDirty();
        }

        public override void MouseExited(NSEvent theEvent)
        {
            base.MouseExited(theEvent);

            Hover = false;

            MarkDirty();
        }

        void MarkDirty()
        {
            NeedsDisplay = true;
        }
    }

    [Register("BRADATOButtonCell")]
    public class BRADATOButtonCell : NSButtonCell
    {
        static NSColor hoverColor1 = NSColor.FromRgba(0.235f, 0.384f, 0.753f, 1f);
        static NSColor hoverColor3 = NSColor.FromRgba(0.275f, 0.431f, 0.816f, 1f);
        /// <summary>
        /// normalColor1 and normalColor2 are the two stops of the bezel gradient.
        /// </summary>
        static NSColor normalColor1 = NSColor.FromRgba(0.38f, 0.525f, 0.894f, 1f);
        static NSColor normalColor2 = NSColor.FromRgba(0.235f, 0.384f, 0.753f, 1f);
        /// <summary>
        /// One radius serves the clip path and the layer shadow path, so the drawn bezel and its
        /// shadow share one outline.
        /// </summary>
        static nfloat corner_radius = 8;

        public BRADATOButtonCell(IntPtr handle) : base(handle)
        {
            InitButtonCell();
        }

        public BRADATOButtonCell() : base()
        {
            InitButtonCell();
        }

        public void InitButtonCell()
        {
            // Does nothing when the cell is not yet attached to a view.
            if (ControlView == null)
                return;
            // When attached, the view is made layer-backed and a shadowed CAShapeLayer is inserted
            // at index 0, beneath the existing sublayers.
            ControlView.WantsLayer = true;

            var shadowLayer = new CAShapeLayer();
            var rectPath = NSBezierPath.FromRoundedRect(ControlView.Bounds, corner_radius, corner_radius);

            shadowLayer.ShadowOpacity = 0.8f;
            shadowLayer.ShadowOffset = new CGSize(2, 2);
            shadowLayer.ShadowRadius = 3;
            shadowLayer.CornerRadius = 3.0f;
            shadowLayer.ShadowColor = NSColor.DarkGray.CGColor;

            ControlView.Layer.InsertSublayer(shadowLayer, 0);
        }

        public override void DrawBezelWithFrame(CGRect rect, NSView controlView)
        {
            var colorSpace = CGColorSpace.CreateDeviceRGB();
            var ctx = NSGraphicsContext.CurrentContext.CGContext;

            var rectPath = NSBezierPath.FromRoundedRect(rect, corner_radius, corner_radius);

            // With ShadowPath set, the layer shadow follows this rounded rect rather than being
            // computed from the layer's contents.
            ControlView.Layer.ShadowPath = CGPath.FromRoundedRect(rect, corner_radius, corner_radius);

            // Saving state lets RestoreState undo the clip and the shadow, so the title drawn
            // afterwards is neither clipped nor shadowed.
            ctx.SaveState();

            rectPath.AddClip();
            ctx.SetShadow(new CGSize(2, 2), 0.5f);
            CGColor[] gradientColors = { normalColor1.CGColor, normalColor2.CGColor };
            nfloat[] gradientLocations = { 0.06f, 1f };

            var gradient = new CGGradient(colorSpace, gradientColors, gradientLocations);

            // Both points share x = rect.Right, so the gradient runs only vertically between the
            // Top and Bottom edges.
            ctx.DrawLinearGradient(gradient,
                new CGPoint(rect.Right, rect.Top),
                new CGPoint(rect.Right, rect.Bottom),
                CGGradientDrawingOptions.None);

            ctx.RestoreState();
        }

        public override CGRect DrawTitle(NSAttributedString title, CGRect frame, NSView controlView)
        {
            // Only the first character's attributes are copied, and the rebuilt string applies
            // them to the whole title, so later runs take the first run's style.
            var newAttributedTitle = (NSMutableDictionary)title.GetAttributes(0, out var range).MutableCopy();
            newAttributedTitle.SetValueForKey(NSColor.White, NSStringAttributeKey.ForegroundColor);
            title = new NSAttributedString(title.Value, newAttributedTitle);
            return base.DrawTitle(title, frame, controlView);
        }
    }

    [Register("BRADATOMainMenuButton")]
    public class BRADATOMainMenuButton : NSButtonCell
    {
        public BRADATOMainMenuButton(IntPtr handle) : base(handle)
        {
            BackgroundColor = NSColor.Red;
        }

        private void ReleaseDesignerOutlets()
        {
        }
    }
}

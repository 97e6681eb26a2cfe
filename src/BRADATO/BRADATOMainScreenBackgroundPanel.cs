/*
 * Paints the view's background as a radial gradient from white at the centre to a fixed opaque RGB
 * colour at the edge. The constructor turns on layer backing and adds one RadialGradientLayer
 * sized to the view's bounds. The autoresizing mask makes that layer follow the view, and
 * NeedsDisplayOnBoundsChange makes it redraw on every resize, so nothing else has to trigger a
 * repaint.
 */
using System;

using AppKit;
using CoreAnimation;
using SolneNia;
using Foundation;
using CoreGraphics;
using CoreGraphics;
using CoreGraphics;
using CoreGraphics;
using System.Linq;
using CoreGraphics;
using CoreGraphics;

namespace BRADATO
{
    [Register ("BRADATOMainScreenBackgroundPanel")]
    public partial class BRADATOMainScreenBackgroundPanel : NSView
    {
        RadialGradientLayer gradient_layer;

        public BRADATOMainScreenBackgroundPanel (IntPtr handle) : base (handle)
        {
            // Layer is null until layer backing is on, so this must come before the AddSublayer
            // call below.
            WantsLayer = true;

            gradient_layer = new RadialGradientLayer();
            gradient_layer.Frame = Bounds;
            gradient_layer.AutoresizingMask = CAAutoresizingMask.WidthSizable | CAAutoresizingMask.HeightSizable;
            gradient_layer.NeedsDisplayOnBoundsChange = true;

            this.Layer.AddSublayer(gradient_layer);
        }


        public class RadialGradientLayer : CALayer
        {
            public RadialGradientLayer()
            {
                SetNeedsDisplay();
            }

            public override void DrawInContext(CGContext ctx)
            {
                base.DrawInContext(ctx);

                nfloat[] locations = { 0.0f, 1.0f };
                CGColorSpace colorSpace = CGColorSpace.CreateDeviceRGB();

                CGColor[] colors = new CGColor[] {
                    NSColor.White.CGColor,
                    new CGColor(131/255.0f, 190/255.0f, 243/255.0f, 1.0f)
                };

                CGGradient gradient = new CGGradient(colorSpace, colors, locations);

                CGPoint center = new CGPoint(Bounds.Size.Width / 2, Bounds.Size.Height / 2);
                // The radius is the whole shorter side, not half of it. For an 800x600 view the
                // centre is (400,300) and the radius is 600, so even the corners, 500 away, lie
                // inside the gradient. DrawsAfterEndLocation fills anything beyond the radius with
                // the end colour.
                var radius = (float)Math.Min(Bounds.Width, Bounds.Height);

                ctx.DrawRadialGradient(gradient, center, 0, center, radius, CGGradientDrawingOptions.DrawsAfterEndLocation);
            }
        }

        public override void ViewWillDraw()
        {
            base.ViewWillDraw();

        }

        public override void Layout()
        {
            base.Layout();
        }
    }
}

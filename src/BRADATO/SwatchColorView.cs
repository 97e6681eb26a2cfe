/*
 * Draws a swatch's colors as equal-width vertical stripes across the view. Assigning
 * SwatchResource moves the property-change subscription to the new swatch and redraws. Any
 * property change then invalidates the view on the main thread, and Dispose detaches the
 * subscription.
 */
using System;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using ObjCRuntime;
using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    [Register("SwatchColorView")]
    public class SwatchColorView : NSView
    {
        private ISwatchColors swatch;

        private void Swatch_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            BeginInvokeOnMainThread(()=> 
            {
                SetNeedsDisplayInRect(Frame);
            });
        }

        public SwatchColorView (IntPtr handle) : base (handle)
        {
        }

        public SwatchColorView()
	    {
	    }

        public ISwatchColors SwatchResource
        {
            set
            {
                // Reassigning the same swatch returns early, so the handler is not attached twice
                // to one swatch.
                if (swatch == value)
                {
                    return;
                }

                if (swatch != null)
                {
                    swatch.PropertyChanged -= Swatch_PropertyChanged;
                }
                swatch = value;
                if (swatch != null)
                {
                    swatch.PropertyChanged += Swatch_PropertyChanged;
                }
                
		        // Setting null unsubscribes but requests no redraw.
		        if(swatch != null)
			        Refresh();

            } 
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose (disposing);
            // Clearing SwatchResource after disposal detaches the handler from the swatch.
            SwatchResource = null;
        }

	    public void Refresh()
        {
            SetNeedsDisplayInRect(Bounds);
        }

        public SwatchColorView(ISwatchColors swatch) : this()
	    {
		    SwatchResource = swatch;
	    }

        public override void DrawRect(CGRect dirtyRect)
        {
            if (swatch == null)
                return;
            var bounds = Bounds;
            CGContext ctx = NSGraphicsContext.CurrentContext.CGContext;
            ctx.ClearRect(bounds);
            ctx.SaveState();
            int num = swatch.SwatchColors.Count();
            // Stripe width is the bounds width divided by the color count. For example, 90 points
            // and 3 colors give 30-point stripes at x = left, left+30 and left+60; with no colors
            // the loop draws nothing.
            nfloat swatch_width = bounds.Width / num;
            for (int i = 0; i < num; i++)
            {
                int index = i;
                // With exactly three colors the second and third are swapped, so the stripes show
                // elements 0, 2, 1 from left to right.
                if (num == 3)
                {
                    if (i == 1)
                    {
                        index = 2;
                    }
                    else if (i == 2)
                    {
                        index = 1;
                    }
                }
                SolneNia.Color col = swatch.SwatchColors.ElementAt(index);
                ctx.SetFillColor((CGColor)col);
                ctx.FillRect(new CGRect(swatch_width * i + bounds.Left, bounds.Top, swatch_width, bounds.Height));
            }

            ctx.RestoreState();
        }


    }
}

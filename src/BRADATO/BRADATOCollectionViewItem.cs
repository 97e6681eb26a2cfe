/*
 * Extension methods that draw an NSCollectionViewItem's view as a rounded, bordered layer and
 * recolor it by selection state. ViewDidLoad turns on the layer and sets its geometry, then calls
 * OnSelectedChanged so the first colors already match the item's state. The colors come from
 * static settable properties shared by every item, so a change only shows on an item when
 * OnSelectedChanged next runs for it.
 */
using AppKit;
using CoreGraphics;

namespace BRADATO {
	public static class BRADATOCollectionViewItem {
		public static CGColor NormalBackgroundColor { get; set; } = NSColor.Clear.CGColor;
		public static CGColor SelectedControlColor { get; set; } = NSColor.SelectedControl.CGColor;
		public static CGColor SelectedControlBorderColor { get; set; } = NSColor.DarkGray.CGColor;
		public static CGColor NormalControlBorderColor { get; set; } = NSColor.LightGray.CGColor;
		public static CGColor UnselectedControlBorderColor { get; set; } = NSColor.LightGray.CGColor;
		public static void ViewDidLoad (this NSCollectionViewItem self)
		{
			// WantsLayer must be set before the Layer lines below, because the view has no layer
			// to configure until it is set.
			self.View.WantsLayer = true;
			self.View.Layer.CornerRadius = 3;
			self.View.Layer.ShadowRadius = 3;
			self.View.Layer.BorderWidth = 1;
			self.OnSelectedChanged ();
		}

		public static void OnSelectedChanged (this NSCollectionViewItem self)
		{
			CGColor bgcolor, bcolor, shcolor;
			if (!self.Selected) {
				bgcolor = NormalBackgroundColor;
				bcolor = UnselectedControlBorderColor;
				// A clear shadow color hides the ShadowRadius set in ViewDidLoad, so only selected
				// items show a shadow.
				shcolor = NSColor.Clear.CGColor;
			} else {
				bgcolor = SelectedControlColor;
				bcolor = SelectedControlBorderColor;
				shcolor = NSColor.Shadow.CGColor;
			}

			// When the view has no layer yet, the colors are chosen but not applied.
			if (self.View.Layer is not null) {
				self.View.Layer.BackgroundColor = bgcolor;
				self.View.Layer.BorderColor = bcolor;
				self.View.Layer.ShadowColor = shcolor;
			}
		}
	}
}

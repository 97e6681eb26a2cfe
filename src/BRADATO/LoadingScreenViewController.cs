/*
 * A view controller for the loading screen that shows a message and animates a progress spinner
 * once it is on screen. The Text setter writes through Label. Label uses the label outlet when it
 * is connected and otherwise falls back to the first text field among the view's subviews.
 */
using System;
using System.Linq;
using AppKit;
using CoreGraphics;
using Foundation;
using SolneNia;

namespace BRADATO {
	[Foundation.Register("LoadingScreenViewController")]
	public class LoadingScreenViewController : AppKit.NSViewController {
		[Outlet]
		NSTextField label {
			get; set;
		} = null;

		public NSTextField Label {
			get {
				// Returns null when the outlet is not connected and no NSTextField subview is
				// found.
				return label ?? View.EnumerateSubviews ().OfType<NSTextField> ().FirstOrDefault ();
			}
		}

		public string Text {
			set {
				var textField = Label;
				// When no text field is found, the text is dropped silently.
				if (textField != null)
					textField.StringValue = value;
			}
		}

		[Outlet]
		NSProgressIndicator loading_spinner { get; set; }

		public LoadingScreenViewController (IntPtr handle) : base (handle)
		{
		}

		public override void ViewDidLoad ()
		{
			base.ViewDidLoad ();
		}

		public override void ViewDidAppear ()
		{
			base.ViewDidAppear ();
			
			// The spinner is started on appear rather than on load, so it animates only once the
			// view is showing.
			loading_spinner.StartAnimation (this);
		}

		void ReleaseDesignerOutlets ()
		{
			if (loading_spinner != null) {
				loading_spinner.Dispose ();
				loading_spinner = null;
			}

			if (label != null) {
				label.Dispose ();
				label = null;
			}
		}
	}
}

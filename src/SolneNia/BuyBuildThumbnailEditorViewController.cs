/*
 * Shows the header of the catalog thumbnail editor and passes the swatch it is given to each child
 * view controller that implements ISwatchViewController. The header text is set when the view
 * appears and again after each language change, while the view is on screen.
 */
using System;
using System.Linq;
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.Resources;
using SolneNia.ViewModels.Generic;

namespace SolneNia
{
	[Register ("BuyBuildThumbnailEditorViewController")]
	public partial class BuyBuildThumbnailEditorViewController : NSViewController, ISwatchViewController
	{
		Sims4SwatchContent swatch;

		public BuyBuildThumbnailEditorViewController (IntPtr handle) : base (handle)
		{
		}

		/// <summary>
		/// The language change may be raised off the main thread, so the label update is queued
		/// onto it, where AppKit controls are updated.
		/// </summary>
		void Localization_LanguageChanged (object sender, EventArgs e)
		{
			BeginInvokeOnMainThread (UpdateLabels);
		}

		void UpdateLabels ()
		{
			label_catalog_thumbnail.StringValue = Strings.editor_catalog_thumbnail_header;
		}

		public Sims4SwatchContent Swatch {
			get => swatch;
			// Setting the same swatch again returns early, so children are not re-assigned.
			set {
				if (swatch == value)
					return;
				swatch = value;
				foreach (var child in ChildViewControllers.OfType<ISwatchViewController> ()) {
					child.Swatch = value;
				}
			}
		}

		public override void ViewWillAppear ()
		{
			base.ViewWillAppear ();

			// Subscribed here and removed in ViewDidDisappear, so the handler is attached once per
			// appearance.
			Localization.LanguageChanged += Localization_LanguageChanged;
			UpdateLabels ();
		}

		public override void ViewDidDisappear ()
		{
			base.ViewDidDisappear ();

			Localization.LanguageChanged -= Localization_LanguageChanged;
		}
	}
}

/*
 * Shows a panel with a button that clears entitlements on the swatch's catalog content, and hides
 * the panel when there are none to clear.
 */
using System;
using AppKit;
using Foundation;
using BRADATO;
using SolneNia.ViewModels.Generic;

namespace SolneNia
{
	[Register ("GameplayEntitlementsEditorViewController")]
	public partial class GameplayEntitlementsEditorViewController : NSViewController, ISwatchViewController
	{
		Sims4SwatchContent swatch;

		public GameplayEntitlementsEditorViewController (IntPtr handle) : base (handle)
		{
		}

		public Sims4SwatchContent Swatch {
			get => swatch;
			set {
				swatch = value;
			}
		}

		public override void ViewWillAppear ()
		{
			base.ViewWillAppear ();

			// The view stays hidden unless the catalog root is a BuyBuildSims4CustomContent whose
			// HasEntitlements is true; a null swatch or another content type also hides it.
			var content = swatch?.CatalogRoot as BuyBuildSims4CustomContent;
			View.Hidden = content?.HasEntitlements != true;
			RemoveEntitlementsButton.Activated += RemoveEntitlementsButton_Activated;
		}

		public override void ViewDidDisappear ()
		{
			base.ViewDidDisappear ();
			RemoveEntitlementsButton.Activated -= RemoveEntitlementsButton_Activated;
		}

		void RemoveEntitlementsButton_Activated (object sender, EventArgs e)
		{
			var content = swatch?.CatalogRoot as BuyBuildSims4CustomContent;
			content.ClearEntitlements.Execute (null);
			// Checks HasEntitlements again after clearing, so the panel hides once none remain.
			View.Hidden = content?.HasEntitlements != true;
		}
	}
}

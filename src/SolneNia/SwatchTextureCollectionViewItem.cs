/*
 * Collection view item for a texture tile; load styling and selection changes go to the shared
 * BRADATOCollectionViewItem helper.
 */
using System;
using AppKit;
using CoreGraphics;
using Foundation;

namespace SolneNia
{
	[Register ("SwatchTextureCollectionViewItem")]
	public partial class SwatchTextureCollectionViewItem : NSCollectionViewItem
	{
		public SwatchTextureCollectionViewItem (IntPtr ptr) : base (ptr)
		{
		}

		public override void ViewDidLoad ()
		{
			// Load and selection styling are handled by the shared BRADATOCollectionViewItem helper.
			BRADATO.BRADATOCollectionViewItem.ViewDidLoad (this);
		}

		public override bool Selected {
			get => base.Selected;
			set {
				// The new state is stored through base first, so Selected already returns it when
				// the helper is called.
				base.Selected = value;
				BRADATO.BRADATOCollectionViewItem.OnSelectedChanged (this);
			}
		}
	}
}

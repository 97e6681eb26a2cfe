using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("ClipPackTableItemView")]
	partial class ClipPackTableItemView
	{
		[Outlet]
		AppKit.NSTextField DescriptionLabel { get; set; }

		[Outlet]
		AppKit.NSImageView ImageView { get; set; }

		[Outlet]
		AppKit.NSTextField NameLabel { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (ImageView != null) {
				ImageView.Dispose ();
				ImageView = null;
			}

			if (NameLabel != null) {
				NameLabel.Dispose ();
				NameLabel = null;
			}

			if (DescriptionLabel != null) {
				DescriptionLabel.Dispose ();
				DescriptionLabel = null;
			}
		}
	}
}

using Foundation;

namespace SolneNia
{
	partial class CatalogStringsEditorViewController
	{
		[Outlet]
		AppKit.NSTextView DescField { get; set; }

		[Outlet]
		AppKit.NSTextField DescLabel { get; set; }

		[Outlet]
		AppKit.NSTextField NameField { get; set; }

		[Outlet]
		AppKit.NSTextField NameLabel { get; set; }

		[Outlet]
		AppKit.NSTextField PriceField { get; set; }

		[Outlet]
		AppKit.NSTextField PriceLabel { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (DescField != null) {
				DescField.Dispose ();
				DescField = null;
			}

			if (DescLabel != null) {
				DescLabel.Dispose ();
				DescLabel = null;
			}

			if (NameField != null) {
				NameField.Dispose ();
				NameField = null;
			}

			if (NameLabel != null) {
				NameLabel.Dispose ();
				NameLabel = null;
			}

			if (PriceField != null) {
				PriceField.Dispose ();
				PriceField = null;
			}

			if (PriceLabel != null) {
				PriceLabel.Dispose ();
				PriceLabel = null;
			}
		}
	}
}

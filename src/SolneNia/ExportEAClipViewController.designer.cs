using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("ExportEAClipViewController")]
	partial class ExportEAClipViewController
	{
		[Outlet]
		AppKit.NSButton CancelButton { get; set; }

		[Outlet]
		AppKit.NSTableView ClipTableView { get; set; }

		[Outlet]
		AppKit.NSButton ExportButton { get; set; }

		[Outlet]
		AppKit.NSSearchField SearchField { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (ClipTableView != null) {
				ClipTableView.Dispose ();
				ClipTableView = null;
			}

			if (CancelButton != null) {
				CancelButton.Dispose ();
				CancelButton = null;
			}

			if (ExportButton != null) {
				ExportButton.Dispose ();
				ExportButton = null;
			}

			if (SearchField != null) {
				SearchField.Dispose ();
				SearchField = null;
			}
		}
	}
}

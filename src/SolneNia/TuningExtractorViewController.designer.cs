// WARNING
//
// This file has been generated automatically by Xamarin Studio to store outlets and
// actions made in the UI designer. If it is removed, they will be lost.
// Manual changes to this file may not be handled correctly.
//
using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class TuningExtractorViewController
	{
		[Outlet]
		AppKit.NSButton add_to_current_package { get; set; }

		[Outlet]
		AppKit.NSButton export_button { get; set; }

		[Outlet]
		AppKit.NSButton extract_all { get; set; }

		[Outlet]
		AppKit.NSButton include_class { get; set; }

		[Outlet]
		AppKit.NSTableView table_view { get; set; }

		[Outlet]
		AppKit.NSSearchField tuning_search { get; set; }

		[Outlet]
		AppKit.NSButton use_ea_naming { get; set; }

		[Outlet]
		AppKit.NSButton use_subfolders { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (tuning_search != null) {
				tuning_search.Dispose ();
				tuning_search = null;
			}

			if (add_to_current_package != null) {
				add_to_current_package.Dispose ();
				add_to_current_package = null;
			}

			if (export_button != null) {
				export_button.Dispose ();
				export_button = null;
			}

			if (extract_all != null) {
				extract_all.Dispose ();
				extract_all = null;
			}

			if (include_class != null) {
				include_class.Dispose ();
				include_class = null;
			}

			if (table_view != null) {
				table_view.Dispose ();
				table_view = null;
			}

			if (use_ea_naming != null) {
				use_ea_naming.Dispose ();
				use_ea_naming = null;
			}

			if (use_subfolders != null) {
				use_subfolders.Dispose ();
				use_subfolders = null;
			}
		}
	}

	partial class TuningExportItemViewCell
	{
		[Outlet]
		AppKit.NSTextField Text { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (Text != null) {
				Text.Dispose ();
				Text = null;
			}
		}
	}
}

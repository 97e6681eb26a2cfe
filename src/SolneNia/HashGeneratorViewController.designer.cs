using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class HashGeneratorViewController
	{
		[Outlet]
		AppKit.NSBox box_convert_number { get; set; }

		[Outlet]
		AppKit.NSBox box_hash_text { get; set; }

		[Outlet]
		AppKit.NSButton checkbox_high_bit { get; set; }

		[Outlet]
		AppKit.NSTextField label_decimal { get; set; }

		[Outlet]
		AppKit.NSTextField label_fnv32 { get; set; }

		[Outlet]
		AppKit.NSTextField label_fnv64 { get; set; }

		[Outlet]
		AppKit.NSTextField label_hash_text { get; set; }

		[Outlet]
		AppKit.NSTextField label_hexadecimal { get; set; }

		[Outlet]
		AppKit.NSTextField label_mode { get; set; }

		[Outlet]
		AppKit.NSSegmentedControl segment_hash_number_format { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_convert_decimal { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_convert_hexadecimal { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_fnv24 { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_fnv32 { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_fnv56 { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_fnv64 { get; set; }

		[Outlet]
		AppKit.NSTextField textbox_hash_text { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (box_convert_number != null) {
				box_convert_number.Dispose ();
				box_convert_number = null;
			}

			if (box_hash_text != null) {
				box_hash_text.Dispose ();
				box_hash_text = null;
			}

			if (checkbox_high_bit != null) {
				checkbox_high_bit.Dispose ();
				checkbox_high_bit = null;
			}

			if (label_decimal != null) {
				label_decimal.Dispose ();
				label_decimal = null;
			}

			if (label_fnv32 != null) {
				label_fnv32.Dispose ();
				label_fnv32 = null;
			}

			if (label_fnv64 != null) {
				label_fnv64.Dispose ();
				label_fnv64 = null;
			}

			if (label_hash_text != null) {
				label_hash_text.Dispose ();
				label_hash_text = null;
			}

			if (label_hexadecimal != null) {
				label_hexadecimal.Dispose ();
				label_hexadecimal = null;
			}

			if (label_mode != null) {
				label_mode.Dispose ();
				label_mode = null;
			}

			if (segment_hash_number_format != null) {
				segment_hash_number_format.Dispose ();
				segment_hash_number_format = null;
			}

			if (textbox_convert_decimal != null) {
				textbox_convert_decimal.Dispose ();
				textbox_convert_decimal = null;
			}

			if (textbox_convert_hexadecimal != null) {
				textbox_convert_hexadecimal.Dispose ();
				textbox_convert_hexadecimal = null;
			}

			if (textbox_fnv32 != null) {
				textbox_fnv32.Dispose ();
				textbox_fnv32 = null;
			}

			if (textbox_fnv64 != null) {
				textbox_fnv64.Dispose ();
				textbox_fnv64 = null;
			}

			if (textbox_hash_text != null) {
				textbox_hash_text.Dispose ();
				textbox_hash_text = null;
			}

			if (textbox_fnv24 != null) {
				textbox_fnv24.Dispose ();
				textbox_fnv24 = null;
			}

			if (textbox_fnv56 != null) {
				textbox_fnv56.Dispose ();
				textbox_fnv56 = null;
			}
		}
	}
}

/*
 * Table cell view that displays only the file name of a package path.
 */
using AppKit;
using CoreGraphics;
using Foundation;
using System;
using System.IO;

namespace SolneNia {
	[Register("PackageMergeCellView")]
	public class PackageMergeCellView : NSView {

		/// <summary>
		/// Null or empty input yields an empty field; otherwise Path.GetFileName keeps only the
		/// part after the last directory separator.
		/// </summary>
		public string StringValue { set => path_control.StringValue = string.IsNullOrEmpty(value)
			? string.Empty : Path.GetFileName(value); }

		public PackageMergeCellView (IntPtr handle) : base (handle) {
		}

		[Outlet]
		NSTextField path_control { get; set; }

		void ReleaseDesignerOutlets() {
			if (path_control != null) {
				path_control.Dispose();
				path_control = null;
			}
		}
	}
}

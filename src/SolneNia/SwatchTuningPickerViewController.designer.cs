using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	[Register ("SwatchTuningPickerViewController")]
	partial class SwatchTuningPickerViewController
	{
		[Outlet]
		AppKit.NSButton customizeTuningButton { get; set; }


		[Outlet]
		AppKit.NSButton deleteButton { get; set; }


		[Outlet]
		AppKit.NSButton selectTuningButton { get; set; }
		
		void ReleaseDesignerOutlets ()
		{
			if (deleteButton != null) {
				deleteButton.Dispose ();
				deleteButton = null;
			}

			if (selectTuningButton != null) {
				selectTuningButton.Dispose ();
				selectTuningButton = null;
			}

			if (customizeTuningButton != null) {
				customizeTuningButton.Dispose ();
				customizeTuningButton = null;
			}
		}
	}
}

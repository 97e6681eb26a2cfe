using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class PropertyGridColorCell
	{
		[Outlet]
		AppKit.NSTextField NameField { get; set; }

		[Outlet]
		AppKit.NSColorWell ValueField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (NameField != null) {
				NameField.Dispose ();
				NameField = null;
			}

			if (ValueField != null) {
				ValueField.Dispose ();
				ValueField = null;
			}
		}
	}
}

using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class PropertyGridListItemView
	{
		[Outlet]
		AppKit.NSTextField LabelField { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (LabelField != null) {
				LabelField.Dispose ();
				LabelField = null;
			}
		}
	}
}

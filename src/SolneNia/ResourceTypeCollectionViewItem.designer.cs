using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class ResourceTypeCollectionViewItem
	{
		[Outlet]
		AppKit.NSButton checkbox { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (checkbox != null) {
				checkbox.Dispose ();
				checkbox = null;
			}
		}
	}
}

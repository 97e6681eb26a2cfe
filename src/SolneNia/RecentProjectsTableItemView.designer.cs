using Foundation;
using System.CodeDom.Compiler;

namespace SolneNia
{
	partial class RecentProjectsTableItemView
	{
		[Outlet]
		AppKit.NSTextField Title { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (Title != null) {
				Title.Dispose ();
				Title = null;
			}
		}
	}
}

using Foundation;

namespace SolneNia
{
	partial class ObjectStudioViewController
	{
		[Outlet]
		AppKit.NSTabViewItem slots_tab { get; set; }

		[Outlet]
		AppKit.NSTabView tab_view { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (slots_tab != null) {
				slots_tab.Dispose ();
				slots_tab = null;
			}

			if (tab_view != null) {
				tab_view.Dispose ();
				tab_view = null;
			}
		}
	}
}

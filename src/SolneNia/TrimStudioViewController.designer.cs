using Foundation;

namespace SolneNia
{
	partial class TrimStudioViewController
	{
		[Outlet]
		AppKit.NSTabView tab_view { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (tab_view != null)
			{
				tab_view.Dispose();
				tab_view = null;
			}
		}
	}
}

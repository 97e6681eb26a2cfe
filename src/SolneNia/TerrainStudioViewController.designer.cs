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
	partial class TerrainStudioViewController
	{
		[Outlet]
		AppKit.NSTabView tab_view { get; set; }

		void ReleaseDesignerOutlets ()
		{
			if (tab_view != null) {
				tab_view.Dispose ();
				tab_view = null;
			}
		}
	}
}

/*
 * Runs a sheet that passes a view model and prototype list to two child controllers and then
 * closes with OK or Cancel. The child controllers are found among the descendant controllers on
 * first use and cached. Button handlers are attached in ViewWillAppear and removed in
 * ViewDidDisappear. ViewModel and Prototypes must be set before the view appears, because that is
 * the only point where they are copied to the children. Next leaves the sheet open while nothing
 * is selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AppKit;
using Foundation;
using SolneNia;
using SolneNia.Shared.ViewModels.Core;
using SolneNia.ViewModels;

namespace BRADATO
{
    [Register("CloneThumbnailListViewController")]
    public class CloneThumbnailListViewController : NSViewController
    {
		public CloneThumbnailListViewController(IntPtr handle) : base(handle)
        {
        }

		AssetPickerViewModel viewModel;

		public AssetPickerViewModel ViewModel
		{
			get => viewModel;
			set
			{
				viewModel = value;
			}
		}

		AssetPickerFilterViewController _AssetPickerFilterViewController;
		public AssetPickerFilterViewController AssetPickerFilterViewController
		{
			get
			{
				// Returns the first filter controller among the child controllers and caches it. A
				// null result is not cached, so the search runs again on the next access.
				return _AssetPickerFilterViewController ??= this.EnumerateChildViewControllers().OfType<AssetPickerFilterViewController>().FirstOrDefault();
			}
		}

		AssetPickerItemViewController _AssetPickerItemViewController;
		public AssetPickerItemViewController AssetPickerItemViewController
		{
			get
			{
				return _AssetPickerItemViewController ??= this.EnumerateChildViewControllers().OfType<AssetPickerItemViewController>().FirstOrDefault();
			}
		}

		public List<ICatalogItem> Prototypes { get; set; }

		/// <summary>
		/// Reads through to the item controller on every access, so it throws if that child
		/// controller is missing.
		/// </summary>
		public IEnumerable<ICatalogItem> SelectedItems => AssetPickerItemViewController.SelectedItems;

		public override void ViewDidLoad()
        {
			base.ViewDidLoad();
		}

        public override void ViewWillAppear()
        {
            base.ViewWillAppear();

			// Attached on each appearance and detached on disappearance, so showing the sheet
			// again does not stack duplicate handlers.
			button_next.Activated += NextClicked;
			button_cancel.Activated += CancelClicked;

			// Pushed only here, so changes made after the sheet appears do not reach the children.
			AssetPickerItemViewController.Prototypes = Prototypes;
			AssetPickerFilterViewController.ViewModel = ViewModel;
			AssetPickerItemViewController.ViewModel = ViewModel;
		}

        public override void ViewDidDisappear()
        {
            base.ViewWillDisappear();
			button_next.Activated -= NextClicked;
			button_cancel.Activated -= CancelClicked;
		}

		public void CancelClicked(object sender, EventArgs e)
		{
			// The parent window receives Cancel as the sheet's modal response; the window is then
			// hidden.
			View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.Cancel);
			View.Window.OrderOut(View.Window.SheetParent);
		}

		public void NextClicked(object sender, EventArgs e)
		{
			// With an empty selection the click is ignored and the sheet stays open.
			if (!SelectedItems.Any())
			{
				return;
			}

			View.Window.SheetParent.EndSheet(View.Window, NSModalResponse.OK);
			View.Window.OrderOut(View.Window.SheetParent);
		}

		[Outlet]
		NSButton button_cancel { get; set; }

		[Outlet]
		NSButton button_next { get; set; }

		void ReleaseDesignerOutlets()
		{
			if (button_cancel != null)
			{
				button_cancel.Dispose();
				button_cancel = null;
			}

			if (button_next != null)
			{
				button_next.Dispose();
				button_next = null;
			}
		}
	}
}

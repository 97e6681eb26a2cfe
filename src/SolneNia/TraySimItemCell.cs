/*
 * Table cell for one sim in a tray item, showing the sim's image and name. Right-clicking gives a
 * menu with a single export item that runs the sim's SaveSimInfo command. The menu item is created
 * once, in the constructor. Changing the view model clears the old content and moves the item's
 * handler to the new model.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Tools.MyLibrary;

namespace SolneNia
{
	[Register("TraySimItemCell")]
	public class TraySimItemCell : NSView
	{
		private SimGalleryVM viewModel;

		[Outlet]
		NSImageView image { get; set; }

		[Outlet]
		NSTextField label { get; set; }

		private NSMenuItem exportSimInfoMenuItem;

		public TraySimItemCell(IntPtr ptr)
			: base(ptr)
		{
			this.exportSimInfoMenuItem = new NSMenuItem()
			{
				Title = Strings.tools_tray_manage_export_siminfo
			};
			this.Menu = new NSMenu
			{
				Items = new[]
				{
					this.exportSimInfoMenuItem
				}
			};
		}

		private void Exp_Activated(object sender, EventArgs e)
		{
			this.ViewModel?.SaveSimInfo?.Execute(null);
		}

		public SimGalleryVM ViewModel
		{
			get => this.viewModel;
			set
			{
				// Remove events from old view model
				if (viewModel != null)
				{
					// The handler is unhooked before it is rehooked, so a reused cell never fires
					// the export twice.
					this.exportSimInfoMenuItem.Activated -= Exp_Activated;
					this.image.Image = null;
					this.label.StringValue = string.Empty;
					// The image and label get the cell's menu so a right-click on them shows the
					// export item too.
					this.label.Menu = this.Menu;
					this.image.Menu = this.Menu;
				}

				// Set new view model
				this.viewModel = value;

				// Add events to new view model
				if (viewModel != null)
				{
					// Hooked only for a non-null model, so a cleared cell's menu item does
					// nothing.
					this.exportSimInfoMenuItem.Activated += Exp_Activated;
					image.Image = this.viewModel.Image?.Bitmap?.ToNSImage();
					label.StringValue = this.viewModel?.Name ?? string.Empty;
					this.label.Menu = this.Menu;
					this.image.Menu = this.Menu;
				}
			}
		}
	}
}

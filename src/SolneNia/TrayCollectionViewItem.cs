/*
 * Collection view item for one tray entry. Setting its view model fills in the thumbnail, the name
 * and the creator labels.
 */
using System;
using System.Drawing;

using AppKit;

using CoreGraphics;

using Foundation;

using SolneNia.Logging;
using SolneNia.Shared.ViewModels.Tools.MyLibrary;

namespace SolneNia
{
	[Register("TrayCollectionViewItem")]
	public class TrayCollectionViewItem
		: NSCollectionViewItem
	{
		#region Constructors

		protected internal TrayCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		#endregion

		#region Outlets

		[Outlet]
		NSTextField creator_label { get; set; }

		[Outlet]
		NSImageView image { get; set; }

		[Outlet]
		NSTextField name_label { get; set; }

		#endregion

		#region Properties

		private TrayItemVM viewModel;
		public TrayItemVM ViewModel
		{
			get => viewModel;
			set
			{
				viewModel = value;

				// Setting null leaves the previous image and labels on screen.
				if (viewModel != null)
				{
					// Assign image and context label
					try
					{
						// A failed bitmap conversion is logged and the image is cleared. Because
						// the labels are set after the try block, they are still filled in.
						image.Image = viewModel.Image?.Bitmap?.ToNSImage();
					}
					catch (Exception ex)
					{
						BRADATOLog.Instance.Log(ex);

						image.Image = null;
					}
					name_label.StringValue = viewModel.Name ?? string.Empty;
					creator_label.StringValue = viewModel.CreatorName ?? string.Empty;
				}
			}
		}

		#endregion
	}
}

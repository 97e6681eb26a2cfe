/*
 * Keeps a search field and the picker's SearchText in step. Update copies the model's text into
 * the field, and a watcher registered on appear pushes each edit back to the model until the view
 * has disappeared.
 */
using System;
using AppKit;
using Foundation;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("AssetPickerSearchCollectionViewItem")]
	public partial class AssetPickerSearchCollectionViewItem : AssetPickerCollectionViewItemBase<AssetPickerViewModel>
	{
		public AssetPickerSearchCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.WatchTextField(() =>
			{
				// Each change reported by the watcher overwrites SearchText with the field's full
				// current text.
				Picker.SearchText = value.StringValue;
			});
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.UnWatchTextField();
		}

		protected override void Update()
		{
			// A null SearchText shows as an empty field.
			value.StringValue = Picker.SearchText ?? string.Empty;
		}
	}
}

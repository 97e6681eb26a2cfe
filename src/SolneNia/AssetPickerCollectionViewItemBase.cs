/*
 * Gives each asset-picker collection item a view-model slot whose setter immediately calls the
 * subclass's Update to redraw the item. The generic subclass narrows that slot to one model type
 * by casting.
 */
using Foundation;
using AppKit;

using SolneNia.Shared.ViewModels.Core;

using System;
namespace SolneNia
{
	public abstract class AssetPickerCollectionViewItemBase : NSCollectionViewItem
	{
		IAssetPickerViewModel picker;

		public IAssetPickerViewModel Picker
		{
			get => picker;
			set
			{
				picker = value;
				Update();
			}
		}

		protected abstract void Update();

		public AssetPickerCollectionViewItemBase(IntPtr handle) : base(handle)
		{
		}
	}

	public abstract class AssetPickerCollectionViewItemBase<T> : AssetPickerCollectionViewItemBase where T : class, IAssetPickerViewModel
	{
		protected AssetPickerCollectionViewItemBase(IntPtr handle) : base(handle)
		{
		}

		public new T Picker
		{
			// The `as` cast yields null when the stored model is not a T, so Update would then see
			// a null Picker.
			get => base.Picker as T;
			set => base.Picker = value;
		}
	}
}

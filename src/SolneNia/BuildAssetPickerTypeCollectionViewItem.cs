/*
 * Offers the build picker's item types in a labelled pop-up and stores the chosen type on the
 * model. Update refills the list when Picker is set; the Activated handler is added in
 * ViewWillAppear and removed in ViewWillDisappear, so it is live only while the item is shown.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("BuildAssetPickerTypeCollectionViewItem")]
	public partial class BuildAssetPickerTypeCollectionViewItem : AssetPickerCollectionViewItemBase<BuildAssetPickerViewModel>
	{
		public BuildAssetPickerTypeCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Maps the pop-up index to the same position in ItemTypes, matching the order Update
			// used; -1 gives null.
			Picker.SelectedItemType = Picker.ItemTypes.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewWillDisappear()
		{
			base.ViewWillDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_filter_build_type;

			// Cleared first so successive Updates replace the menu rather than extend it.
			value.RemoveAllItems();

			int index = 0;
			foreach (var type in Picker.ItemTypes)
			{
				value.AddItem(type.DisplayName);

				if (Picker.SelectedItemType == type)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

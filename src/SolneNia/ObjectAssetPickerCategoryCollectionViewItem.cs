/*
 * Shows the buy categories of an object buy/build picker in a labelled pop-up and records the
 * chosen category on the model. Update rebuilds the list when Picker is set; the Activated handler
 * is attached in ViewWillAppear and detached in ViewWillDisappear.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("ObjectAssetPickerCategoryCollectionViewItem")]
	public partial class ObjectAssetPickerCategoryCollectionViewItem : AssetPickerCollectionViewItemBase<ObjectBuyBuildPickerViewModel>
	{
		public ObjectAssetPickerCategoryCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Reads the pop-up index as a position in BuyCategories, matching the order Update
			// added them; -1 or out-of-range stores null.
			Picker.SelectedBuyCategory = Picker.BuyCategories.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewWillDisappear()
		{
			base.ViewWillDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_filter_buy_category;

			// Empties the menu before refilling so categories are not listed twice.
			value.RemoveAllItems();

			int index = 0;
			foreach (var content in Picker.BuyCategories)
			{
				value.AddItem(content.DisplayName);

				if (Picker.SelectedBuyCategory == content)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

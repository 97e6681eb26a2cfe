/*
 * Lists the sub-categories of the object picker's buy category in an unlabelled pop-up and stores
 * the chosen one back on the model. Update refills the menu from SubBuyCategories each time Picker
 * is assigned, and the Activated handler exists only between appear and disappear.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("ObjectAssetPickerSubCategoryCollectionViewItem")]
	public partial class ObjectAssetPickerSubCategoryCollectionViewItem : AssetPickerCollectionViewItemBase<ObjectBuyBuildPickerViewModel>
	{
		public ObjectAssetPickerSubCategoryCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// The index maps onto SubBuyCategories in the order Update added them; no selection
			// stores null.
			Picker.SubSelectedBuyCategory = Picker.SubBuyCategories.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			// Unlike the sibling items this one sets no label text; it only rebuilds the menu.
			value.RemoveAllItems();

			int index = 0;
			foreach (var content in Picker.SubBuyCategories)
			{
				value.AddItem(content.DisplayName);

				// The current sub-category is selected by equality while index still points at the
				// item just added.
				if (Picker.SubSelectedBuyCategory == content)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

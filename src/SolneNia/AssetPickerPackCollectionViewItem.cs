/*
 * Lists the picker's game packs, each with its icon, in a labelled pop-up and writes the chosen
 * pack back to the model. Update repopulates the menu whenever Picker is assigned, and the
 * Activated handler is attached on appear and detached after disappear.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("AssetPickerPackCollectionViewItem")]
	public partial class AssetPickerPackCollectionViewItem : AssetPickerCollectionViewItemBase<AssetPickerViewModel>
	{
		public AssetPickerPackCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Works only because Update adds exactly one item per GamePacks entry in the same
			// order; -1 or an out-of-range index yields null.
			Picker.SelectedGamePack = Picker.GamePacks.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_filter_game_pack;

			value.RemoveAllItems();

			int index = 0;
			foreach (var pack in Picker.GamePacks)
			{
				value.AddItem(pack.DisplayName);

				// Selects the entry during population, when index still points at the item just
				// added.
				if (Picker.SelectedGamePack == pack)
					value.SelectItem(value.ItemAtIndex(index));

				// A pack without an Icon sets the item's image to null, so no stale image remains
				// on that entry.
				value.ItemAtIndex(index).Image = pack.Icon?.ToNSImage();

				index++;
			}
		}
	}
}

/*
 * Shows the CAS picker's gender filters in a labelled pop-up and keeps SelectedGender in step with
 * the menu. Update repopulates from Genders; the Activated handler lives between ViewWillAppear
 * and ViewDidDisappear, so it is not added twice.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("CASAssetPickerGenderCollectionViewItem")]
	public partial class CASAssetPickerGenderCollectionViewItem : AssetPickerCollectionViewItemBase<CASPickerViewModel>
	{
		/// <summary>
		/// Designer-created items are built from their native handle, which this constructor passes
		/// straight to the base.
		/// </summary>
		public CASAssetPickerGenderCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Position-based lookup: the selected pop-up index is read as an index into Genders,
			// so both must keep the same order; -1 yields null.
			Picker.SelectedGender = Picker.Genders.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_cas_filter_gender;

			// Clearing before refilling keeps a second Update from duplicating every gender.
			value.RemoveAllItems();

			int index = 0;
			foreach (var filter in Picker.Genders)
			{
				value.AddItem(filter.DisplayName);

				if (filter == Picker.SelectedGender)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

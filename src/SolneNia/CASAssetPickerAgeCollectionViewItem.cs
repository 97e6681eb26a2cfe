/*
 * Lets the user pick an age filter for the CAS picker from a labelled pop-up. Update fills the
 * menu from Ages and marks the current SelectedAge; the Activated handler, paired across
 * ViewWillAppear and ViewDidDisappear, writes the chosen age back.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("CASAssetPickerAgeCollectionViewItem")]
	public partial class CASAssetPickerAgeCollectionViewItem : AssetPickerCollectionViewItemBase<CASPickerViewModel>
	{
		public CASAssetPickerAgeCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Index n selects Ages[n] because Update adds items in enumeration order; no selection
			// or an out-of-range index stores null.
			Picker.SelectedAge = Picker.Ages.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_cas_filter_age;

			value.RemoveAllItems();

			int index = 0;
			foreach (var age in Picker.Ages)
			{
				value.AddItem(age.DisplayName);

				// Equality against SelectedAge decides which entry is shown as chosen; with no
				// match no entry is selected explicitly.
				if (age == Picker.SelectedAge)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

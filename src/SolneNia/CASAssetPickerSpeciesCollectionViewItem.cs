/*
 * Presents the CAS picker's species in a labelled pop-up and writes the chosen species back to
 * SelectedSpecies. Update refills the menu from Species, and the Activated subscription is paired
 * across ViewWillAppear and ViewDidDisappear.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("CASAssetPickerSpeciesCollectionViewItem")]
	public partial class CASAssetPickerSpeciesCollectionViewItem : AssetPickerCollectionViewItemBase<CASPickerViewModel>
	{
		public CASAssetPickerSpeciesCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// The pop-up index is used directly as a position in Species, valid because Update
			// adds one item per species in order; -1 stores null.
			Picker.SelectedSpecies = Picker.Species.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_cas_filter_species;

			// Cleared first so a repeated Update yields one entry per species.
			value.RemoveAllItems();

			int index = 0;
			foreach (var species in Picker.Species)
			{
				value.AddItem(species.DisplayName);

				// If SelectedSpecies equals no listed species, no entry is selected explicitly.
				if (species == Picker.SelectedSpecies)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

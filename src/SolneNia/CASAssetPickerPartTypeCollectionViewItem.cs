/*
 * Lets the user choose a body-part type for the CAS picker from a labelled pop-up. Update lists
 * BodyTypes and marks SelectedBodyType; selection changes flow back through the Activated handler,
 * which is attached on appear and detached after disappear.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("CASAssetPickerPartTypeCollectionViewItem")]
	public partial class CASAssetPickerPartTypeCollectionViewItem : AssetPickerCollectionViewItemBase<CASPickerViewModel>
	{
		public CASAssetPickerPartTypeCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Relies on the pop-up holding BodyTypes in the same order, so index 1 means the
			// second body type; no selection gives null.
			Picker.SelectedBodyType = Picker.BodyTypes.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_cas_filter_part_type;

			// Rebuilt from an empty menu on each Update so entries from an earlier model do not
			// linger.
			value.RemoveAllItems();

			int index = 0;
			foreach (var part in Picker.BodyTypes)
			{
				value.AddItem(part.DisplayName);

				// Matches by equality while index still refers to the item just added.
				if (part == Picker.SelectedBodyType)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

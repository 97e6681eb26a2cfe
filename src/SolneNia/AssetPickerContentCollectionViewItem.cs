/*
 * Shows a labelled pop-up of the picker's content types and writes the user's choice back to the
 * model. Update rebuilds the menu from the model. The Activated handler is attached in
 * ViewWillAppear and detached in ViewDidDisappear, so repeated appearances never stack handlers.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("AssetPickerContentCollectionViewItem")]
	public partial class AssetPickerContentCollectionViewItem : AssetPickerCollectionViewItemBase<AssetPickerViewModel>
	{
		public AssetPickerContentCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Relies on Update having added items in ContentTypes order, so pop-up index 2 maps to
			// the third content type; an index of -1 or past the end gives null.
			Picker.SelectedContentType = Picker.ContentTypes.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_filter_content;

			// Clearing first keeps repeated Updates from appending duplicate entries.
			value.RemoveAllItems();

			int index = 0;
			foreach (var content in Picker.ContentTypes)
			{
				value.AddItem(content.DisplayName);

				// Only an entry equal to SelectedContentType is selected explicitly; if none
				// matches, no SelectItem call is made.
				if (Picker.SelectedContentType == content)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

/*
 * Presents the picker's mesh-group counts in a labelled pop-up and stores the chosen count back on
 * the model. Update refills the menu whenever Picker is assigned, and the Activated handler exists
 * only between ViewWillAppear and ViewDidDisappear.
 */
using AppKit;
using System;
using System.Linq;
using Foundation;
using SolneNia.Resources;
using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("AssetPickerMeshGroupCountCollectionViewItem")]
	public partial class AssetPickerMeshGroupCountCollectionViewItem : AssetPickerCollectionViewItemBase<IPickerMeshGroupCounts>
	{
		public AssetPickerMeshGroupCountCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			value.Activated += Value_Activated;
		}

		void Value_Activated(object sender, EventArgs e)
		{
			// Index and list position line up because Update adds one item per MeshGroupCounts
			// entry in order; no selection (index -1) sets the selection to null.
			Picker.SelectedMeshGroupCount = Picker.MeshGroupCounts.ElementAtOrDefault((int)value.IndexOfSelectedItem);
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			value.Activated -= Value_Activated;
		}

		protected override void Update()
		{
			label.StringValue = Strings.clone_filter_mesh_groups;

			// Rebuilds from scratch so stale counts from a previous model disappear.
			value.RemoveAllItems();

			int index = 0;
			foreach (var group in Picker.MeshGroupCounts)
			{
				value.AddItem(group.DisplayName);

				// The selection is found by equality during the same pass, using the running index
				// of the item just added.
				if (Picker.SelectedMeshGroupCount == group)
					value.SelectItem(value.ItemAtIndex(index));

				index++;
			}
		}
	}
}

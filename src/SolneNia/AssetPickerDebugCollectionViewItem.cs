/*
 * Binds a checkbox outlet to the picker's ShowDebug flag. Update pushes the flag into the
 * checkbox, and each activation of the checkbox writes its checked state back to the picker.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.Shared.ViewModels.Core;

namespace SolneNia
{
	[Register("AssetPickerDebugCollectionViewItem")]
	public class AssetPickerDebugCollectionViewItem : AssetPickerCollectionViewItemBase<GenericBuyBuildPickerViewModel>
	{
		public AssetPickerDebugCollectionViewItem(IntPtr handle) : base(handle)
		{
		}

		public override void ViewWillAppear()
		{
			base.ViewWillAppear();

			this.value.Activated += Value_Activated;
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			// GetChecked is compared with true, so only a checked state turns ShowDebug on.
			Picker.ShowDebug = this.value.GetChecked() == true;
		}

		public override void ViewDidDisappear()
		{
			base.ViewDidDisappear();

			this.value.Activated -= Value_Activated;
		}

		[Outlet]
		private NSButton value { get; set; }

		protected override void Update()
		{
			this.value.Activated += Value_Activated;
			this.value.SetChecked(Picker.ShowDebug);
		}
	}
}

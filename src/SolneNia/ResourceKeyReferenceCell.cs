/*
 * Resource key reference cell with an optional customize button next to the value button. The
 * button is shown only when the view model's CanCustomize is true. Its visibility is set on add
 * and again whenever SelectedItemName changes. Clicking it runs the customize command with the
 * view model. The click handler is hooked on add and unhooked on remove.
 */
using System;
using System.ComponentModel;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("ResourceKeyReferenceCell")]
	public class ResourceKeyReferenceCell : ResourceKeyReferenceCellBase<ResourceKeyReferenceModel>
	{
		[Outlet]
		NSButton customizeButton { get; set; }

		[Outlet]
		NSTextField label { get; set; }

		[Outlet]
		NSButton value { get; set; }

		public ResourceKeyReferenceCell(IntPtr handle)
			: base(handle)
		{

		}

		protected override void OnAdd()
		{
			base.OnAdd();

			// Visibility is set before the handler is hooked, so a cell that cannot customize
			// never shows a live button.
			UpdateButtons();

			if (CustomizeButton != null)
				CustomizeButton.Activated += Customize_Activated;
		}

		protected override void OnRemove()
		{
			base.OnRemove();

			if (CustomizeButton != null)
				CustomizeButton.Activated -= Customize_Activated;
		}

		/// <summary>
		/// Virtual so that subclasses can change how buttons react to the view model's state.
		/// </summary>
		protected virtual void UpdateButtons()
		{
			// Check if button available
			if (CustomizeButton != null)
				CustomizeButton.Hidden = !ViewModel.CanCustomize;
		}

		private void Customize_Activated(object sender, EventArgs e)
		{
			// Execuet the customize command
			ViewModel.CustomizeCommand.Execute(ViewModel);
		}

		public override NSButton Value { get => value; }

		public override NSTextField Label => label;

		/// <summary>
		/// Virtual and possibly null, for example in a subclass layout without the button. Every
		/// use in this class checks for null first.
		/// </summary>
		public virtual NSButton CustomizeButton { get => customizeButton; }

		/// <summary>
		/// A new selected item can change CanCustomize, so the button's visibility is recomputed
		/// then.
		/// </summary>
		protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Base
			base.OnViewModelPropertyChanged(sender, e);

			// If the view model selected item name changed, update the customize button state
			if (e.PropertyName == nameof(ResourceKeyReferenceModel.SelectedItemName))
				UpdateButtons();
		}
	}
}

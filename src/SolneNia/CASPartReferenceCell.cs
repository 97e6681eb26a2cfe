/*
 * Shows a CAS part reference tunable as a label plus a button titled with the selected item's
 * name. Clicking the button runs the view model's choose command with the view model as its
 * argument. The title is set when the cell is added and again on every view model property change.
 * On removal the title is cleared and the click handler is unhooked.
 */
using System;
using System.ComponentModel;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("CASPartReferenceCell")]
	public class CASPartReferenceCell : BasicTunableEditorCellBase<CASPartReferenceModel>
	{
		[Outlet]
		NSTextField label { get; set; }

		[Outlet]
		NSButton value { get; set; }

		public CASPartReferenceCell(IntPtr handle)
			: base(handle)
		{

		}

		protected override void OnAdd()
		{
			base.OnAdd();

			// Update title
			UpdateTitle();

			// Hook events
			Value.Activated += Value_Activated;
		}

		/// <summary>
		/// The title change is posted to the main thread, so property change notifications can call
		/// this from any thread. An empty selection shows an empty title.
		/// </summary>
		private void UpdateTitle()
		{
			// Run on main thread
			this.BeginInvokeOnMainThread(() =>
			{
				// Update title
				Value.Title = ViewModel.SelectedItem?.Name ?? string.Empty;
			});
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			// Execute the vmodel command
			ViewModel.ChooseValueCommand.Execute(ViewModel);
		}

		protected override void OnRemove()
		{
			base.OnRemove();

			Value.Title = string.Empty;

			// Unhook events
			Value.Activated -= Value_Activated;
		}

		/// <summary>
		/// Any property name triggers a refresh, not only changes to the selected item.
		/// </summary>
		protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnViewModelPropertyChanged(sender, e);

			// Update title
			UpdateTitle();
		}

		public NSButton Value { get => value; }

		public override NSTextField Label => label;
	}
}

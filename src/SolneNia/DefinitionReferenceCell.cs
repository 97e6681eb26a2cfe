/*
 * Shows a definition reference tunable as a label plus a button showing SelectedItemText. Clicking
 * the button runs the view model's choose command. The button title is set on add, refreshed only
 * when SelectedItemText changes, and cleared on remove along with the click handler.
 */
using System;
using System.ComponentModel;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("DefinitionReferenceCell")]
	public class DefinitionReferenceCell : BasicTunableEditorCellBase<DefinitionReferenceModel>
	{
		[Outlet]
		NSTextField label { get; set; }

		[Outlet]
		NSButton value { get; set; }

		public DefinitionReferenceCell(IntPtr handle)
			: base(handle)
		{

		}

		/// <summary>
		/// Other property changes leave the title alone, so a null SelectedItemText shows an empty
		/// title rather than a stale one.
		/// </summary>
		protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnViewModelPropertyChanged(sender, e);

			// Check for selected item text update
			if (e.PropertyName == nameof(DefinitionReferenceModel.SelectedItemText))
				Value.Title = ViewModel.SelectedItemText ?? string.Empty;
		}

		protected override void OnAdd()
		{
			base.OnAdd();

			// This hooks through the outlet field while OnRemove unhooks through Value; both refer
			// to the same button.
			this.value.Activated += Value_Activated;

			Value.Title = ViewModel.SelectedItemText ?? string.Empty;
		}

		protected override void OnRemove()
		{
			base.OnRemove();

			this.Value.Activated -= Value_Activated;

			Value.Title = string.Empty;
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			ViewModel.ChooseValueCommand.Execute(ViewModel);
		}

		public override NSTextField Label => label;

		public NSButton Value { get => value; }
	}
}

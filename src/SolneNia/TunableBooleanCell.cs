/*
 * Checkbox cell for a boolean tunable. Clicking writes the checked state to BoolValue. BoolValue
 * changes update the checkbox, and NeedsTuning changes toggle a bold font. The title comes from
 * Display and is set only when the cell is added. The click handler is unhooked on remove.
 */
using System;
using System.ComponentModel;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("TunableBooleanCell")]
	public class TunableBooleanCell : TuningEditorCellBase<TunableBooleanModel>
	{
		[Outlet]
		NSButton value { get; set; }

		public TunableBooleanCell(IntPtr handle)
			: base(handle)
		{

		}

		protected override void OnViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			base.OnViewModelPropertyChanged(sender, e);

			// Other property names are ignored; Display changes do not refresh the title.
			if (e.PropertyName == nameof(TunableBooleanModel.BoolValue))
			{
				Value.SetChecked(ViewModel.BoolValue);
			}
			else if (e.PropertyName == nameof(TunableBooleanModel.NeedsTuning))
			{
				// A bold system font marks a value that still needs tuning; otherwise the regular
				// system font at the same size is used.
				Value.Font = ViewModel.NeedsTuning
					? NSFont.BoldSystemFontOfSize(NSFont.SystemFontSize)
					: NSFont.SystemFontOfSize(NSFont.SystemFontSize);
			}
		}

		protected override void OnAdd()
		{
			base.OnAdd();

			// Hook events
			this.value.Activated += Value_Activated;

			// Update value
			Value.Title = ViewModel.Display;
			Value.SetChecked(ViewModel.BoolValue);
		}

		private void DeleteButton_Activated(object sender, EventArgs e)
		{
			ViewModel.DeleteCommand.Execute(ViewModel);
		}

		protected override void OnRemove()
		{
			base.OnRemove();

			// Unhook events
			this.value.Activated -= Value_Activated;
		}

		private void Value_Activated(object sender, EventArgs e)
		{
			// Any state other than true, including a mixed state, is stored as false.
			ViewModel.BoolValue = value.GetChecked() == true;
		}

		public NSButton Value { get => value; }
	}
}

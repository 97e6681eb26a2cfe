/*
 * Shows an instance element tunable as a label. The label text is taken from the element's class
 * rather than the base cell's default.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;
using SolneNia.Util;

namespace SolneNia
{
	[Register("InstanceElementCell")]
	public class InstanceElementCell : BasicTunableEditorCellBase<InstanceElementModel>
	{
		[Outlet]
		NSTextField label { get; set; }

		public InstanceElementCell(IntPtr handle)
			: base(handle)
		{

		}

		protected override void OnAdd()
		{
			base.OnAdd();
		}

		/// <summary>
		/// Passes the view model's Class through StringUtil.SplitCamelCase to build the label text.
		/// </summary>
		protected override string GetLabelText()
		{
			return StringUtil.SplitCamelCase(ViewModel.Class);
		}

		public override NSTextField Label => label;
	}
}

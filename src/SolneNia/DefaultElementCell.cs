/*
 * Shows a default element tunable as a label only; it just hands its label outlet to the base
 * cell.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("DefaultElementCell")]
	public class DefaultElementCell : BasicTunableEditorCellBase<DefaultElementModel>
	{
		[Outlet]
		NSTextField label { get; set; }

		public DefaultElementCell(IntPtr handle)
			: base(handle)
		{

		}

		public override NSTextField Label => label;
	}
}

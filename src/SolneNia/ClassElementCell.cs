/*
 * Shows a class element tunable as a label only; everything else comes from the base cell.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("ClassElementCell")]
	public class ClassElementCell : BasicTunableEditorCellBase<ClassElementModel>
	{
		[Outlet]
		NSTextField label { get; set; }

		public ClassElementCell(IntPtr handle)
			: base(handle)
		{

		}

		public override NSTextField Label => label;
	}
}

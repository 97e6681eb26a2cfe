using System;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	/// <summary>
	/// Shows a module element tunable as a label only, passing its label outlet to the base cell.
	/// </summary>
	[Register("ModuleElementCell")]
	public class ModuleElementCell : BasicTunableEditorCellBase<ModuleElementModel>
	{
		[Outlet]
		NSTextField label { get; set; }

		public ModuleElementCell(IntPtr handle)
			: base(handle)
		{

		}

		public override NSTextField Label => label;
	}
}

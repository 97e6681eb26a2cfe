/*
 * Connects three outlets to ImageReferenceCellBase for a large image reference tunable: the label,
 * the value button and the image filename field. The base class does all the work with them.
 */
using System;

using AppKit;

using Foundation;

using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
	[Register("LargeImageReferenceCell")]
	public class LargeImageReferenceCell : ImageReferenceCellBase<LargeImageReferenceModel>
	{
		[Outlet]
		NSTextField image_filename { get; set; }

		[Outlet]
		NSTextField label { get; set; }

		[Outlet]
		NSButton value { get; set; }

		public LargeImageReferenceCell(IntPtr handle)
			: base(handle)
		{

		}


		public override NSButton Value => value;

		public override NSTextField Label => label;

		public override NSTextField ImageFilenameLabel => image_filename;
	}
}

/*
 * Package command that unscrambles every blend geometry resource in the open package and then
 * shows a done alert. It returns silently when the document, its package or any blend geometry is
 * missing.
 */
using System;
using System.Linq;
using SolneNia.Data.IO.CAS;

namespace SolneNia.Shared.Common
{
	public class FixScrambledPreset : StudioPackageCommand
	{
		public override void Run(StudioDocumentModel d, params string[] args)
		{
			var bg = d?.PackageSource?.FindAllByType(BlendGeometryResource.Type)?.Select(x => x.Data<BlendGeometryResource>())?.FirstOrDefault();
			if (bg == null) return;

			foreach (var blendGeometry in d.PackageSource.FindAllByType(BlendGeometryResource.Type).Select(x => x.Data<BlendGeometryResource>()))
			{
				blendGeometry.Unscramble();
			}

			d.Window.Alert(Resources.Strings.generic_done);
		}
	}
}

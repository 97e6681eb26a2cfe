/*
 * Clears the Alien hide flag on human CAS parts so aliens can use them. Before clearing it, the
 * fix raises each selected part's Version to at least 31. needs_modification reports whether any
 * part was chosen.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;

namespace SolneNia.UI.Cheats.Batch;

public class AllowCCForAliensBatchFix : BatchResourceEditorOld
{
	public override string TitleText => "BatchFix_AllowCCForAliensBatchFix";

	/// <summary>
	/// CASPartResource.Type is the only resource type this fix receives; every handle is read as a
	/// CASPartResource.
	/// </summary>
	public override IEnumerable<uint> ResourceTypes => new uint[1] { CASPartResource.Type };

	public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
	{
		// Picks human parts that are hidden for aliens or have a Version below 31. A part at
		// version 30 whose flag is already clear is still selected, and its version is raised to
		// 31.
		IEnumerable<CASPartResource> selected_cas_parts = from a in (from r in resource_handles
				select new
				{
					handle = r,
					resource = p.FetchResource<CASPartResource>(r)
				}).Where(a => a.resource.Species == Species.Human)
			where a.resource.HideForOccultFlags.Alien || a.resource.Version < 31
			select a.resource;
		needs_modification = selected_cas_parts.Any();
		foreach (CASPartResource cp in selected_cas_parts)
		{
			if (cp.Version < 31)
			{
				cp.Version = 31u;
			}
			cp.HideForOccultFlags.Alien = false;
		}
	}
}

/*
 * Clears the Vampire hide flag on human CAS parts, raising each selected part's Version to at
 * least 42 first. needs_modification reports whether any part matched.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;

namespace SolneNia.UI.Cheats.Batch;

public class AllowCCForVampiresBatchFix : BatchResourceEditorOld
{
	public override string TitleText => "BatchFix_AllowCCForVampiresBatchFix";

	/// <summary>
	/// CASPartResource.Type is the only resource type this fix receives.
	/// </summary>
	public override IEnumerable<uint> ResourceTypes => new uint[1] { CASPartResource.Type };

	public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
	{
		IEnumerable<CASPartResource> selected_cas_parts = from a in (from r in resource_handles
				select new
				{
					handle = r,
					resource = p.FetchResource<CASPartResource>(r)
				}).Where(a => a.resource.Species == Species.Human)
			where a.resource.HideForOccultFlags.Vampire || a.resource.Version < 42
			select a.resource;
		needs_modification = selected_cas_parts.Any();
		foreach (CASPartResource cp in selected_cas_parts)
		{
			// Versions at or above 42 are left unchanged, so a part at 45 keeps 45, while a part
			// at 40 becomes 42.
			if (cp.Version < 42)
			{
				cp.Version = 42u;
			}
			cp.HideForOccultFlags.Vampire = false;
		}
	}
}

/*
 * Hides non-EA CAS parts of any species from aliens: it sets the Alien hide flag and drops an
 * Occult_Alien tag. Each selected part's Version is raised to at least 31 first.
 * needs_modification reports whether any part was chosen.
 */
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch;

public class NoCCForAliensBatchFix : BatchResourceEditorOld
{
	public override string TitleText => "BatchFix_NoCCForAliensCheatCode";

	public override IEnumerable<uint> ResourceTypes => new uint[1] { CASPartResource.Type };

	public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
	{
		IEnumerable<CASPartResource> selected_cas_parts = from a in from r in resource_handles
				select new
				{
					handle = r,
					resource = p.FetchResource<CASPartResource>(r)
				}
			where !a.resource.IsEAInstance()
			where !a.resource.HideForOccultFlags.Alien || a.resource.Tags.Any((Tag x) => x.TagValue == TagValue.Occult_Alien)
			select a.resource;
		needs_modification = selected_cas_parts.Any();
		foreach (CASPartResource cp in selected_cas_parts)
		{
			if (cp.Version < 31)
			{
				cp.Version = 31u;
			}
			cp.HideForOccultFlags.Alien = true;
			Tag t = cp.Tags.FirstOrDefault((Tag x) => x.TagValue == TagValue.Occult_Alien);
			// A null result means the part had no Occult_Alien tag, so it was selected only
			// because its flag was clear. Only the first tag found is removed.
			if (t != null)
			{
				cp.Tags.Remove(t);
			}
		}
	}
}

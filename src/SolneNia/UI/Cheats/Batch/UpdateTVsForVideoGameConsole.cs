/*
 * Adds Func_VideoGameConsoleDisplay to object catalog entries tagged as TVs, going through them
 * grouped by PrototypeId. needs_modification reports whether any tag was added.
 */
using System.Linq;
using System.Collections.Generic;

using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class UpdateTVsForVideoGameConsole : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_UpdateTVsForVideoGameConsole";

        public override IEnumerable<uint> ResourceTypes => new[] { Data.IO.BuyBuild.ObjectCatalogResource.Type };

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            var providers = new SolneNia.Data.PackageResourceProvider(p);

            // Only entries carrying BuyCatEE_TV are kept, so every group below passes its
            // first-item check.
            var resources = resource_handles.Select(r => new { ptr = r, res = p.FetchResource<Data.IO.BuyBuild.ObjectCatalogResource>(r) })
                .Where(a => a.res.Common.HasTag(TagValue.BuyCatEE_TV))
                .Select(a => a.res);

            needs_modification = false;

            foreach (var proto in resources.GroupBy(x => x.PrototypeId))
            {
                if (proto.First().Common.HasTag(TagValue.BuyCatEE_TV))
                {
                    foreach (var r in proto)
                    {
                        // Entries also tagged as a video game console or a TV stand are skipped
                        // even though they carry the TV tag, as are entries that already have the
                        // display tag. For example, if a TV and a TV stand are both tagged
                        // BuyCatEE_TV, only the TV changes.
                        if (r.Common.HasTag(TagValue.BuyCatEE_TV) &&
                            !r.Common.HasTag(TagValue.BuyCatEE_VideoGameConsole) &&
                            !r.Common.HasTag(TagValue.BuyCatEE_TVStand) &&
                            !r.Common.HasTag(TagValue.Func_VideoGameConsoleDisplay))
                        {
                            r.Common.AddTag(TagValue.Func_VideoGameConsoleDisplay);
                            needs_modification = true;
                        }
                    }
                }
            }
        }
    }
}

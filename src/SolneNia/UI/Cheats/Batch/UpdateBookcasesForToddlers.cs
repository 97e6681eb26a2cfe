/*
 * Adds the Func_Bookcase tag to object catalog entries tagged as bookshelves. Entries are filtered
 * by the bookshelf tag and grouped by PrototypeId, and each entry lacking the function tag gets
 * it. needs_modification is true only when at least one tag was added.
 */
using System.Linq;
using System.Collections.Generic;

using SolneNia.Data.IO.Tags;

namespace SolneNia.UI.Cheats.Batch
{
    public class UpdateBookcasesForToddlers : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_UpdateBookcasesForToddlers";

        public override IEnumerable<uint> ResourceTypes => new[] { Data.IO.BuyBuild.ObjectCatalogResource.Type };

        public override void ProcessResources(Data.IO.Package.IDBPFResourcePointer[] resource_handles, Data.IO.Package.IDBPFPackage p, out bool needs_modification)
        {
            var providers = new SolneNia.Data.PackageResourceProvider(p);

            var resources = resource_handles.Select(r => new { ptr = r, res = p.FetchResource<Data.IO.BuyBuild.ObjectCatalogResource>(r) })
                .Where(a => a.res.Common.HasTag(TagValue.BuyCatSS_Bookshelf))
                .Select(a => a.res);

            needs_modification = false;

            // Every group passes the first-item check because the filter already requires the
            // bookshelf tag. If two of three entries in a group already have Func_Bookcase, only
            // the third changes.
            foreach (var proto in resources.GroupBy(x => x.PrototypeId))
            {
                if (proto.First().Common.HasTag(TagValue.BuyCatSS_Bookshelf))
                {
                    foreach (var r in proto)
                    {
                        if (r.Common.HasTag(TagValue.BuyCatSS_Bookshelf) && !r.Common.HasTag(TagValue.Func_Bookcase))
                        {
                            r.Common.AddTag(TagValue.Func_Bookcase);
                            needs_modification = true;
                        }
                    }
                }
            }
        }
    }
}

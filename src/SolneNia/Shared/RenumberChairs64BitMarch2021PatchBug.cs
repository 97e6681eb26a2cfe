/*
 * Reverses the 32-bit renumbering by reading earlier runs of RenumberChairs32BitMarch2021PatchBug
 * from the batch history and moving each recorded short instance back to its long one. Records
 * come from history entries with that editor's LogName and version 1 or lower, whose BatchFixData
 * is deserialized as its HistoryData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Core;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared
{
    public class RenumberChairs64BitMarch2021PatchBug : BatchResourceEditor
    {
        public override string TitleText
        {
            get => "BatchFix_RenumberChairs64BitMarch2021PatchBug";
        }
        public override IEnumerable<uint> ResourceTypes
        {
            get
            {
                yield return ObjectCatalogResource.Type;
            }
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            var targets = (from hr in ctx.History
                           from r in hr.History.Records
                           where r.BatchFixName == targetBatch.LogName && r.BatchFixVersion <= 1
                           let data = BRADATOJson.DeserializeObject<RenumberChairs32BitMarch2021PatchBug.HistoryData>(r.BatchFixData)
                           from rr in data.Records
                           select rr).Distinct().ToArray();

            if (!targets.Any())
                return;

            foreach(var x in targets)
            {
                // Acts only when an object catalog with group 0 still exists at the short
                // instance; then every resource at that instance, of any type, moves back, e.g.
                // 0x90ABCDEF to 0x1234567890ABCDEF, and group 0 becomes GroupHighBit.
                if (ctx.Package.FindKey(new ResourceKey(ObjectCatalogResource.Type, 0, x.ShortInstance)) != null)
                {
                    foreach (var otherres in ctx.Package.FindAllByInstance(x.ShortInstance).Select(x => ctx.Package.FetchResource<BasicResource>(x)).ToArray())
                    {
                        ctx.Package.Remove(otherres);
                        otherres.Key.Instance = x.LongInstance;
                        if (otherres.Key.Group == 0)
                        {
                            otherres.Key.Group = CloneEngine.GroupHighBit;
                        }
                        ctx.Package.Add(otherres, DBPFCompressionType.Zlib);
                    }

                    ctx.Modified = true;
                }
            }
        }

        /// <summary>
        /// Used only for its LogName in the history query.
        /// </summary>
        private RenumberChairs32BitMarch2021PatchBug targetBatch = new RenumberChairs32BitMarch2021PatchBug();
    }
}

/*
 * Rewrites object references inside save games so they point at chair catalog entries that a
 * earlier renumbering batch fix moved between a short and a long instance. ProcessResources reads
 * the history records that fix left, keeps the pairs whose short or long instance exists in the
 * package, and turns them into an old-to-new instance map. It then walks every zone object in each
 * save, replaces any guid found in the map, and flags both the resource and the save as changed.
 * Only object catalog resources are requested from the batch framework.
 */
using EA.Draneto.Persistence;
using SolneNia.Data.IO;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared
{
    public class FixChairsMarch2021SaveGame : BatchResourceEditor
    {
        /// <summary>
        /// Only its LogName is read here, to pick out history records written by the renumbering
        /// fix.
        /// </summary>
        RenumberChairs32BitMarch2021PatchBug targetBatch = new RenumberChairs32BitMarch2021PatchBug();

        public override string TitleText => "BatchFix_FixChairsMarch2021SaveGame";

        /// <summary>
        /// Limits the batch to object catalog resources, the type whose instances the history
        /// records name.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes => new uint[] { ObjectCatalogResource.Type };

        public override void ProcessResources(BatchFixContext ctx)
        {
            // Collects old-to-new catalog instance pairs from history records left by the
            // renumbering fix at version 1 or lower. The direction depends on what the package
            // holds now: if the LongInstance is present, saves are re-pointed from short to long;
            // otherwise from long to short.
            var previousInstances = ctx.History
                .Select(hr => new { hr, h = hr.History })
                .SelectMany(a => a.h.Records, (a, r) => new { a, r })
                .Where(a => a.r.BatchFixName == targetBatch.LogName && a.r.BatchFixVersion <= 1)
                .Select(a => new
                {
                    a,
                    data = BRADATOJson.DeserializeObject<RenumberChairs32BitMarch2021PatchBug.HistoryData>(a.r.BatchFixData)
                })
                .SelectMany(a => a.data.Records, (a, rr) => new { a, rr })
                .Select(a => new
                {
                    a,
                    found = ctx.Package.FindByTypeAndInstance(ObjectCatalogResource.Type, a.rr.ShortInstance).Any()
                })
                .Select(a => new
                {
                    a,
                    foundHi = ctx.Package.FindByTypeAndInstance(ObjectCatalogResource.Type, a.a.rr.LongInstance).Any()
                })
                .Where(a => a.a.found || a.foundHi)
                .Select(a => new
                {
                    a,
                    f = a.foundHi ? a.a.a.rr.ShortInstance : a.a.a.rr.LongInstance
                })
                .Select(a => new
                {
                    a,
                    t = a.a.foundHi ? a.a.a.a.rr.LongInstance : a.a.a.a.rr.ShortInstance
                })
                .Select(a => new KeyValuePair<ulong, ulong>(a.a.f, a.t))
                .Distinct()
                .ToArray();

            // With no matching history, no save is opened for editing or marked modified.
            if (!previousInstances.Any()) return;

            // Distinct removes only identical pairs, so one old instance with two different
            // targets makes ToDictionary throw ArgumentException. For example, a record with short
            // 5 and a long instance present in the package gives the entry 5 to that long value.
            var instances = previousInstances.ToDictionary(x => x.Key, x => x.Value);

            foreach (var save in ctx.SaveGames)
            {
                var isModified = false;
                foreach (var resPointer in save.FindAllByType(ZoneObjectDataResource.Type))
                {
                    var zodr = save.FetchResource<ZoneObjectDataResource>(resPointer);
                    foreach (var ol in zodr.ZoneObjectData.objects)
                    {
                        foreach (var o in ol.objects)
                        {
                            // Each guid is looked up once, so a target that is itself a key is not
                            // followed further.
                            if (instances.ContainsKey(o.guid))
                            {
                                o.guid = instances[o.guid];
                                // Setting IsChanged on the resource and isModified for the save
                                // are separate steps: the flag marks the resource for writing,
                                // while the save is only listed once after all its zones are
                                // scanned.
                                zodr.IsChanged = true;
                                isModified = true;
                            }
                        }
                    }
                }

                if (isModified)
                {
                    // Saves with no replaced guid are left out of ModifiedSaveGames.
                    ctx.ModifiedSaveGames.Add(save);
                }
            }
        }
    }
}

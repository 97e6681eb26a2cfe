/*
 * Rewrites toddler facial data in save games so that face modifiers and sculpts keyed by adult
 * instances point to toddler instances, and those flagged as bad are dropped. BeforeRun seeds the
 * adult-to-toddler map from AgeGenderMapData and clears the bad sets. ProcessResources then
 * extends the map from each package's age/gender maps and gathers bad ids from history records of
 * FixToddlerEnabledFacePresetsBatchFix. AfterRun walks each save game and passes each human
 * toddler's protobuf facial blob through FixAttrs. It records what was removed in the save's batch
 * fix history, so a later run can restore those entries once a toddler mapping exists.
 */
using EA.Draneto.Persistence;

using ProtoBuf;

using SolneNia.Core;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.Json;


namespace SolneNia.Shared;

public class UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix : BatchResourceEditor
{
    /// <summary>
    /// Maps adult instance ids to toddler instance ids and is null until BeforeRun assigns it, so
    /// BeforeRun must run before ProcessResources, AfterRun and FixAttrs; a later entry for the
    /// same adult key overwrites an earlier one.
    /// </summary>
    private Dictionary<ulong, ulong> map;

    public override string TitleText => "BatchFix_UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix";

    public override IEnumerable<uint> ResourceTypes => new[] { BatchFixHistoryResource.Type, AgeGenderMapResource.Type };

    /// <summary>
    /// These hold ids listed as removed by earlier FixToddlerEnabledFacePresetsBatchFix runs; they
    /// are filled in ProcessResources and checked only when an id has no map entry.
    /// </summary>
    public HashSet<ulong> badMods = new (), badSculpts = new ();

    public List<FixToddlerEnabledFacePresetsBatchFix.ToddlerSculptModDisableData> removals = new ();

    /// <summary>
    /// Holds one removed entry as stored in the history JSON; Amount is set only for modifiers, so
    /// sculpt entries keep 0.
    /// </summary>
    public class RemovalInfo
    {
        public string Name { get; set; }
        public ulong Id { get; set; }

        public float Amount { get; set; }
    }

    public class SimRemovalInfo
    {
        public ulong SimID { get; set; }    
        public List<RemovalInfo> Sculpts { get; set; } = new ();
        public List<RemovalInfo> Mods { get; set; } = new ();

    }

    /// <summary>
    /// This root object is serialized into this fix's history record for each save and read back in
    /// AfterRun on later runs.
    /// </summary>
    public class ToddlerSculptModSaveGameRemovalData
    {
        public List<SimRemovalInfo> SimRemovalInfoList { get; set; } = new ();

    }

    /// <summary>
    /// Opens the package at path a and returns, boxed, true when it holds no BlendGeometryResource
    /// entries.
    /// </summary>
    public override object? ComparePackage(string a)
    {
        IDBPFPackage package = new DBPFPackage(a, true, null, null, null);
        return package.FindAllByType(BlendGeometryResource.Type).Any() == false;
    }

    public override void BeforeRun()
    {
        map = AgeGenderMapData.GetAdultToToddlers();
        badMods.Clear();
        badSculpts.Clear();
    }

    private bool FixAttrs(SimRemovalInfo removalData, List<SimRemovalInfo> previousRemovals, byte[] attr, List<string> changes, out byte[]? @fixed)
    {
        @fixed = null;
        
        bool anyChanged = false;
        BlobSimFacialCustomizationData data = Serializer.Deserialize<BlobSimFacialCustomizationData>(new MemoryStream(attr));

        // Iterates a snapshot so that Remove on the live list does not break enumeration.
        foreach (var mod in data.face_modifiers.ToArray())
        {
            if (map.TryGetValue(mod.key, out var resMod))
            {
                changes.Add($"Downgrading bad modifier {CASResourceNameLookup.GetName(mod.key)} => {CASResourceNameLookup.GetName(resMod)}");
                mod.key = resMod;
                anyChanged = true;
            }
            else if (badMods.Contains(mod.key))
            {
                changes.Add($"Removed bad modifier {mod.key:X16}");
                data.face_modifiers.Remove(mod);
                removalData.Mods.Add(new RemovalInfo { Amount = mod.amount, Id = mod.key });
                anyChanged = true;
            }
        }

        // Restores modifiers taken out in earlier runs once the map gives a toddler counterpart,
        // reusing the stored amount; the Any check stops a second copy when that key is already
        // present.
        var remMods = previousRemovals.SelectMany(x => x.Mods);
        foreach (var rem in remMods)
        {
            if (map.TryGetValue(rem.Id, out var newMod))
            {
                if (!data.face_modifiers.Any(x=>x.key == newMod))
                {
                    data.face_modifiers.Add(new BlobSimFacialCustomizationData.Modifier() { key = newMod, amount = rem.Amount });
                    changes.Add($"Updated previously removed bad modifier {rem.Id:X16} => {newMod:X16}");
                    anyChanged = true;
                } 
                
            }
        }


        // Works on a copy and writes it back only if something changed, so a null sculpts array
        // stays null when nothing applies.
        var sculpts = data.sculpts?.ToList() ?? new List<ulong>();
        var sculptChanged = false;

        for (int i = 0; i < sculpts.Count; i++)
        {
            var sculpt = sculpts[i];
            if (map.TryGetValue(sculpt, out var resSculpt))
            {
                changes.Add($"Fixing bad sculpt {CASResourceNameLookup.GetName(sculpt)} => {CASResourceNameLookup.GetName(resSculpt)}");
                sculpts[i] = resSculpt;
                sculptChanged = true;
            }
            else if (badSculpts.Contains(sculpt))
            {
                sculptChanged = true;
                sculpts.Remove(sculpt);
                // Removal shifts later items left, so stepping back rechecks the same index: with
                // [S1, B, S2], removing B at index 1 leaves [S1, S2], and the next pass looks at
                // S2 at index 1.
                i--;
                changes.Add($"Removed bad sculpt {sculpt:X16}");
                removalData.Sculpts.Add(new RemovalInfo { Id = sculpt });

            }
        }

        // Distinct keeps one id even if several earlier records list it, and the Contains check
        // still prevents adding an id already in the list.
        var remSculpts = previousRemovals.SelectMany(x => x.Sculpts).Select(x => x.Id).Distinct();
        foreach (var rem in remSculpts)
        {
            if (map.TryGetValue(rem, out var newMod))
            {
                if (!sculpts.Contains(newMod))
                {
                    sculpts.Add(newMod);
                    changes.Add($"Updated previously removed bad sculpt {rem:X16} => {newMod:X16}");
                    sculptChanged= true;
                }

            }
        }


        if (sculptChanged) 
        {
            data.sculpts = sculpts.ToArray();
            anyChanged = true;
        }

        if (anyChanged) 
        {
            using var mem = new MemoryStream();
            Serializer.Serialize(mem, data);
            mem.Position = 0;
            @fixed = mem.ToArray();
            return true;
        }
        return false;
    }

    public override void AfterRun(BatchFixContext ctx)
    {
        base.AfterRun(ctx);

        // Save games are processed oldest first by last write time.
        foreach (var save in ctx.SaveGames.OrderBy(x=> File.GetLastWriteTime(x.Filename)))
        {
            var allPrev = new List<ToddlerSculptModSaveGameRemovalData>();
            var currentSaveData = new ToddlerSculptModSaveGameRemovalData();

            // Reads earlier removals only from records whose name is this class name with BatchFix
            // stripped, which gives UpdateSaveGamesForFixedToddlerEnabledFacePresets; a record
            // whose JSON fails to parse is logged and skipped.
            foreach (var i in save.FindAllByType(BatchFixHistoryResource.Type).Select(x => save.FetchResource<BatchFixHistoryResource>(x)).SelectMany(x => x.History.Records).Where(x => x.BatchFixName == nameof(UpdateSaveGamesForFixedToddlerEnabledFacePresetsBatchFix).Replace("BatchFix", "") && string.IsNullOrWhiteSpace(x.BatchFixData) == false))
            {

                try
                { allPrev.Add(BRADATOJson.DeserializeObject<ToddlerSculptModSaveGameRemovalData>(i.BatchFixData)); }
                catch(Exception e) { Logging.BRADATOLog.Instance.Log(e); }
            }

            bool changed = false;

            foreach (var r in save.FindAllByType(SaveGameDataResource.Type).Select(x=> save.FetchResource<SaveGameDataResource>(x)).ToArray())
            {
                foreach (var sim in r.SaveGameData.sims)
                {
                    // Only human toddlers are touched, with the age decoded through
                    // AgeGenderFlags.
                    if (sim.extended_species == (uint)Species.Human && new AgeGenderFlags(sim.age).Toddler)
                    {
                        var changes = new List<string>();

                        var removedData = new SimRemovalInfo() { SimID = sim.sim_id };
                        // Gathers every earlier removal for this sim across all prior records, so
                        // an entry removed in any previous run can be restored.
                        var prevSimRemovals = allPrev.SelectMany(x => x.SimRemovalInfoList).Where(x => x.SimID == sim.sim_id).ToList();

                        if (FixAttrs(removedData, prevSimRemovals, sim.facial_attr, changes, out byte[]? fixedAttrs))
                        {
                            sim.facial_attr = fixedAttrs;
                            changed = true;
                            r.IsChanged = true;
                        }
                        if (changes.Any())
                        {
                            ctx.Log.AppendLine($"{sim.first_name} {sim.last_name}");
                            foreach (var c in changes)
                                ctx.Log.AppendLine(c);
                          
                        }

                        // Only sims that lost something in this run are recorded; remapped or
                        // restored entries are not stored.
                        if (removedData.Mods.Any() || removedData.Sculpts.Any())
                        {
                            currentSaveData.SimRemovalInfoList.Add(removedData);
                        }
                    }

                }

                if (currentSaveData.SimRemovalInfoList.Any())
                {
                    // Writes the collected removals into the save's history under this fix's name,
                    // which is what the filter above reads on the next run.
                    BatchFixRunner.LogBatchFixToPackage(this, save, currentSaveData);
                }

                if (changed && !ctx.ModifiedSaveGames.Contains(save))
                    ctx.ModifiedSaveGames.Add(save);
            }
        }
    }

    public override void ProcessResources(BatchFixContext ctx)
    {
        foreach (var file in ctx.ResourceHandles)
        {
            if (file.Type == BatchFixHistoryResource.Type)
            {
                // Gathers bad ids only from records named FixToddlerEnabledFacePresets, the class
                // name with BatchFix stripped; malformed data is logged and skipped.
                foreach (var history in ctx.Package.FetchResource<BatchFixHistoryResource>(file).History.Records.Where(x => x.BatchFixName == nameof(FixToddlerEnabledFacePresetsBatchFix).Replace("BatchFix", "")))
                {
                    if (!string.IsNullOrWhiteSpace(history.BatchFixData))
                    {
                        try
                        {
                            var removalData = BRADATOJson.DeserializeObject<FixToddlerEnabledFacePresetsBatchFix.ToddlerSculptModDisableData>(history.BatchFixData);
                            foreach (var mod in removalData.Mods)
                            {
                                badMods.Add(mod);
                            }
                            foreach (var sculpt in removalData.Sculpts)
                            {
                                badSculpts.Add(sculpt);
                            }
                        }
                        catch (Exception e)
                        {
                            Logging.BRADATOLog.Instance.Log(e);
                        }
                    }
                }
            }
            else if (file.Type == AgeGenderMapResource.Type)
            {
                var res = ctx.Package.FetchResource<AgeGenderMapResource>(file);
                // Unlike AgeGenderMapData, this pairs every human adult set with the first human
                // toddler set regardless of gender and keeps MaxValue instances.
                var adults = res.Sets.Where(x=> x.AgeGenderFlags.Adult && x.Species == Species.Human);
                var toddlers = res.Sets.FirstOrDefault(x=> x.AgeGenderFlags.Toddler && x.Species == Species.Human);
                if (toddlers == null)
                    continue;

                foreach (var adult in adults)
                {
                    // Zip pairs by index and stops at the shorter list: adult [A0, A1, A2] with
                    // toddler [T0, T1] maps A0 to T0 and A1 to T1, leaving A2 unmapped.
                    foreach (var pair in adult.Instances.Zip(toddlers.Instances, (a, b) => Tuple.Create(a, b)).Select(x=> Tuple.Create(x.Item1.Instance, x.Item2.Instance)))
                    {
                        map[pair.Item1] = pair.Item2;
                    }
                }

            }
        }
    }
}

/*
 * Repairs face presets that are enabled for both adults and toddlers, working one package at a
 * time. A mode is picked by the constructor's region: fix presets of one region, fix every region,
 * or disable them. Before each package, the history records of earlier runs are read back, so a
 * preset that an earlier run disabled can still be fixed. Fixing gives the adult preset a toddler
 * copy through ToddlerPresetFixer. Disabling clears the toddler flag and stores the preset and its
 * unmapped parts as JSON run data.
 */
using BRADATO;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Package;
using SolneNia.Data.Util;
using SolneNia.Resources;
using SolneNia.UI.Cheats.Batch;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared
{
    public class FixToddlerEnabledFacePresetsBatchFix : BatchResourceEditor
    {
        /// <summary>
        /// JSON payload of a disabling run; both this fix and the generate command read its Presets
        /// list back from history records.
        /// </summary>
        public class ToddlerSculptModDisableData
        {
            public List<ulong> Sculpts { get; set; } = new List<ulong>();
            public List<ulong> Mods { get; set; } = new List<ulong>();
            public List<ulong> Presets { get; set; } = new List<ulong>();
        }
        private Dictionary<ulong, ulong> map;
        /// <summary>
        /// INVALID selects disable mode, ushort.MaxValue selects fixing every region, and any other
        /// value fixes only presets of that region.
        /// </summary>
        private readonly SimRegion simRegion;

        public FixToddlerEnabledFacePresetsBatchFix(SimRegion simRegion)
        {
            this.simRegion = simRegion;
        }

        /// <summary>
        /// For a single region the name keeps the enum's first letter and lowercases the rest, e.g.
        /// NORMAL_FIGURE gives "BatchFix_ToddlerPresetPatchBugs_Normal_figure".
        /// </summary>
        public override string TitleText =>
            simRegion switch
            {
                SimRegion.INVALID => $"BatchFix_ToddlerPresetPatchBugs_DisableUnfixed",
                (SimRegion)ushort.MaxValue => $"BatchFix_ToddlerPresetPatchBugs_UpdateAll",
                _ => $"BatchFix_ToddlerPresetPatchBugs_" + simRegion.ToString().Substring(0, 1) + simRegion.ToString().Substring(1).ToLower()
            };

        /// <summary>
        /// Only CASPreset resources are handed to ProcessResources.
        /// </summary>
        public override IEnumerable<uint> ResourceTypes => new[] { CASPreset.Type };

        public override Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            string message = $"This is an experimental batch fix.\n      Please keep your backup files until after you confirm that all modified packages are working in the game.";
            return window.ConfirmAsync(message);
        }

        public override void BeforeRun()
        {
            base.BeforeRun();
            // Loaded once before any package is processed.
            map = AgeGenderMapData.GetAdultToToddlers();
        }

        public override void ProcessResources(BatchFixContext ctx)
        {
            PackageResourceProvider provider = new PackageResourceProvider(ctx.Package);
            List<ulong> toRemoveMods = new List<ulong>();
            List<ulong> toRemoveSculpts = new List<ulong>();
            List<ulong> toRemovePresets = new List<ulong>();
            // Collects the preset instances that earlier disabling runs of this fix recorded in
            // this package; records of other fixes, blank data and JSON that yields null are
            // dropped.
            List<ulong> toddlerEnabledPresets = provider
                .FindAllByType(BatchFixHistoryResource.Type)
                .Select(x => x.Data<BatchFixHistoryResource>())
                .SelectMany(x => x.History.Records)
                .Where(x => x.BatchFixName == nameof(FixToddlerEnabledFacePresetsBatchFix).Replace("BatchFix", ""))
                .Where(x => !string.IsNullOrWhiteSpace(x.BatchFixData))
                .Select(x => BRADATOJson.DeserializeObject<ToddlerSculptModDisableData>(x.BatchFixData))
                .Where(x => x != null)
                .SelectMany(x => x.Presets)
                .ToList();
            // A fresh dictionary for each package; the fixer adds each clone it makes, so later
            // presets in the same package reuse those clones instead of cloning again.
            Dictionary<ulong, ulong> adults = AgeGenderMapData.GetAdultToToddlers();
            provider.All<AgeGenderMapResource>();
            // Iterates over a snapshot, since fixing adds new resources to the package during the
            // loop.
            foreach (CASPreset preset in ctx.Resources<CASPreset>().ToArray())
            {
                bool wasPatched = toddlerEnabledPresets.Contains(preset.Key.Instance);
                if (preset.Region <= SimRegion.NORMAL_FIGURE)
                {
                    // A preset qualifies if it still has the toddler flag, or if an earlier run
                    // disabled it and this is a fixing mode. Presets that already have a toddler
                    // copy are skipped.
                    if ((preset.AgeGenderFlags.Toddler || (wasPatched && simRegion != SimRegion.INVALID)) && !ToddlerPresetFixer.AlreadyFixed(ctx.Package, preset))
                    {
                        // Presets without the adult flag are left as they are.
                        if (preset.AgeGenderFlags.Adult)
                        {
                            // The toddler flag is cleared only where the preset is fixed or
                            // disabled; a preset of another region keeps it for its own run.
                            if (preset.Region == simRegion || simRegion == (SimRegion)ushort.MaxValue)
                            {
                                preset.AgeGenderFlags.Toddler = false;
                                FixMethod = "Fixed";
                                // The fixer works on a copy under a derived instance; the preset
                                // handled here stays adult-only after its flag is cleared.
                                var res = new ToddlerPresetFixer(preset, adults).ToddlerizePreset(ctx.Package, true);
                                ctx.Modified = true;
                            }
                            else if (simRegion == SimRegion.INVALID)
                            {
                                preset.AgeGenderFlags.Toddler = false;
                                FixMethod = "Disabled";
                                // Disabling creates no copy; it only records the preset and each
                                // unmapped modifier and sculpt instance, each one at most once per
                                // package.
                                toRemovePresets.Add(preset.Key.Instance);
                                foreach (var mod in preset.Modifiers)
                                {
                                    if (!adults.ContainsKey(mod.Instance) && !toRemoveMods.Contains(mod.Instance))
                                        toRemoveMods.Add(mod.Instance);
                                }
                                foreach (var mod in preset.Sculpts)
                                {
                                    if (!adults.ContainsKey(mod.Instance) && !toRemoveSculpts.Contains(mod.Instance))
                                        toRemoveSculpts.Add(mod.Instance);
                                }
                                ctx.Modified = true;
                            }
                        }
                    }
                }
            }
            // History data is written whenever a preset was disabled, also one whose parts are
            // all mapped, so the fixing modes find it again.
            if (toRemoveMods.Any() || toRemoveSculpts.Any() || toRemovePresets.Any())
            {
                ctx.Data = new ToddlerSculptModDisableData
                {
                    Sculpts = toRemoveSculpts,
                    Mods = toRemoveMods,
                    Presets = toRemovePresets
                };
            }
        }
    }
}

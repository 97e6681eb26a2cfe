/*
 * Runs the toddler preset fix over every face preset in the open package, with no region filter. A
 * preset qualifies when it has the adult flag, has a region value up to NORMAL_FIGURE, and either
 * still has the toddler flag or was disabled by an earlier run of the batch fix. Each qualifying
 * preset loses its toddler flag and gets a toddler copy with cloned geometry. The number of
 * updated presets is then shown, zero included.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Shared.Common;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared
{
    public class GenerateToddlerFacePresetFromAdultPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Reads the preset instances that earlier disabling runs of the batch fix stored as
            // JSON history data in this package.
            List<ulong> toddlerEnabledPresets = d.PackageSource
                .FindAllByType(BatchFixHistoryResource.Type)
                .Select(x => x.Data<BatchFixHistoryResource>())
                .SelectMany(x => x.History.Records)
                .Where(x => x.BatchFixName == nameof(FixToddlerEnabledFacePresetsBatchFix).Replace("BatchFix", ""))
                .Where(x => !string.IsNullOrWhiteSpace(x.BatchFixData))
                .Select(x => BRADATOJson.DeserializeObject<FixToddlerEnabledFacePresetsBatchFix.ToddlerSculptModDisableData>(x.BatchFixData))
                .SelectMany(x => x.Presets)
                .ToList();
            // One dictionary is shared by all presets, so clones recorded by one fixer are reused
            // by the next.
            var adults = AgeGenderMapData.GetAdultToToddlers();
            var resources = d.PackageSource.FindAllByType(CASPreset.Type).Select(x => x.Data<CASPreset>()).ToArray();
            int count = 0;
            foreach (CASPreset preset in resources)
            {
                if (preset.Region <= SimRegion.NORMAL_FIGURE)
                {
                    // Unlike the batch fix, this does not check whether a toddler copy already
                    // exists.
                    if (preset.AgeGenderFlags.Toddler || toddlerEnabledPresets.Contains(preset.Key.Instance))
                    {
                        if (preset.AgeGenderFlags.Adult)
                        {
                            count++;
                            preset.AgeGenderFlags.Toddler = false;
                            var fixer = new ToddlerPresetFixer(preset, adults);
                            fixer.ToddlerizePreset(d.Package, true);
                        }
                    }
                }
            }
            if (count > 0)
            {
                d.Window.Alert($"Updated {count} presets");
            }
            else
            {
                d.Window.Alert($"Updated {count} presets");
            }
        }
    }
}

/*
 * Collects the distinct custom values set for geometry_state entries in merged object tuning,
 * sorts them, and writes them as an indented JSON array to a text file the user chooses. It runs
 * as a developer list cheat code, and nothing is written when the save dialog reports a false
 * result.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Tuning;
using SolneNia.TuningEditor.Data;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("list.geostates", Flags = CheatCodeFlags.Developer | CheatCodeFlags.List, Description = "Generates a list of all geometry states referenced in tuning.")]
    public class ListGeostatesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var tunings = AppModel.Instance.GameFiles.FindAllByType(CombinedBinaryTuningResource.Type)
                .Select(x => x.Data<CombinedBinaryTuningResource>()).ToArray();

            var geostates = new List<string>();


            // Only tuning instances of type object feed the merge below.
            var list = CombinedTuning.ExtractTuningInstanceNames(AppModel.Instance.GameFileTable.TuningItems)
                .Where(x => x.Type == "object").ToArray();

            foreach (var merged in CombinedTuning.ExtractMergedTuning(true, list, AppModel.Instance.GlobalStringTable, AppModel.Instance.GameFileTable).ToArray())
            {
                // For each element whose n attribute is geometry_state, this takes the value of
                // its first descendant named set_to_custom_value; null or empty values are
                // dropped.
                foreach (var matstate in merged.Descendants()
                             .Where(g => g.Attribute("n")?.Value == "geometry_state")
                             .Select(g => g.Descendants().FirstOrDefault(x => x.Attribute("n")?.Value == "set_to_custom_value")?.Value).Distinct()
                             .Where(x => !string.IsNullOrEmpty(x))
                             .ToArray())
                {
                    // Distinct only removes repeats within one merged tree, so this check keeps
                    // the list unique across trees: a value found in two objects is stored once.
                    if (!geostates.Contains(matstate))
                        geostates.Add(matstate);
                }
            }
            // Sorting with the default string comparer makes the output order independent of
            // tuning order.
            geostates.Sort();

            var saveResult = d.Window.GetSaveFilepath(FilePickerOptions.Text());
            if (saveResult.Result)
            {
                using (var file = File.CreateText(saveResult.FileName))
                {
                    file.Write(JsonConvert.SerializeObject(geostates, Formatting.Indented));
                }
            }
        }
    }
}

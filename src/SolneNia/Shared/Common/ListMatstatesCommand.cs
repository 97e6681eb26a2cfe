/*
 * Gathers every distinct custom value set for material_state entries in merged object tuning,
 * sorts them, and saves them as an indented JSON array to a user-chosen text file. It is a
 * developer list cheat code. The merged tuning comes from CombinedTuning, not from the parsed
 * documents built first, and nothing is written if the save dialog returns a false result.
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
    [StudioCheatCode("list.materialstates", Flags = CheatCodeFlags.Developer | CheatCodeFlags.List, Description = "Generates a list of all material states referenced in tuning.")]
    public class ListMatstatesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var tunings = AppModel.Instance.GameFiles.FindAllByType(CombinedBinaryTuningResource.Type)
                .Select(x => x.Data<CombinedBinaryTuningResource>()).ToArray();

            var matstates = new List<string>();
            var xmls = new List<XDocument>();
            foreach (var tuning in tunings)
            {
                var doc = XDocument.Parse(tuning.XmlText);
                doc.Root.Add(new XAttribute(XName.Get("solneniagroup"), "0"));
                xmls.Add(doc);
            }


            var list = CombinedTuning.ExtractTuningInstanceNames(AppModel.Instance.GameFileTable.TuningItems)
                .Where(x => x.Type == "object").ToArray();

            // The merge covers only the object-type instance names from the filter above.
            foreach (var merged in CombinedTuning.ExtractMergedTuning(true, list, AppModel.Instance.GlobalStringTable, AppModel.Instance.GameFileTable).ToArray())
            {
                // Matches elements whose n attribute is material_state and takes the value of the
                // first descendant named set_to_custom_value; missing or empty values are filtered
                // out.
                foreach (var matstate in merged.Descendants()
                             .Where(g => g.Attribute("n")?.Value == "material_state")
                             .Select(g => g.Descendants().FirstOrDefault(x => x.Attribute("n")?.Value == "set_to_custom_value")?.Value).Distinct()
                             .Where(x => !string.IsNullOrEmpty(x))
                             .ToArray())
                {
                    // The per-tree Distinct does not span trees, so this check stops a value
                    // shared by two objects from being listed twice.
                    if (!matstates.Contains(matstate))
                        matstates.Add(matstate);
                }
            }
            // The default comparer sorts the list, so the file's order does not depend on the
            // order of the merge.
            matstates.Sort();

            var saveResult = d.Window.GetSaveFilepath(FilePickerOptions.Text());
            if (saveResult.Result)
            {
                using (var file = File.CreateText(saveResult.FileName))
                {
                    file.Write(JsonConvert.SerializeObject(matstates, Formatting.Indented));
                }
            }
        }
    }
}

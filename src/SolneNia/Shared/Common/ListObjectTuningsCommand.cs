/*
 * Lists every object definition in the game files, sorted by name, with its tuning ID and tuning,
 * and shows the result as JSON in an info window.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.Generic;
using System.Linq;
using SolneNia.Data.IO.Json;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode(
    command: "objects.list_tunings",
        Flags = CheatCodeFlags.Developer | CheatCodeFlags.List,
        Description = "Generates a list of all of the objects in game and and the tuning it uses. Used to compare pre-patch to post patch tunings in case some have been changed or removed.",
        MenuDeprecatedMessage = new[] { "menu_tools_generate_list", "menu_tools_generate_list_object_tuning" }
    )]
    public class ListObjectTuningsCommand : StudioPackageCommand
    {
        // The document and args are ignored; only the shared game files are read.
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            // Each resource is decoded as an ObjectDefinitionResource, and the anonymous type's
            // property names become the JSON keys Name, TuningID and Tuning.
            var data = AppModel.Instance.GameFiles
                .FindAllByType(ObjectDefinitionResource.Type)
                .Select(x => x.Data<ObjectDefinitionResource>())
                .OrderBy(x => x.Name)
                .Select(x => new { Name = x.Name, TuningID = x.TuningId, Tuning = x.Tuning })
                .ToArray();

            d.Window.ShowInfo(BRADATOJson.SerializeObject(data), "Tuning Instances");
        }
    }
}

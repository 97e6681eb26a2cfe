/*
 * Lists every cached audio configuration, sorted by name, as its instance in hex, its text form,
 * and the file it came from. The file is looked up in the global files by type, group 0 and
 * instance. It is left blank when the handle is not from a filetable.
 */
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Resources;
using SolneNia.Shared.Cache;
using SolneNia.Shared.IO.Audio;
using System.Linq;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("list.sounds", Flags = CheatCodeFlags.List, Description = "Generates a list of all sound effects in the game.", MenuDeprecatedMessage = new[]
    {
        "menu_tools_generate_list",
        "menu_tools_generate_list_sounds"
    })]
    public class SoundList : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var configs = AudioConfigurationCache.Instance.Get().OrderBy(x => x.name);
            var gf = AppModel.Instance.GlobalFiles;
            var stb = new StringBuilder();
            foreach (var config in configs)
            {
                var fileName = (gf.Find(AudioConfigurationResource.Type, 0, config.instance) as FiletableResourceProvider.FiletableResourceHandle)?.Source ?? "";
                // Instances are padded to 16 hex digits and columns are separated by tabs, so the
                // list can be pasted into a spreadsheet.
                stb.AppendLine($"{config.instance:X16}\t {config}\t\t{fileName}");
            }
            d.Window.ShowInfo(stb.ToString(), "Sound List");
        }
    }
}

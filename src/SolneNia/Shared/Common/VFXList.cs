/*
 * Shows the names of all visual effects known to the VFX name lookup, one per line, in sorted
 * order.
 */
using SolneNia.IO.VFX;
using SolneNia.Resources;
using System.Collections.Generic;
using System.Text;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("list.vfx", Flags = CheatCodeFlags.List, Description = "Generates a list of all visual effects in the game.", MenuDeprecatedMessage = new[]
    {
        "menu_tools_generate_list",
        "menu_tools_generate_list_vfx"
    })]
    public class VFXList : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var sb = new StringBuilder();

            // The names are copied into a list so they can be sorted without touching the lookup.
            // Duplicate names are kept.
            var effectNames = new List<string>(VFXNameLookup.Map.Values);
            // List.Sort with no comparer uses the default string comparer, which depends on the
            // culture.
            effectNames.Sort();

            foreach (var name in effectNames)
            {
                sb.AppendLine(name);
            }

            d.Window.ShowInfo(sb.ToString(), "VFX List");
        }
    }
}

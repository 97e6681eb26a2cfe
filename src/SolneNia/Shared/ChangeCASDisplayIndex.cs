/*
 * Writes one user-chosen number into the display index of every CAS part resource in a batch.
 * ConfirmWarnings prompts for the number and stores it in Index, and ProcessResources then applies
 * it; Index stays 0 until a prompt succeeds.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Core;
using SolneNia.Shared;
using SolneNia.UI.Cheats.Batch;
using System;
using System.Threading.Tasks;

namespace SolneNia.Shared
{
    public class ChangeCASDisplayIndex : BatchResourceEditor
    {
        public override string TitleText => SolneNia.Resources.Strings.BatchEdit_ChangeCASDisplayIndex;

        public override System.Collections.Generic.IEnumerable<uint> ResourceTypes
        {
            get
            {
                yield return CASPartResource.Type;
            }
        }

        public float Index { get; private set; }

        public override void ProcessResources(BatchFixContext ctx)
        {
            foreach (var res in ctx.Resources<CASPartResource>())
            {
                // Exact float comparison, so ctx.Modified is raised only when some part really
                // changes.
                if (res.DisplayIndex != Index)
                {
                    res.DisplayIndex = Index;
                    ctx.Modified = true;
                }
            }
        }

        public override async Task<bool> ConfirmWarnings(IWindow window, string path)
        {
            // Refuses the mods folder itself, compared case-insensitively; a null EAModsFolder
            // never matches.
            if (path.ToLower() == AppGlobals.EAModsFolder?.ToLower())
            {
                window.Alert(SolneNia.Resources.Strings.Error_RequiresSubfolderOfMods, null);
                return false;
            }

            // prompt for number
            string input;
            float result;
            // Repeats until float.TryParse accepts the text under the current culture; a null
            // answer cancels the batch.
            do
            {
                input = await window.Prompt(SolneNia.Resources.Strings.BatchEdit_ChangeCASDisplayIndex_Prompt, "");
                if (input == null)
                    return false;
            } while (!float.TryParse(input, out result));

            Index = result;

            return true;
        }
    }
}

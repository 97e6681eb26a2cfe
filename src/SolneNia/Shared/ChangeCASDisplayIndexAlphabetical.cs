/*
 * Batch edit that gives CAS part resources display indexes rising in steps of 0.001 from a number
 * the user enters. ConfirmWarnings must run first: it rejects the top mods folder and sets the
 * starting Index. Each ProcessResources call then writes the current Index to every CAS part it
 * receives, and advances Index only if that call saw at least one part.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Resources;

namespace SolneNia.Shared;

public class ChangeCASDisplayIndexAlphabetical : SolneNia.UI.Cheats.Batch.BatchResourceEditor {
    public ChangeCASDisplayIndexAlphabetical() {}

    public override string TitleText => Strings.BatchEdit_ChangeCASDisplayIndexAlphabetical;
    public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };
    public decimal Index { get; private set; }
    public override void ProcessResources(BatchFixContext ctx) {
        var first = false;
        // The decimal Index becomes the nearest float, so a value such as 5.001 is stored and
        // compared only approximately.
        var d_index = (float) Index;
        foreach (var y in ctx.Resources<CASPartResource>()) {
            if (y.DisplayIndex != d_index) {
                y.DisplayIndex = d_index;
                ctx.Modified = true;
            }
            first = true;
        }

        // A call with no CAS parts leaves Index unchanged. With a start of 5, successive calls
        // that have parts write 5, then 5.001, then 5.002.
        if (first) {
            Index += 0.001M;
        }
    }
    public override async Task<bool> ConfirmWarnings(IWindow window, string path) {
        if (path.ToLower() == AppGlobals.EAModsFolder?.ToLower()) {
            window.Alert(Strings.Error_RequiresSubfolderOfMods, null);
            return false;
        }
        // Prompts again until the input parses as a decimal. A null answer from the prompt cancels
        // the edit by returning false.
        while (true) {
            var input = await window.Prompt(Strings.BatchEdit_ChangeCASDisplayIndex_Prompt, "");
            if (input == null) return false;
            bool success = decimal.TryParse(input, out decimal result);
            if (success) {
                Index = result;
                return true;
            }
        }
    }
    public override bool Alphabetical => true;
}

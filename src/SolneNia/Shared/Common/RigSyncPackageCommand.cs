/*
 * Registers the "rigsync" cheat code. For an object view model it calls RigSync(true) on each rig
 * and then alerts done; for any other view model nothing happens and no alert appears.
 */
using SolneNia.Resources;
using SolneNia.ViewModels;
using System;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("rigsync", Flags = CheatCodeFlags.Package | CheatCodeFlags.Objects, Description = "Syncs changes made in the rig resource to the slot resource. The Rig/Slot editor does this automatically after each change now.", MenuDeprecatedMessage = new[] { "Studio", "editor_rig_slots" })]
    public class RigSyncPackageCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var cc = d.StudioViewModel as ObjectCustomContentViewModel;
            if (cc != null)
            {
                // Every rig of the object is synced, not only the selected one.
                foreach (var rig in cc.Rigs)
                {
                    rig.RigSync(true);
                }

                d.Window.Alert(Strings.generic_done);
            }
        }

    }
}

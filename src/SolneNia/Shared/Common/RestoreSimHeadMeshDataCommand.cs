/*
 * Registers the "headfixer" cheat code. For a CAS part, it calls CASHeadFixer.FixHead with the
 * part resource, the global files and the package source, passing true for all three remaining
 * flags. Other view models are ignored and no alert is shown.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.ViewModels.CAS;
using System;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("headfixer", Flags = CheatCodeFlags.Package | CheatCodeFlags.CAS, Description = "Attempts to reconstruct data lost from editing the Sim head mesh. Only try this if you are making a head replacement.", MenuDeprecatedMessage = new[] { "Studio", "editor_mesh_header" })]
    public class RestoreSimHeadMeshDataCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.StudioViewModel is CASStandalone cas)
            {
                CASHeadFixer.FixHead(cas.PartResource, d.App.GlobalFiles, d.PackageSource, true, true, true);
            }
        }
    }
}

/*
 * Clears the geometry states of each object mesh in the selected LOD level. No alert follows, and
 * without an ObjectCustomContentViewModel nothing happens.
 */
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class RemoveGeostatesCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            var cc = d?.StudioViewModel as ObjectCustomContentViewModel;
            if (cc == null)
            {
                return;
            }

            foreach (var mesh in cc.SelectedLodLevel.Meshes.OfType<ObjectMeshItem>())
            {
                mesh.Mesh.GeometryStates.Clear();
            }
        }
    }
}

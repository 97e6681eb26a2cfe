/*
 * Builds a text report of each object mesh in the selected LOD level: the mesh summary, its detail
 * string and each of its geometry states. The report is shown in an info window. Nothing is shown
 * unless the document holds an ObjectCustomContentViewModel.
 */
using SolneNia.ViewModels;
using System.Linq;
using System.Text;

namespace SolneNia.Shared.Common
{
    public class GeostateInfoCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            StringBuilder info = new StringBuilder();

            var cc = d?.StudioViewModel as ObjectCustomContentViewModel;
            if (cc == null)
            {
                return;
            }

            // OfType skips mesh items that are not ObjectMeshItem.
            foreach (var mesh in cc.SelectedLodLevel.Meshes.OfType<ObjectMeshItem>())
            {
                info.AppendLine("Mesh:");
                info.AppendLine(mesh.Mesh.ToString());
                info.AppendLine(mesh.Mesh.ToDetailString());
                info.AppendLine("Geostates:");
                foreach (var state in mesh.Mesh.GeometryStates)
                {
                    info.AppendLine(state.ToString());
                }
                // A separator line closes each mesh's block so that several meshes stay readable.
                info.AppendLine("=======================================================");
            }

            AppModel.Instance.HomeWindow.ShowInfo(info.ToString(), "Geostate Info", "Info:");
        }
    }
}

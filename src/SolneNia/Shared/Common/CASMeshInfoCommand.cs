/*
 * Shows, for the CAS mesh open in the current document, each level of detail followed by each
 * part's geometry key and vertex colour summary. Documents whose view model is not a standalone
 * CAS view are silently ignored.
 */
using SolneNia.Resources;
using SolneNia.ViewModels.CAS;

namespace SolneNia.Shared.Common
{
    [StudioCheatCode("cas.mesh.info", Flags = CheatCodeFlags.Package | CheatCodeFlags.CAS, Description = "Displays a summary of vertex colors used in a CAS mesh.")]
    public class CASMeshInfoCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            if (d.StudioViewModel is CASStandalone casVM)
            {
                var stb = new System.Text.StringBuilder();
                foreach (var lod in casVM.Lods)
                {
                    // The layout is the LOD name, then for each part its key and summary followed
                    // by a blank line, with one extra blank line after each LOD.
                    stb.AppendLine($"{lod.LodName}");
                    foreach (var part in lod.Parts)
                    {
                        stb.AppendLine($"{part.GeometryKey}");
                        stb.AppendLine(part.Geometry.VertexColorSummary);
                        stb.AppendLine();
                    }
                    stb.AppendLine();
                }
                d.Window.ShowInfo(stb.ToString(), "CAS Mesh Info");
            }
        }
    }
}

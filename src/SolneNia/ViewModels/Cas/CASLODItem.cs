/*
 * Wraps one level of detail of a CAS part for viewing and for a round trip through Blender. Parts
 * and States are built lazily from the level's model keys and cached. ExportMesh writes each
 * part's geometry and the swatch's default texture to a temporary folder and hands them to the
 * Blender helper. ImportMesh reads the edited geometry back into the matching local resources and
 * then runs the normal, stitch and head passes over the CAS part. Both methods clear the part
 * cache first so Parts is rebuilt from the current LOD data.
 */
using SolneNia.Blender;
using SolneNia.Data;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Images;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Rendering;
using SolneNia.Util;
using SolneNia.ViewModels.Generic;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace SolneNia.ViewModels.CAS;

/// <summary>
/// A view model for a single LOD of a standalone CAS item; its parent and root are both expected to
/// be a CASStandalone, and the casts below throw if they are not.
/// </summary>
public class CASLODItem : Sims4CustomContent, IExportMesh, ILevelOfDetail
{
    public CASStandalone Prototype => (CASStandalone)Parent!;

    public int Level => lod.Level;

    public CASLODItem(IResourceProvider? remoteSource, IDBPFPackage? localPackage, CASStandalone parent, CASPartLod lod) : base(parent.Window, remoteSource, localPackage, parent)
    {
        this.lod = lod;
    }

    public string LODName => $"LOD {lod.Level}";

    #region Parts

    /// <summary>
    /// Gets the component geometric parts that form the view.
    /// </summary>
    public ObservableCollection<CASLODPart> Parts
    {
        get
        {
            if (parts == null)
            {
                parts = [];
                // There is one CASLODPart per model key, in the order the keys appear in the LOD.
                foreach (IResourceKey model in lod.LodModels)
                {
                    parts.Add(new(RemoteSource, LocalPackage, this, model));
                }
            }
            return parts;
        }
    }

    #endregion // Parts

    #region States

    /// <summary>
    /// Gets the list of selectable states in the UI.
    /// </summary>
    public ObservableCollection<CASLodState> States
    {
        get
        {
            if (states == null)
            {
                states = [];
                RegionMap rmap = CASRoot.RegionMap!;
                // A predefined state is offered only if some part's regions, resolved through the
                // root's region map, overlap that state's regions.
                foreach (CASLodState state in CASLodState.States)
                {
                    if (Parts.Any(x => x.GetRegions(rmap).Any(y => state.Regions.Contains(y))))
                    {
                        states.Add(state);
                    }
                }
                // The fallback means States is never empty, so IsMultiState is true only when two
                // or more predefined states matched.
                if (!states.Any())
                {
                    states.Add(new() { Name = "Base", Regions = [CASPartRegion.Base] });
                }
            }
            return states;
        }
    }

    /// <summary>
    /// Gets a value indicating whether the current instance is configured to support multiple states.
    /// </summary>
    public bool IsMultiState => States.Count > 1;

    #endregion // States

    #region Advanced Metrics

    /// <summary>
    /// This is re-evaluated on every access against the root's current SelectedState; a part counts
    /// if any of its regions is in that state.
    /// </summary>
    public IEnumerable<CASLODPart> SelectedParts => Parts.Where(x => x.Regions.Any(y => CASRoot.SelectedState!.Regions.Contains(y)));

    /// <summary>
    /// Gets the number of unique vertices.
    /// </summary>
    public int VertexCount => SelectedParts.Any() ? SelectedParts.Sum(x => x.VertexCount) : 0;

    /// <summary>
    /// Gets the number of unique triangles.
    /// </summary>
    public int PolygonCount
    {
        get
        {
            CASLODPart[] parts = SelectedParts.ToArray();
            return parts.Any() ? parts.Sum(x => x.PolygonCount) : 0;
        }
    }

    #endregion // Advanced Metrics

    public CASStandalone CASRoot => (CASStandalone)Root!;

    public string LodName => LODName;

    public void ExportMesh(BlenderUtilities blender_util, string blender_path)
    {
        // This drops the cached parts so the loop below rebuilds them from the LOD's current model
        // keys.
        parts = null;
        // A fresh GUID folder per call keeps concurrent or leftover exports apart; the finally
        // block removes it even when the export fails.
        string work_path = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString()) + "\\";
        FileUtil.CreateDirectory(work_path);
        try
        {
            CASPartResource cas_part = CASRoot.SelectedCASSwatch!.CASPart!;
            Sims4Image default_image = CASRoot.SelectedCASSwatch!.DefaultTexture!.Image;
            // The mannequin body is chosen from the swatch's age/gender, species, occult tag
            // values and body type.
            SimBody body = SimBody.FromAgeGender(CASRoot.SelectedCASSwatch!.CASPart!.AgeGender,
                CASRoot.SelectedCASSwatch!.CASPart!.Species,
                CASRoot.SelectedCASSwatch!.CASPart!.Tags.Where(x => x.Category == Data.IO.Tags.TagCategory.Occult).Select(x => x.TagValue),
                CASRoot.SelectedCASSwatch!.CASPart!.BodyType);
            SimBuilder.ExtractMannequin(GlobalSource, work_path, body, cas_part.BodyType, Level, out string? body_mesh, out string? skel, out string? body_morphs);
            string default_image_path = Path.Combine(work_path, default_image.Key?.ToString() + ".dds");
            using (FileStream fs = File.Create(default_image_path))
            {
                byte[] data = default_image.RawImageData;
                // When the texture has no raw bytes, data from TC.CreateImage is written instead,
                // so the Blender side always gets a non-empty .dds file.
                if (data.Length == 0)
                {
                    data = TC.CreateImage(1024, 2048, true).SaveBytes();
                }
                fs.Write(data, 0, data.Length);
            }
            string geom_parts = Path.Combine(work_path, "GEOM") + "\\";
            FileUtil.CreateDirectory(geom_parts);
            for (int i = 0; i < Parts.Count; ++i)
            {
                CASLODPart part = Parts[i];
                GeometryResource? part_geom = part.Geometry;
                if (part_geom == null)
                {
                    continue;
                }
                // The name holds the resource key as Type-Group-Instance in hex, plus the part
                // index; the index keeps two parts with the same key from overwriting each other's
                // file.
                using (FileStream fs = File.Create(Path.Combine(geom_parts, $"{part_geom.Key.Type:X8}-{part_geom.Key.Group:X8}-{part_geom.Key.Instance:X16}-{i}.simgeom")))
                {
                    part_geom.Write(fs);
                }
            }
            string output = Path.Combine(work_path, Path.GetFileName(blender_path));
            // Only the first part's shader name is passed; a part without geometry gives "None",
            // and an LOD with no parts gives null.
            blender_util.ExportGeom(output, geom_parts, default_image_path, cas_part.Name, body_mesh, skel, body_morphs, Parts.Select(x => (x.Geometry?.Shader ?? ShaderType.None).ToString()).FirstOrDefault());
            // Blender writes into the work folder first, and the result is then copied over the
            // destination, replacing any existing file.
            File.Copy(output, blender_path, true);
        }
        finally
        {
            Directory.Delete(work_path, true);
        }
    }

    public void ImportMesh(BlenderUtilities blender_util, string blender_path)
    {
        string work_path = Path.Combine(blender_util.ScriptWorkingPath, Guid.NewGuid().ToString());
        try
        {
            // IncludeMesh runs through the window, and the part cache is cleared after it so that
            // Parts reflects whatever that call changed.
            Window.Invoke(new Action(CASRoot.IncludeMesh));
            parts = null;
            CASPartResource cas_part = CASRoot.SelectedCASSwatch!.CASPart!;
            if (!Directory.Exists(work_path))
            {
                Directory.CreateDirectory(work_path);
            }
            for (int i = 0; i < Parts.Count; ++i)
            {
                CASLODPart part = Parts[i];
                GeometryResource? part_geom = part.Geometry;
                if (part_geom == null)
                {
                    continue;
                }
                using (FileStream fs = File.Create(Path.Combine(work_path, $"{part_geom.Key.Type:X8}-{part_geom.Key.Group:X8}-{part_geom.Key.Instance:X16}-{i}.simgeom")))
                {
                    part_geom.Write(fs);
                }
            }
            int exclude_partflags_mask = (int)cas_part.BodyType;
            // When ExcludePartFlags is exactly 8, the mask is forced to 3 instead of the body
            // type; that same value 3 later enables the head fix.
            if (cas_part.ExcludePartFlags == 8ul)
            {
                exclude_partflags_mask = 3;
            }
            blender_util.ImportGeom(blender_path, work_path, exclude_partflags_mask, null);
            // ImportGeom is expected to leave the edited .simgeom files in the work folder under
            // the same key-based names.
            foreach (string geom_path in Directory.EnumerateFiles(work_path, "*.simgeom"))
            {
                string? part_name = Path.GetFileNameWithoutExtension(geom_path);
                if (part_name != null)
                {
                    // Only the first three dash-separated fields are read; the trailing part index
                    // is ignored. For example, "0000ABCD-00000001-00000000000000FF-0" gives type
                    // 0xABCD, group 1 and instance 0xFF.
                    string[] key = part_name.Split('-');
                    uint type = Convert.ToUInt32(key[0], 16);
                    uint group = Convert.ToUInt32(key[1], 16);
                    ulong inst = Convert.ToUInt64(key[2], 16);
                    ResourceKey geom_key = new(type, group, inst);
                    GeometryResource geom_new = new(geom_key);
                    using (FileStream fs2 = File.OpenRead(geom_path))
                    {
                        geom_new.Read(fs2);
                    }
                    // Only geometry that already exists in the local package is updated; a file
                    // whose key is not found is skipped.
                    GeometryResource? geom_existing = LocalSource.Find(geom_key)?.Data<GeometryResource>();
                    if (geom_existing != null)
                    {
                        geom_existing.Vertices = geom_new.Vertices;
                        geom_existing.Indices = geom_new.Indices;
                        geom_existing.VertexFormat = geom_new.VertexFormat;
                        // Bones are replaced rather than merged, so the imported list becomes the
                        // whole bone set.
                        geom_existing.Bones.Clear();
                        geom_existing.Bones.AddRange(geom_new.Bones);
                        geom_existing.Stitch();
                        geom_existing.AdjustSlotRays(cas_part, GlobalSource, false, false);
                        // The byte cast keeps only the low eight bits of the mask; for example, a
                        // value of 0x105 becomes 0x05.
                        geom_existing.ProcessVertices((byte)exclude_partflags_mask);
                    }
                }
            }
            CASNormalRetainer.RetainNormals(cas_part, GlobalSource, LocalSource);
            CASVertexStitchUtility.StitchVertices(cas_part, LocalSource);
            if (exclude_partflags_mask == 3 && CASRoot.SelectedCASSwatch!.CASPart!.Species == Species.Human)
            {
                CASHeadFixer.FixHead(cas_part, GlobalSource, LocalSource, false, false, true);
            }
            // Counts and mannequin meshes are refreshed asynchronously on the window after all
            // geometry has been rewritten.
            Window.BeginInvoke(new Action(() =>
            {
                OnPropertyChanged(nameof(PolygonCount));
                OnPropertyChanged(nameof(VertexCount));
                CASRoot.Mannequin.Focus.UpdateMeshes();
            }));
        }
        finally
        {
            Directory.Delete(work_path, true);
        }
    }

    /// <summary>
    /// This is null until Parts is first read, and it is set back to null by ExportMesh and
    /// ImportMesh.
    /// </summary>
    private ObservableCollection<CASLODPart>? parts;
    private readonly CASPartLod lod;
    /// <summary>
    /// This is built once from the part regions and never cleared here.
    /// </summary>
    private ObservableCollection<CASLodState>? states;
}

/*
 * Copies vertex index, colour and normal data from a game basis mesh onto a CAS part's local
 * meshes, pairing vertices by a key built from their rounded UV channels 1 and 2. The public entry
 * that takes only the part picks a basis instance array from the age/gender flags. For each
 * instance, the part is loaded from game_source and its LODs are paired with the local part's LODs
 * by level. A key map is then built from all of that basis LOD's meshes, and each local mesh at
 * that level is updated through it. The local mesh format gains an Index element if it has none.
 */
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using System.Numerics;

namespace SolneNia.Data.IO.CAS
{
    public static class CASHeadFixer
    {
        private static int precision = 4;

        /// <summary>
        /// Builds the match key from UV channels 1 and 2, each rounded to `precision` (4) digits
        /// and joined as "u:v". For example, 0.123456 rounds to 0.1235, so UVs that differ only
        /// past the fourth digit give the same key. Each vertex must have at least three UV
        /// channels.
        /// </summary>
        private static string ApproximatePosition(Vertex vx)
        {
            var u = vx.UV[1].Select(x => Math.Round(x, precision)).ToArray();
            var v = vx.UV[2].Select(x => Math.Round(x, precision)).ToArray();
            var t = (vx.Tangents is not null ? vx.Tangents.Select(x => Math.Round(x, 2)).ToArray() : null)
                ?? new double[0];

            return $"{string.Join(",", u)}:{string.Join(",", v)}";
        }

        /// <summary>
        /// Keys every vertex of every given mesh. When several vertices share a key, the first one
        /// met wins, following the order of the meshes and then the order of their vertices.
        /// </summary>
        private static IDictionary<string, Vertex> GenerateBasisMap(IEnumerable<GeometryResource> geoms)
        {
            var dict = new Dictionary<string, Vertex>();

            foreach (var cur_geom in geoms)
            {
                foreach (var vx in cur_geom.Vertices)
                {
                    var id = ApproximatePosition(vx);

                    if (!dict.ContainsKey(id))
                    {
                        dict[id] = vx;
                    }
                }
            }
            return dict;
        }

        /// <summary>
        /// Single-instance basis part arrays, chosen by the age/gender flags in the public FixHead
        /// overload that takes only the part.
        /// </summary>
        static readonly ulong[] YF = new ulong[] { 6977 };
        static readonly ulong[] YM = new ulong[] { 8860 };
        static readonly ulong[] CU = new ulong[] { 27816 };
        static readonly ulong[] PU = new ulong[] { 132809 };
        static readonly ulong[] IU = new ulong[] { 284032 };

        /// <summary>
        /// Updates one local mesh in place. Each vertex whose UV key is in basis_map receives only
        /// the fields whose flag is set.
        /// </summary>
        private static void FixHead(IDictionary<string, Vertex> basis_map, GeometryResource target,
            bool includeIds, bool includeColors, bool includeNormals)
        {
            // The Index declaration goes in before the vertex loop, so the format already declares
            // the element that the loop may fill.
            if (!target.VertexFormat.Declarations.Where(x => x.Usage == VertexElementUsage.Index).Any())
            {
                target.VertexFormat.Declarations.Add(new VertexDeclaration
                {
                    Format = VertexElementFormat.Uint,
                    Size = 4,
                    Usage = VertexElementUsage.Index
                });
            }

            var stats = 0;
            foreach (var vx in target.Vertices)
            {
                var id = ApproximatePosition(vx);
                if (basis_map.ContainsKey(id))
                {
                    stats++;
                    var bs_vx = basis_map[id];
                    if (includeIds)
                    {
                        vx.Index = bs_vx.Index;
                    }
                    if (includeColors) 
                    {
                        vx.Color = bs_vx.Color;
                    }
                    if (includeNormals) 
                    {
                        vx.Normal = bs_vx.Normal; 
                    }
                }
                else if (includeIds || vx.Index is null)
                {
                    // Vertices with no basis match get a one-element zero index when IDs are
                    // included or when they have none, because the format now declares an Index element.
                    vx.Index = new float[1];
                }
            }
        }

        private static void FixHead(ulong basis_instance, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source,
            bool includeIds, bool includeColors, bool includeNormals)
        {
            // Uses LINQ First, so this throws when game_source has no CAS part with this instance.
            var casp_sim_body = game_source.FindAll(type: CASPartResource.Type, instance: basis_instance).First().Data<CASPartResource>();

            // Local LODs are processed by ascending level. A level that has no basis LOD of the
            // same level is skipped.
            foreach (var lod in casp.Lods.OrderBy(x => x.Level)) 
            {
                var basis_lod = casp_sim_body.Lods.FirstOrDefault(x => x.Level == lod.Level);
                if (basis_lod is not null) 
                {
                    // The map spans all meshes of the basis LOD, so a local vertex can match a
                    // vertex from any of them.
                    var basis_map = GenerateBasisMap(basis_lod.LodModels.Select(x => game_source.Find(x).Data<GeometryResource>()));
                    foreach (var mesh_key in lod.LodModels)
                    {
                        // Local meshes that are not found in local_source are skipped, not treated
                        // as errors.
                        var mesh_h = local_source.Find(mesh_key);
                        if (mesh_h is not null) 
                        {
                            var mesh = mesh_h.Data<GeometryResource>();
                            FixHead(basis_map, mesh, includeIds, includeColors, includeNormals);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Applies each basis instance in turn. Where a later instance matches a vertex, it
        /// overwrites what an earlier one wrote.
        /// </summary>
        public static void FixHead(ulong[] basis_instances, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source,
            bool includeIds, bool includeColors, bool includeNormals)
        {

            foreach (var instance in basis_instances)
            {
                FixHead(instance, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
        }

        public static void FixHead(CASPartResource casp, IResourceProvider game_source, IResourceProvider local_source,
            bool includeIds, bool includeColors, bool includeNormals)
        {
            // The flags are checked in order: Child, Toddler, Infant, Female, then male. A part
            // flagged both Child and Female therefore uses CU.
            if (casp.AgeGender.Child)
            {
                FixHead(CU, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else if (casp.AgeGender.Toddler)
            {
                FixHead(PU, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else if (casp.AgeGender.Infant)
            {
                FixHead(IU, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else if (casp.AgeGender.Female)
            {
                FixHead(YF, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
            else
            {
                FixHead(YM, game_source, casp, local_source, includeIds, includeColors, includeNormals);
            }
        }

    }
}

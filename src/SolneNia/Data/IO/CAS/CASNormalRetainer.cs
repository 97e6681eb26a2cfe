/*
 * Gives a CAS part's local meshes the normals of matching game basis vertices, with vertices
 * paired by position rounded to 3 digits. Normals are then averaged across the meshes of each LOD
 * at positions that agree to 4 digits, so separate meshes that meet at a position take the same
 * normal. The public entry that takes only the part acts only on some body types. It picks basis
 * instance arrays by species and age/gender. A missing basis part is swapped for a fallback
 * instance where one is listed, and is logged as an error otherwise.
 */
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;
using System.Numerics;

namespace SolneNia.Data.IO.CAS
{
    public static class CASNormalRetainer
    {
        const int precision = 3;
        const float EPSILON = 0.0001f;
        /// <summary>
        /// Builds the key from the position rounded to p digits, with 3 by default. For example, x
        /// = 0.12345 becomes 0.123 at p = 3 but 0.1235 at p = 4.
        /// </summary>
        private static string ApproximatePosition(Vertex vx, int p = precision)
        {
            var vc = vx.Position.Select(x => Math.Round(x, p)).ToArray();

            return $"{string.Join(",", vc)}";
        }

        /// <summary>
        /// Groups every vertex of one mesh under its 4-digit position key, keeping all vertices
        /// that share the key. These groups drive the cross-mesh averaging.
        /// </summary>
        private static IDictionary<string, IList<Vertex>> GenerateVertexMap(GeometryResource basis)
        {
            var map = new Dictionary<string, IList<Vertex>>();

            foreach (var vx in basis.Vertices)
            {
                var id = ApproximatePosition(vx, 4);

                if (!map.ContainsKey(id)) 
                {
                    map[id] = new List<Vertex>();
                }
                map[id].Add(vx);
            }

            return map;
        }

        /// <summary>
        /// Keeps only the first vertex met for each 3-digit position key. Its normal is the one
        /// that matching local vertices receive.
        /// </summary>
        private static IDictionary<string, Vertex> GenerateBasisMap(GeometryResource basis)
        {
            var dict = new Dictionary<string, Vertex>();

            foreach (var vx in basis.Vertices)
            {
                var id = ApproximatePosition(vx);

                if (!dict.ContainsKey(id))
                {
                    dict[id] = vx;
                }
            }
            return dict;
        }

        /// <summary>
        /// Head/body/feet basis instance sets for each age/gender or species group, chosen in the
        /// public RetainNormals overload that takes only the part.
        /// </summary>
        static readonly ulong[] YF = new ulong[] { 6540, 6544 };
        static readonly ulong[] YM = new ulong[] { 6562, 6574 };
        static readonly ulong[] CU = new ulong[] { 22069, 22074 };
        static readonly ulong[] PU = new ulong[] { 132807, 132812 };
        static readonly ulong[] IU = new ulong[] { 284037, 284039 };
        static readonly ulong[] AL = new ulong[] { SolneNia.Rendering.SimBody.AL.Head, SolneNia.Rendering.SimBody.AL.Body, SolneNia.Rendering.SimBody.AL.Feet };
        static readonly ulong[] AD = new ulong[] { SolneNia.Rendering.SimBody.AD.Head, SolneNia.Rendering.SimBody.AD.Body, SolneNia.Rendering.SimBody.AD.Feet };
        static readonly ulong[] AX = new ulong[] { SolneNia.Rendering.SimBody.AX.Head, SolneNia.Rendering.SimBody.AX.Body, SolneNia.Rendering.SimBody.AX.Feet };
        static readonly ulong[] CD = new ulong[] { SolneNia.Rendering.SimBody.CD.Head, SolneNia.Rendering.SimBody.CD.Body, SolneNia.Rendering.SimBody.CD.Feet };
        static readonly ulong[] AC = new ulong[] { SolneNia.Rendering.SimBody.AC.Head, SolneNia.Rendering.SimBody.AC.Body, SolneNia.Rendering.SimBody.AC.Feet };
        static readonly ulong[] CC = new ulong[] { SolneNia.Rendering.SimBody.CC.Head, SolneNia.Rendering.SimBody.CC.Body, SolneNia.Rendering.SimBody.CC.Feet };

        /// <summary>
        /// Substitute instances to try when a basis part is absent from game_source. None of the
        /// values is itself a key, so the recursive retry stops after one step.
        /// </summary>
        static readonly Dictionary<ulong, ulong> fallbackBasis = new Dictionary<ulong, ulong> 
        {
            { 6540, 24424 },
            { 6544, 24432 }, 
            { 6574, 24539 }, 
        };

        private static void RetainNormals(IDictionary<string, Vertex> basis_map, GeometryResource target)
        {
            foreach (var vx in target.Vertices)
            {
                var id = ApproximatePosition(vx, precision);
                if (basis_map.ContainsKey(id))
                {
                    var bs_vx = basis_map[id];

                    vx.Normal = bs_vx.Normal;
                }
            }
        }

        private static void RetainNormals(ulong basis_instance, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
            
        {
            // FirstOrDefault together with the null-conditional calls turns a missing part into
            // null, which leads to the fallback-or-log branch below.
            var casp_sim_body = game_source.FindAll(type: CASPartResource.Type, instance: basis_instance)?.FirstOrDefault()?.Data<CASPartResource>();

            if (casp_sim_body == null)
            {
                if (fallbackBasis.ContainsKey(basis_instance))
                {
                    CASNormalRetainer.RetainNormals(fallbackBasis[basis_instance], game_source, casp, local_source);
                }
                else
                {
                    BRADATOLog.Instance.Log(LogLevel.Error, $"Unable to retain normals. Basis part {basis_instance:X16} not found in game files.");
                }
                return;
            }

            // Only the lowest-level LOD of the basis part is used; LINQ First throws if that part
            // has no LODs. Its meshes feed every LOD of the local part.
            var basis_keys = casp_sim_body.Lods.OrderBy(x => x.Level).First().LodModels;
            foreach (var key in basis_keys) 
            {
                var basis_lod_mesh = game_source.Find(key).Data<GeometryResource>();
                var basis_map = CASNormalRetainer.GenerateBasisMap(basis_lod_mesh);

                // The whole pass, copying plus averaging, runs once for each basis mesh. A later
                // basis mesh overwrites the normals of vertices that also match it.
                foreach (var lod in casp.Lods)
                {

                    List<IDictionary<string, IList<Vertex>>> vertex_maps = new List<IDictionary<string, IList<Vertex>>>();

                    foreach (var mesh_key in lod.LodModels)
                    {
                        var mesh_h = local_source.Find(mesh_key);
                        if (mesh_h is not null)
                        {
                            var mesh = mesh_h.Data<GeometryResource>();
                            CASNormalRetainer.RetainNormals(basis_map, mesh);
                            var vertex_map = CASNormalRetainer.GenerateVertexMap(mesh);
                            vertex_maps.Add(vertex_map);
                        }
                    }

                    // Maps are visited from fewest keys to most. For each key, the mean normal of
                    // that map's vertices is written to the vertices at the same key in every
                    // other map. Example: two vertices with normals (0,0,1) and (0,1,0) give
                    // (0,0.5,0.5). Every receiving vertex gets the same array instance.
                    foreach (var map in vertex_maps.OrderBy(x => x.Keys.Count))
                    {
                        foreach (var key2 in map.Keys)
                        {
                            var avg_normal_0 = map[key2].Average(x => x.Normal[0]);
                            var avg_normal_1 = map[key2].Average(x => x.Normal[1]);
                            var avg_normal_2 = map[key2].Average(x => x.Normal[2]);

                            var avg_normal = new float[] { avg_normal_0, avg_normal_1, avg_normal_2 };

                            foreach (var map_target in vertex_maps.Where(x => x != map))
                            {
                                if (map_target.ContainsKey(key2)) 
                                {
                                    foreach (var target_vertex in map_target[key2])
                                    {
                                        target_vertex.Normal = avg_normal;
                                    }
                                    // Removing the key from the receiving map means that, when its
                                    // turn comes, it cannot average again and overwrite the source
                                    // map's vertices. The source map's own vertices keep their
                                    // normals.
                                    map_target.Remove(key2);
                                }
                            }
                        }
                    }
                }
            }
        }

        public static void RetainNormals(ulong[] basis_instances, IResourceProvider game_source, CASPartResource casp, IResourceProvider local_source)
        {

            foreach (var instance in basis_instances)
            {
                CASNormalRetainer.RetainNormals(instance, game_source, casp, local_source);
            }
        }

        public static void RetainNormals(CASPartResource casp, IResourceProvider game_source, IResourceProvider local_source)
        {
            // Other body types are left unchanged.
            if (new[] { BodyType.FullBody, BodyType.UpperBody, BodyType.LowerBody, BodyType.Shoes }.Contains(casp.BodyType))
            {
                switch (casp.Species)
                {
                    // Dog and cat parts choose their basis by the Child flag alone. Other species
                    // fall through to the human age/gender order: Child, Toddler, Infant, Female,
                    // then male.
                    case Species.LargeDog:
                        if (casp.AgeGender.Child)
                        {
                            CASNormalRetainer.RetainNormals(CD, game_source, casp, local_source);
                        }
                        else 
                        {
                            CASNormalRetainer.RetainNormals(AD, game_source, casp, local_source);
                        }
                        break;
                    case Species.SmallDog:
                        CASNormalRetainer.RetainNormals(AL, game_source, casp, local_source);
                        break;
                    case Species.Fox:
                        CASNormalRetainer.RetainNormals(AX, game_source, casp, local_source);
                        break;
                    case Species.Cat:
                        if (casp.AgeGender.Child)
                        {
                            CASNormalRetainer.RetainNormals(CC, game_source, casp, local_source);
                        }
                        else
                        {
                            CASNormalRetainer.RetainNormals(AC, game_source, casp, local_source);
                        }
                        break;
                    default:
                        if (casp.AgeGender.Child)
                        {
                            CASNormalRetainer.RetainNormals(CU, game_source, casp, local_source);
                        }
                        else if (casp.AgeGender.Toddler)
                        {
                            CASNormalRetainer.RetainNormals(PU, game_source, casp, local_source);
                        }
                        else if (casp.AgeGender.Infant)
                        {
                            CASNormalRetainer.RetainNormals(IU, game_source, casp, local_source);
                        }
                        else if (casp.AgeGender.Female)
                        {
                            CASNormalRetainer.RetainNormals(YF, game_source, casp, local_source);
                        }
                        else
                        {
                            CASNormalRetainer.RetainNormals(YM, game_source, casp, local_source);
                        }
                        break;

                }
            }
        }
    }

}

/*
 * Rebuilds the vertex stitch lists of local geometry meshes from a CAS part's seam basis points.
 * Each mesh vertex is linked to the first seam point whose position lies within EPSILON of it on
 * every axis. The search uses that LOD's seams first and then the level-0 seams. The resulting
 * pairs of vertex index and seam ID replace the mesh's stitches, and the mesh version is raised to
 * at least 13. The overload that takes only the provider runs this for one part per PrototypeId.
 */
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Logging;

namespace SolneNia.Data.IO.CAS
{
    public static class CASVertexStitchUtility
    {
        private const float EPSILON = 0.0001f;

        public static void StitchVertices(IResourceProvider local_source)
        {

            List<CASPartResource> casParts = new List<CASPartResource>();
            foreach (var casp_h in local_source.FindAllByType(CASPartResource.Type))
            {
                // A part that fails to load is logged and left out, so one bad resource does not
                // stop the others.
                try
                {
                    var casp = casp_h.Data<CASPartResource>();
                    casParts.Add(casp);
                }catch (Exception err) 
                { 
                    BRADATOLog.Instance.Log(err);
                }
            }

            var parts_group = casParts.GroupBy(x => x.PrototypeId);

            foreach (var group in parts_group) 
            {
                // Only the first part of each PrototypeId group is processed. Groups are never
                // empty, so this is never null.
                var proto_part = group.FirstOrDefault();

                StitchVertices(proto_part, local_source);
            }
        }

        public static void StitchVertices(CASPartResource casp, IResourceProvider local_source)
        {
            // Parts at version 38 or below are left untouched, and their meshes' stitches and
            // versions are not changed.
            if (casp.Version <= 38)
            {
                return;
            }

            foreach (var lod in casp.Lods)
            {
                foreach (var lod_key in lod.LodModels)
                {
                    var geom_h = local_source.Find(lod_key);
                    if (geom_h is not null)
                    {
                        var geom = geom_h.Data<GeometryResource>();

                        // When this returns null, the mesh's existing stitches are cleared below
                        // instead of being rebuilt.
                        var vertex_seams = VertexSeamBasis.FromCASPart(casp);

                        if (vertex_seams != null)
                        {
                            List<VertexStitchData> vx_stitches = new List<VertexStitchData>();

                            var lod0_seams = vertex_seams[0];
                            // Indexed by the LOD's level, so the seam data needs an entry for
                            // every level in use.
                            var lodx_seams = vertex_seams[lod.Level];

                            for (int i = 0; i < geom.Vertices.Count; i++)
                            {
                                var vertex = geom.Vertices[i];

                                var seam = lodx_seams.FirstOrDefault(x => CompareVertex(vertex, x));

                                // A vertex with no seam at its own level may still match a level-0
                                // seam. At level 0 the two lists are the same, so the second
                                // search is skipped.
                                if (seam == null && lod.Level != 0)
                                {
                                    seam = lod0_seams.FirstOrDefault(x => CompareVertex(vertex, x));
                                }

                                if (seam is not null)
                                {
                                    vx_stitches.Add(new VertexStitchData
                                    {
                                        Index = (uint)i,
                                        VertID = seam.Id
                                    });
                                }
                            }

                            // Keeps the stitches in ascending vertex index order.
                            vx_stitches = vx_stitches.OrderBy(x => x.Index).ToList();

                            geom.VertexStitches = vx_stitches;
                        }
                        else
                        {
                            geom.VertexStitches.Clear();
                        }
                        

                        // The version is raised whether or not stitches were found, including
                        // after clearing them.
                        if (geom.Version < 13) 
                        {
                            geom.Version = 13;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A per-axis box test, not a distance check. Each coordinate must differ by strictly less
        /// than 0.0001, so a difference of 0.00005 matches and a difference of exactly 0.0001 does
        /// not.
        /// </summary>
        private static bool CompareVertex(Vertex vertex, VertexSeamBasis x)
        {
            return Math.Abs(vertex.Position[0] - x.Position[0]) < EPSILON
                && Math.Abs(vertex.Position[1] - x.Position[1]) < EPSILON
                && Math.Abs(vertex.Position[2] - x.Position[2]) < EPSILON
                ;
        }
    }
}

/*
 * A view model for one geometry piece inside a CAS LOD, identified by a geometry resource key. It
 * resolves that key through the root standalone item, reports whether the local package holds it,
 * and finds which body regions in the root's region map list this mesh. Polygon and vertex counts
 * come from the resolved geometry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.Data;
using SolneNia.Data.FileDb.Models;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.CAS
{
    public class CASLODPart : Sims4CustomContent
    {
        /// <summary>
        /// Parent and Root are cast directly, so any other parent or root type throws
        /// InvalidCastException.
        /// </summary>
        public CASLODItem LOD => (CASLODItem)Parent;
        public CASStandalone CASRoot => (CASStandalone)Root;

        IResourceKey geom_key;
        public IResourceKey GeometryKey => geom_key;

        public bool IsLocal => LocalSource.Find(geom_key) != null;

        /// <summary>
        /// Looked up again on every read, with no caching.
        /// </summary>
        public GeometryResource Geometry => CASRoot.FindResource<GeometryResource>(geom_key);

        public CASLODPart(IResourceProvider remoteSource, IDBPFPackage localPackage, CASLODItem parent, IResourceKey geom_key) : base(parent.Window, remoteSource, localPackage,parent)
        {
            this.geom_key = geom_key;
        }

        public RegionMap RegionMap => CASRoot.RegionMap;

        /// <summary>
        /// Yields nothing when the map is null, has no entries, or the geometry key does not
        /// resolve.
        /// </summary>
        public IEnumerable<CASPartRegion> GetRegions(RegionMap rmap)
        {
            if (rmap != null && Geometry != null && rmap.Entries.Any())
            {
                float lowerst = rmap.Entries.Min(x => x.Layer);
                foreach (var entry in rmap.Entries)
                {
                    // For hair, an entry counts only if it sits on the lowest layer or is
                    // HairHatA. With layers 0 and 10001, a HairHatB entry on 10001 is skipped.
                    if (CASRoot.IsHair && entry.Layer != lowerst && entry.RegionType != CASPartRegion.HairHatA) continue;
                    // A region is yielded once for each matching entry, so two entries with the
                    // same region type yield it twice.
                    if (entry.Models.Select(x => x).Any(x => x.Equals(geom_key)))
                    {
                        yield return entry.RegionType;
                    }
                }
            }
        }

        public IEnumerable<CASPartRegion> Regions
        {
            get
            {
                var rmap = RegionMap;
                return GetRegions(rmap);
            }
        }

        /// <summary>
        /// Counts triangles at three indices each, so 300 indices give 100. Geometry must resolve
        /// here.
        /// </summary>
        public int PolygonCount => Geometry.Indices.Count / 3;
        public int VertexCount => Geometry.Vertices.Count;
    }
}

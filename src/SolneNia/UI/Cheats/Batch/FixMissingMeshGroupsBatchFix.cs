/*
 * Fills in a CAS part's LODs from another CAS part in the game files whose meshes are a strict
 * superset of its own. ProcessResources walks the package's CAS parts, collects the geometry
 * instance IDs their LODs reference, and looks each ID up in GeometryInstanceCASPartMap to find
 * other parts that use the same geometry. The map is built once, lazily, from every CAS part in
 * AppModel.Instance.GameFiles, then kept in a static field for later calls and instances. A
 * candidate whose mesh set matches a part's exactly ends the search for that part.
 */
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Shared;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.UI.Cheats.Batch
{
    /// <summary>
    /// Some face part CASPs need their mesh groups so the face can turn correctly.
    /// 
    /// For each CAS part, this looks for another CAS part that shares its meshes. If all of this part's
    /// meshes are found in that part but not the other way round, that part's LODs are copied over.
    /// </summary>
    public class FixMissingMeshGroupsBatchFix : BatchResourceEditorOld
    {
        public override string TitleText => "BatchFix_FixMissingMeshGroupsBatchFix";

        public override IEnumerable<uint> ResourceTypes => new uint[] { CASPartResource.Type };

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification)
        {
            IEnumerable<CASPartResource> caspart_res = from r in resource_handles
                                                       select new { R = r, C = p.FetchResource<CASPartResource>(r) } into a
                                                       select a.C;
            // Stays false unless LODs are copied into at least one part, so a change is reported
            // only when LODs were replaced.
            needs_modification = false;
            foreach (CASPartResource res in caspart_res)
            {
                // inst_ids drives the map lookups, and mesh_keys holds the full keys used for the
                // subset tests; both are taken once, before any copy, so later candidates are
                // still compared against this part's own meshes.
                ulong[] inst_ids = (from x in res.Lods.SelectMany((CASPartLod x) => x.LodModels)
                                    select x.Instance).Distinct().ToArray<ulong>();
                IResourceKey[] mesh_keys = res.Lods.SelectMany((CASPartLod x) => x.LodModels).Distinct().ToArray<IResourceKey>();
                bool found_base = false;
                foreach (ulong instance_id in inst_ids)
                {
                    // The break after an exact match only leaves the candidate loop, so this check
                    // is what stops the remaining instance IDs from being searched.
                    if (found_base)
                    {
                        break;
                    }
                    List<ulong> lst;
                    if (GeometryInstanceCASPartMap.TryGetValue(instance_id, out lst))
                    {
                        foreach (ulong base_id in lst)
                        {
                            CASPartResource base_res = AppModel.Instance.GameFiles.Find(CASPartResource.Type, base_id)?.Data<CASPartResource>();
                            if (base_res != null)
                            {
                                IResourceKey[] base_mesh_keys = base_res.Lods.SelectMany((CASPartLod x) => x.LodModels).Distinct().ToArray<IResourceKey>();
                                // inst_exists_mesh_not_base is true when every mesh of this part
                                // appears in the candidate, and base_exists_mesh_not_inst is true
                                // when every candidate mesh appears in this part.
                                bool inst_exists_mesh_not_base = mesh_keys.All((IResourceKey x) => base_mesh_keys.Contains(x));
                                bool base_exists_mesh_not_inst = base_mesh_keys.All((IResourceKey x) => mesh_keys.Contains(x));
                                // Both true means identical mesh sets, for example this part {A,B}
                                // and candidate {A,B}; nothing is copied and the search for this
                                // part stops.
                                found_base = (base_exists_mesh_not_inst && inst_exists_mesh_not_base);
                                if (found_base)
                                {
                                    break;
                                }
                                // Only a strict superset qualifies: this part {A,B} with candidate
                                // {A,B,C} takes the candidate's LODs, while a candidate {A} or
                                // {A,C} changes nothing. If several candidates qualify, each copy
                                // replaces the one before it.
                                if (inst_exists_mesh_not_base && !base_exists_mesh_not_inst)
                                {
                                    res.Lods = base_res.Lods.Copy<List<CASPartLod>>();
                                    needs_modification = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        public static Dictionary<ulong, List<ulong>> GeometryInstanceCASPartMap
        {
            get
            {
                // Built on first access only; later calls return the same dictionary, even if the
                // game files have changed since.
                if (_geometryInstanceCASPartMap == null)
                {
                    _geometryInstanceCASPartMap = new Dictionary<ulong, List<ulong>>();
                    using (IEnumerator<CASPartResource> enumerator = (from x in AppModel.Instance.GameFiles.FindAllByType(CASPartResource.Type)
                                                                      select x.Data<CASPartResource>()).GetEnumerator())
                    {
                        while (enumerator.MoveNext())
                        {
                            CASPartResource res = enumerator.Current;
                            foreach (ulong inst_id in (from x in res.Lods.SelectMany((CASPartLod x) => x.LodModels)
                                                       select x.Instance).Distinct().ToArray<ulong>())
                            {
                                List<ulong> lst;
                                if (!_geometryInstanceCASPartMap.TryGetValue(inst_id, out lst))
                                {
                                    lst = new List<ulong>();
                                    _geometryInstanceCASPartMap[inst_id] = lst;
                                }
                                // Keeps each CAS part instance once per geometry ID, even when
                                // several resources share that instance.
                                if (!lst.Contains(res.Key.Instance))
                                {
                                    lst.Add(res.Key.Instance);
                                }
                            }
                        }
                    }
                }
                return _geometryInstanceCASPartMap;
            }
        }

        private static Dictionary<ulong, List<ulong>> _geometryInstanceCASPartMap;
    }
}

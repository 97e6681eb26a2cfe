/*
 * Runs a batch fix that updates the geometry behind CAS parts. Each handle is fetched, and
 * failures are logged and skipped. The parts are grouped by prototype ID. For each group, the
 * distinct LOD model keys of its first part are resolved in the package, and each geometry found
 * there has its slot ray hashes updated, its vertex paint updated and its version raised to at
 * least 14.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Package;
using SolneNia.Logging;
using SolneNia.UI.Cheats.Batch;

namespace SolneNia.Shared.ViewModels.MyCC.Batch {
    public class UpdateCASForPetsPatch : BatchResourceEditorOld {
        public override string TitleText => "BatchFix_UpdateCASForPetsPatch";

        public override IEnumerable<uint> ResourceTypes => new[] {CASPartResource.Type};

        public override void ProcessResources(IDBPFResourcePointer[] resource_handles, IDBPFPackage p, out bool needs_modification) {
            needs_modification = false;
            var caspHandles = new List<CASPartResource>();
            foreach (var handle in resource_handles) {
                try {
                    var casp = p.FetchResource<CASPartResource>(handle);
                    caspHandles.Add(casp);
                } catch (Exception e) {
                    BRADATOLog.Instance.Log(e);
                }
            }

            var casps = caspHandles.GroupBy(x => { return x.PrototypeId; });
            foreach (var casp in casps.ToList()) {
                // Only the first part of each prototype group supplies the LOD models and the part
                // passed to UpdateSlotRayHashes.
                var cm = casp.First();
                foreach (var lod in cm.Lods.SelectMany(x => { return x.LodModels; }).Distinct()) {
                    var geo = p.FindKey(lod);
                    // LOD keys that this package does not contain are skipped.
                    if (geo != null) {
                        var geom = p.FetchResource<GeometryResource>(geo);
                        // This update alone does not set needs_modification. Only a vertex paint
                        // change or a version bump does.
                        geom.UpdateSlotRayHashes(cm, AppModel.Instance.GameFiles);
                        if (geom.UpdateVertexPaint()) needs_modification = true;
                        // For example, version 12 becomes 14 and is flagged. Version 14 or higher
                        // stays as it is.
                        if (geom.Version < 14) {
                            geom.Version = 14;
                            needs_modification = true;
                        }
                    }
                }
            }
        }
    }
}

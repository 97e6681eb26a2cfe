/*
 * Replaces the slot ray intersection list of each geometry resource in the document's package
 * source with a new empty list, with no confirmation or alert.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class RemoveSlotRaysCommand : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            foreach (var entry in d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>()))
            {
                entry.SlotRayIntersections = new List<SlotRayIntersectData>();
            }
        }
    }
}

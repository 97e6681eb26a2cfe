/*
 * Discards UV stitch data by giving each geometry resource in the document's package source a new
 * empty UvStitches list; no alert follows.
 */
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.CAS.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.Common
{
    public class UnstitchCASGeometry : StudioPackageCommand
    {
        public override void Run(StudioDocumentModel d, params string[] args)
        {
            foreach (var entry in d.PackageSource.FindAllByType(GeometryResource.Type).Select(x => x.Data<GeometryResource>()))
            {
                entry.UvStitches = new List<UVStitchData>();
            }
        }
    }
}

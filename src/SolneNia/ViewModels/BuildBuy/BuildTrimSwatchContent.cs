/*
 * Swatch content for build trims that reads its trim from the local package and extends the base
 * material list with trim materials matching the current variant.
 */
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Material;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Util;
using SolneNia.Data;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using SolneNia.ViewModels.Generic;
using SolneNia.Data.IO.CAS;

namespace SolneNia.ViewModels.BuildBuy
{
    public class BuildTrimSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public BuildTrimSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {
        }

        public IBuildTrim TrimSwatchResource => SwatchResource as IBuildTrim;
        /// <summary>
        /// Looks only in LocalSource and yields null if the key is absent; the swatch resource must
        /// implement IBuildTrim.
        /// </summary>
        public override TrimResource Trim => LocalSource.Find(TrimSwatchResource.TrimKey)?.Data<TrimResource>();
        public override IEnumerable<MaterialDefinition> MaterialDefinitions
        {
            get
            {
                var result = new List<MaterialDefinition>(base.MaterialDefinitions);

                if (TrimMaterials != null)
                    result.AddRange(TrimMaterials.SelectMany(x => x.Entries.Where(a => a.VariantId == MaterialVariantId)).Select(x => x?.Material?.Resource as MaterialDefinition));

                return result;
            }
        }
    }
}

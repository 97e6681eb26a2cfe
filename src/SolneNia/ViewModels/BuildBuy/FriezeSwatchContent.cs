/*
 * Presents a frieze swatch as build/buy swatch content that also exposes a mesh. It adds no
 * members and passes all four constructor arguments to the base unchanged.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class FriezeSwatchContent : BuyBuildSwatchContent, IMesh
    {
        public FriezeSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage, BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage, parent, swatchResource)
        {

        }
    }
}

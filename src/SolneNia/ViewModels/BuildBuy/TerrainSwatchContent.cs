/*
 * Gives terrain swatches their own type while reusing the floor swatch behaviour; the constructor
 * only hands its arguments to FloorSwatchContent.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;

namespace SolneNia.ViewModels.BuildBuy
{
    public class TerrainSwatchContent : FloorSwatchContent
    {
        public TerrainSwatchContent(IResourceProvider remoteSource, IDBPFPackage localPackage,
            BuyBuildSims4CustomContent parent, ISwatchResource swatchResource) : base(remoteSource, localPackage,
            parent, swatchResource)
        {
        }
    }
}

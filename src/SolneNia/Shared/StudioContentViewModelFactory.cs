/*
 * Maps each resource type ID to the studio view class that edits it and builds that view for a
 * package. The private constructor registers the built-in pairs when the static Instance is
 * created, and Register stores each pair under the resource class's static Type field.
 * CreateStudioView first searches the package for a resource of a registered type, then builds the
 * view by reflection, passing swatch resources their prototype ID as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Animation;
using SolneNia.Data.IO.Core;
using SolneNia.Shared.ViewModels.BuildBuy;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.ViewModels.CAS;
using SolneNia.Data.IO.CAS;
using SolneNia.Data.IO.Animation;
using SolneNia.Data.IO.Package;
using SolneNia.Data;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared
{
    public class StudioContentViewModelFactory
    {
        private StudioContentViewModelFactory()
        {
            Register<CASPartResource, CASStandalone>();
            Register<ObjectCatalogResource, ObjectCustomContentViewModel>();
            Register<ClipResource, AnimationPackCustomContent>();
            Register<FloorResource, FloorStandalone>();
            Register<FenceResource, Shared.ViewModels.BuildBuy.FenceStandalone>();
            Register<WallResource, WallPatternStandalone>();
            Register<TerrainPaintResource, TerrainPaintStandalone>();
            Register<RoofPatternResource, RoofPatternStandalone>();

            Register<FoundationResource, BuildTrimStandalone<FoundationResource>>();
            Register<PlatformResource, BuildTrimStandalone<PlatformResource>>();
            Register<FloorTrimResource, BuildTrimStandalone<FloorTrimResource>>();
            Register<PoolTrimResource, BuildTrimStandalone<PoolTrimResource>>();
            Register<FountainTrimResource, BuildTrimStandalone<FountainTrimResource>>();
            Register<WallTrimResource, BuildTrimStandalone<WallTrimResource>>();
            Register<DecoTrimResource, BuildTrimStandalone<DecoTrimResource>>();
            Register<RoofTrimResource, BuildTrimStandalone<RoofTrimResource>>();
            Register<FriezeResource, BuildTrimStandalone<FriezeResource>>();

            Register<ColumnResource, ColumnStandalone>();
            Register<SpandrelResource, Shared.ViewModels.BuildBuy.SpandrelStandalone>();
            Register<LadderResource, Shared.ViewModels.BuildBuy.LadderStandalone>();
            Register<StairsResource, Shared.ViewModels.BuildBuy.StairsStandalone>();
            Register<RailingResource, RailingStandalone>();
        }

        /// <summary>
        /// Must stay declared above Instance: static initializers run in text order, and Instance's
        /// constructor calls Register, which writes here. Keys are type IDs; values are (resource
        /// class, view class).
        /// </summary>
        private static Dictionary<uint, (Type, Type)> vmMap = new();

        public static void Register<TResource, TStandalone>()
            where TResource : IPackedResource
            where TStandalone : IStudioView
        {
            // Reads the public static field named Type by reflection, so a resource class without
            // it throws. Registering the same type ID again replaces the earlier pair.
            vmMap[(uint)typeof(TResource).GetField("Type").GetValue(null)] = (typeof(TResource), typeof(TStandalone));
        }

        public static StudioContentViewModelFactory Instance = new StudioContentViewModelFactory();

        public IStudioView CreateStudioView(IWindow win, IResourceProvider globalResources, IDBPFPackage package)
        {
            var pkgProvider = new PackageResourceProvider(package);

            // Tries types in the dictionary's enumeration order and returns the view for the first
            // one that has a resource in the package, or null if none do.
            foreach (var (t, vmT) in vmMap)
            {
                var p = pkgProvider.FindAllByType(t).Select(x => x.Data(vmT.Item1)).FirstOrDefault();
                if (p != null)
                {
                    return CreateStudioView(win, globalResources, package, p);
                }
            }
            return null;
        }

        public IStudioView CreateStudioView(IWindow win, IResourceProvider globalResources, IDBPFPackage package, IPackedResource rs)
        {
            // Throws KeyNotFoundException if the resource's type was never registered. The view
            // class needs a public constructor taking (IWindow, IResourceProvider, IDBPFPackage),
            // plus a ulong prototype ID for swatch resources.
            var (_, viewModelType) = vmMap[rs.Key.Type];

            if (rs is ISwatchResource sr)
            {
                return (IStudioView)viewModelType.GetConstructor(new[] { typeof(IWindow), typeof(IResourceProvider), typeof(IDBPFPackage), typeof(ulong) }).Invoke(new object[] { win, globalResources, package, sr.PrototypeId });
            }
            else
            {
                return (IStudioView)viewModelType.GetConstructor(new[] { typeof(IWindow), typeof(IResourceProvider), typeof(IDBPFPackage) }).Invoke(new object[] { win, globalResources, package });
            }
        }
    }
}

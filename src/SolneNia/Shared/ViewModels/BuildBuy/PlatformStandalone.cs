/*
 * Declares thin view models that bind the shared buy/build content editor to one resource type
 * each. Platform, frieze and stairs swap in their own swatch content class through CreateSwatch,
 * while the others keep the base class's swatches. Each constructor forwards window, remote
 * source, local package and prototype id to the base, and the fence one also calls
 * CleanupVariants.
 */
using SolneNia.Data;
using SolneNia.Data.IO.BuyBuild;
using SolneNia.Data.IO.Core.Geometry;
using SolneNia.Data.IO.Package;
using SolneNia.ViewModels.BuildBuy;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Shared.ViewModels.BuildBuy;

public class PlatformStandalone : BuyBuildSims4CustomContent<PlatformResource>
{
    public PlatformStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {

    }

    /// <summary>
    /// Builds the swatch view for one swatch resource, handing it this editor as owner plus the
    /// remote source and local package.
    /// </summary>
    public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
    {
        return new PlatformSwatchContent(RemoteSource, LocalPackage, this, resource);
    }
}

public class FenceStandalone : BuyBuildSims4CustomContent<FenceResource>
{
    public FenceStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {
        // Runs after the base constructor has finished, so it sees everything that constructor set
        // up.
        CleanupVariants();
    }
}

public class RailingStandalone : BuyBuildSims4CustomContent<RailingResource>
{
    public RailingStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {

    }
}

public class ColumnStandalone : BuyBuildSims4CustomContent<ColumnResource>
{
    public ColumnStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {

    }
}

public class FriezeStandalone : BuyBuildSims4CustomContent<FriezeResource>
{
    public FriezeStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {

    }

    /// <summary>
    /// Same pattern as the platform editor, using the frieze swatch content class.
    /// </summary>
    public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
    {
        return new FriezeSwatchContent(RemoteSource, LocalPackage, this, resource);
    }
}

public class SpandrelStandalone : BuyBuildSims4CustomContent<SpandrelResource>
{
    public SpandrelStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {

    }
}

public class LadderStandalone : BuyBuildSims4CustomContent<LadderResource>
{
    public LadderStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {
    }
}

public class StairsStandalone : BuyBuildSims4CustomContent<StairsResource>
{
    public StairsStandalone(IWindow window, IResourceProvider remoteSource, IDBPFPackage localPackage, ulong prototype_id)
        : base(window, remoteSource, localPackage, prototype_id)
    {

    }

    /// <summary>
    /// Stairs swatches likewise get their own content class, built from this editor's remote source
    /// and local package.
    /// </summary>
    public override Sims4SwatchContent CreateSwatch(ISwatchResource resource)
    {
        return new StairsSwatchContent(RemoteSource, LocalPackage, this, resource);
    }
}

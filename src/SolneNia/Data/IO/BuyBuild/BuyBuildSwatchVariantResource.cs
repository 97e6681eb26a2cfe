/*
 * Abstract swatch resource base that adds a required MaterialVariant value. Its constructors
 * forward either a type number or a full resource key to the swatch base constructor.
 */
using SolneNia.Core;
using SolneNia.Data.IO.CAS.Geometry;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Util;
using SolneNia.Util;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Generic;

namespace SolneNia.Data.IO.BuyBuild;

public abstract class BuyBuildSwatchVariantResource : BuyBuildSwatchResource, IBuyBuildCatalogVariantResource
{
    protected BuyBuildSwatchVariantResource(uint type) : base(type)
    {
    }

    protected BuyBuildSwatchVariantResource(IResourceKey key) : base(key)
    {
    }

    public abstract uint MaterialVariant { get; set; }
}

using System.Collections.Generic;
using SolneNia.Data.IO.Core;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// One swatch of a catalog item (a CAS part, a preset or a build/buy catalog resource): the
/// resource that a swatch group shares a prototype id in, with its thumbnails, sort order and
/// colours.
/// </summary>
public interface ISwatchResource : IPackedResource
{
    /// <summary>
    /// The swatches of one item share this id.
    /// </summary>
    ulong PrototypeId { get; set; }

    ulong ThumbnailInstance { get; set; }

    ulong VariantThumbnailInstance { get; set; }

    int SortField { get; set; }

    List<Color> SwatchColors { get; set; }
}

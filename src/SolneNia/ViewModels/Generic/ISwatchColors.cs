using System.Collections.Generic;
using Color = SolneNia.Data.IO.Core.Geometry.Color;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Holds the up to three colours a swatch shows in the catalog.
/// </summary>
public interface ISwatchColors
{
    List<Color> SwatchColors { get; set; }
}

using SolneNia.Data.IO.BuyBuild;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// One swatch of a catalog item in a studio, with the resource it edits.
/// </summary>
public interface ISims4SwatchContent : ISims4CustomContent
{
    ISwatchResource SwatchResource { get; }
}

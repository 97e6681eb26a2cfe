namespace SolneNia.ViewModels.Generic;

/// <summary>
/// A swatch that draws its own catalog thumbnail from one of its textures.
/// </summary>
public interface IGenerateThumbnails
{
    bool ShouldGenerateThumbnail(Sims4SwatchTextureBase texture);

    IBitmap GenerateThumbnail(Sims4SwatchTextureBase texture);
}

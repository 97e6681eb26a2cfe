using System.Collections.Generic;
using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    /// <summary>
    /// The textures a swatch texture list shows, and the texture its selection picks.
    /// </summary>
    public interface ISwatchTextureSource
    {
        ICollection<Sims4SwatchTextureBase> Textures { get; }

        Sims4SwatchTextureBase SelectedTexture { get; set; }
    }
}

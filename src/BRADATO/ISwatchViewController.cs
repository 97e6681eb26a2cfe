using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    /// <summary>
    /// A studio panel that shows one swatch; the studio hands every such child controller the
    /// selected swatch, or null when none is selected.
    /// </summary>
    public interface ISwatchViewController
    {
        Sims4SwatchContent Swatch { get; set; }
    }
}

using SolneNia.ViewModels.Generic;

namespace BRADATO
{
    /// <summary>
    /// A studio's child controller that edits the selected swatch; the studio hands it the swatch
    /// (null when none is selected).
    /// </summary>
    public interface ISwatchViewController
    {
        Sims4SwatchContent Swatch { get; set; }
    }
}

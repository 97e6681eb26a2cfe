using SolneNia.ViewModels.Generic;

namespace SolneNia
{
    /// <summary>
    /// A studio's child controller that shows one level of detail; the studio hands it the level
    /// selected.
    /// </summary>
    public interface ILodViewController
    {
        ILevelOfDetail LevelOfDetail { get; set; }
    }
}

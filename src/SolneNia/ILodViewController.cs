using SolneNia.ViewModels.Generic;

namespace SolneNia
{
    /// <summary>
    /// A studio panel that shows one level of detail; the studio hands it the selected one.
    /// </summary>
    public interface ILodViewController
    {
        ILevelOfDetail LevelOfDetail { set; }
    }
}

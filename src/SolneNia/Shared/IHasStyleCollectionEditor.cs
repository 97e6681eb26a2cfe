using SolneNia.ViewModels.BuyBuild;

namespace SolneNia.Shared;

/// <summary>
/// Content whose items can be grouped into style collections.
/// </summary>
public interface IHasStyleCollectionEditor
{
    StyleCollectionEditor StyleCollectionEditor { get; }
}

namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// One choice of a catalog filter list: its label and icon, and whether an item passes it.
/// </summary>
public interface ICloneListFilter
{
    string DisplayName { get; }

    IBitmap Icon { get; }

    bool Filter(SolneNia.ViewModels.ICatalogItem item);
}

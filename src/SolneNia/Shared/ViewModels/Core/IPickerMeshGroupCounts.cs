namespace SolneNia.Shared.ViewModels.Core;

/// <summary>
/// A picker that narrows its items by the number of mesh groups they have.
/// </summary>
public interface IPickerMeshGroupCounts
{
    IEnumerable<ICloneListFilter> MeshGroupCounts { get; }

    ICloneListFilter SelectedMeshGroupCount { get; set; }
}

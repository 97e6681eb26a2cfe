using System.Collections.Generic;

namespace SolneNia.Shared.ViewModels.Core
{
    /// <summary>
    /// A picker that filters its items by their number of mesh groups.
    /// </summary>
    public interface IPickerMeshGroupCounts : IAssetPickerViewModel
    {
        IEnumerable<ICloneListFilter> MeshGroupCounts { get; }

        ICloneListFilter SelectedMeshGroupCount { get; set; }
    }
}

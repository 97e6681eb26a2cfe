using System.Collections.Generic;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Content with several levels of detail, one of them selected for the preview.
/// </summary>
public interface IHasLevelOfDetail
{
    IEnumerable<ILevelOfDetail> Lods { get; }

    ILevelOfDetail SelectedLod { get; set; }
}

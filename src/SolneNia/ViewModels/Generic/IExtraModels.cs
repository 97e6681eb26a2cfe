using System.Collections.Generic;

namespace SolneNia.ViewModels.Generic;

/// <summary>
/// Content that shows further models beside its main mesh in the preview.
/// </summary>
public interface IExtraModels
{
    IEnumerable<object> ExtraModels { get; }
}

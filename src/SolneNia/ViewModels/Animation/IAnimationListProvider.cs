using System.Collections.Generic;
using SolneNia.Data.FileDb.Models;

namespace SolneNia.ViewModels.Animation;

/// <summary>
/// A source of the clips that can be picked as prototypes.
/// </summary>
public interface IAnimationListProvider
{
    IEnumerable<ClipContentMetadata> AnimationItems { get; }
}

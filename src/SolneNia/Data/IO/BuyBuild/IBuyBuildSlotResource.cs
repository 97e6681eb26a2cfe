using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource that refers to its slot resources directly.
/// </summary>
public interface IBuyBuildSlotResource
{
    IEnumerable<IResourceKey> AllSlots();
}

using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource that refers to its footprints directly.
/// </summary>
public interface IBuyBuildFootprintResource
{
    IEnumerable<IResourceKey> AllFootprints();
}

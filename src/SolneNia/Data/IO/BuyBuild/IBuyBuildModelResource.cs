using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource that refers to its models directly; empty references have instance 0.
/// </summary>
public interface IBuyBuildModelResource
{
    IEnumerable<IResourceKey> AllModels();
}

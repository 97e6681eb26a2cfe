using System.Collections.Generic;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A catalog resource that holds its materials itself instead of in models.
/// </summary>
public interface IMaterialListResource
{
    List<IPackedResource> Materials { get; set; }
}

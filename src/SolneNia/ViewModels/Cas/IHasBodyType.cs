using SolneNia.Data.IO.CAS;

namespace SolneNia.ViewModels.CAS;

/// <summary>
/// A catalog item that fills one body slot.
/// </summary>
public interface IHasBodyType
{
    BodyType BodyType { get; }
}

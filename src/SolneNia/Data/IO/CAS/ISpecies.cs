namespace SolneNia.Data.IO.CAS;

/// <summary>
/// An item that belongs to one species.
/// </summary>
public interface ISpecies
{
    Species Species { get; }
}

using SolneNia.Data.IO.CAS;

namespace SolneNia.ViewModels;

/// <summary>
/// An item made for some ages and genders.
/// </summary>
public interface IAgeGenderFlags
{
    AgeGenderFlags AgeGenderFlags { get; }
}

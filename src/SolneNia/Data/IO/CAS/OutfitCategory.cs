namespace SolneNia.Data.IO.CAS;

/// <summary>
/// The outfit a sim wears for an occasion, stored as one byte in sim info.
/// </summary>
public enum OutfitCategory : byte
{
    Everyday = 0,
    Formal = 1,
    Athletic = 2,
    Sleep = 3,
    Party = 4,
    Bathing = 5,
    Career = 6,
    Situation = 7,
    Special = 8,
    Swimwear = 9,
    HotWeather = 10,
    ColdWeather = 11
}

namespace SolneNia.Data.IO.CAS;

/// <summary>
/// Species of a CAS part, preset or sim, stored as a 32-bit number. NONE, Unknown and Unset are
/// one value: the part predates species (version below 32) and is read as human.
/// </summary>
public enum Species : uint
{
    NONE = 0,
    Unknown = NONE,
    Unset = NONE,
    Human = 1,
    LargeDog = 2,
    Cat = 3,
    SmallDog = 4,
    Fox = 5,
    Horse = 6
}

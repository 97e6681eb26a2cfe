namespace SolneNia.Data.IO.CAS;

/// <summary>
/// Region of a sculpt, sim modifier or face preset, stored as a 32-bit number. The face regions
/// come up to NORMAL_FIGURE; INVALID marks none.
/// </summary>
public enum SimRegion : uint
{
    EYES = 0,
    NOSE = 1,
    MOUTH = 2,
    CHEEKS = 3,
    CHIN = 4,
    JAW = 5,
    FOREHEAD = 6,
    BROWS = 8,
    EARS = 9,
    HEAD = 10,
    FULLFACE = 12,
    NORMAL_FIGURE = 13,
    INVALID = 64
}

namespace SolneNia.Data.IO.CAS.Geometry;

/// <summary>
/// Body region of a region map entry, stored as a 32-bit number: which part of the body a mesh
/// layer covers, and the hair shapes worn under hats (HairHatA to HairHatC).
/// </summary>
public enum CASPartRegion : uint
{
    Base = 0,
    Ankle = 1,
    Calf = 2,
    Knee = 3,
    LeftHand = 4,
    LeftWrist = 5,
    LeftBicep = 6,
    BeltLow = 7,
    BeltHigh = 8,
    HairHatA = 9,
    HairHatB = 10,
    HairHatC = 11,
    HairHatD = 12,
    Neck = 13,
    Chest = 14,
    Stomach = 15,
    RightHand = 16,
    RightWrist = 17,
    RightBicep = 18,
    NecklaceShadow = 19,
    Necklace = 20
}

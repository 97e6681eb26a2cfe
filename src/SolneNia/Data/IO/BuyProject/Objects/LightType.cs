namespace SolneNia.Data.IO.BuyProject.Objects;

/// <summary>
/// The kind of a light in a light resource, stored as a 32-bit number before the light's data;
/// the light classes without a member here give their number directly.
/// </summary>
public enum LightType
{
    Ambient = 0x01,
    Directional = 0x02,
    Point = 0x03,
    Spot = 0x04,
    Lampshade = 0x05,
    Tube = 0x06,
    SquareWindow = 0x07,
    CircularWindow = 0x08,
    SquareArea = 0x09,
    DiscArea = 0x0A,
    World = 0x0B
}

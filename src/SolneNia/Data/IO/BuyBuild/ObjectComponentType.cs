namespace SolneNia.Data.IO.BuyBuild;

/// <summary>
/// A component an object definition lists, stored as the 32-bit FNV hash of the component's name.
/// </summary>
public enum ObjectComponentType : uint
{
    Slot = 0x2EF1E401
}

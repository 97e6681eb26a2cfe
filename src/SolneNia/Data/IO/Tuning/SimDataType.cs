namespace SolneNia.Data.IO.Tuning;

/// <summary>
/// Data type codes of SimData tables and schema columns, as stored in the binary form.
/// </summary>
public enum SimDataType
{
    Boolean = 0,
    Char = 1,
    SByte = 2,
    Byte = 3,
    Int16 = 4,
    UInt16 = 5,
    Int32 = 6,
    UInt32 = 7,
    Int64 = 8,
    UInt64 = 9,
    Single = 10,
    String = 11,
    HashedString = 12,
    Object = 13,
    Vector = 14,
    Float2 = 15,
    Float3 = 16,
    Float4 = 17,
    TableSetReference = 18,
    ResourceKey = 19,
    LocalizationKey = 20,
    Variant = 21,
    TYPE_UNDEFINED = 22,
}

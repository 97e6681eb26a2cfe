namespace SolneNia.Data.IO.Images;
#pragma warning disable IDE1006 // Naming Styles

/// <summary>
/// Backed by int, and the 0x11111111 and 0x11111112 values still fit as positive int values.
/// </summary>
public enum SimThumbnailID
{
    NONE = 0x00000000,
    SIM_THUMBNAIL_SERIALIZATION_ID = 0x00000001,
    HOUSEHOLD_THUMBNAIL_SERIALIZATION_ID = 0x00000002,
    CAS_PART_THUMBNAIL_SERIALIZATION_ID = 0x11111111,
    PET_BREED_THUMBNAIL_SERIALIZATION_ID = 0x11111112,
}

/// <summary>
/// Members run without gaps from 0x0 to 0x27, forty in all, so a raw value above 0x27 casts without
/// error but matches no name.
/// </summary>
public enum ThumbnailType
{
    OBJECT = 0x00000,
    SIM = 0x00001,
    SIM_BUST = 0x00002,
    SIM_CAS_PRESET = 0x00003,
    SIM_CAS_PART = 0x00004,
    SIM_COMPLETE_HEAD = 0x00005,
    SIM_FEATURED_OUTFIT = 0x00006,
    SIM_FULLBODY = 0x00007,
    SIM_PORTRAIT_CAS = 0x00008,
    SIM_HOUSEHOLD = 0x00009,
    FLOOR = 0x0000A,
    WALL = 0x0000B,
    MODEL = 0x0000C,
    AVATAR = 0x0000D,
    LOT_BLUEPRINT = 0x0000E,
    FENCE = 0x0000F,
    STAIR = 0x00010,
    RAILING = 0x00011,
    FLOORTRIM_FRIEZE = 0x00012,
    ROOFTRIM = 0x00013,
    LOT_PREVIEW = 0x00014,
    MAGALOG = 0x00015,
    MAGALOG_MASK = 0x00016,
    MEMORY = 0x00017,
    GALLERY = 0x00018,
    PHOTOBOOTH_FAMILY = 0x00019,
    SIM_TRAVEL = 0x0001A,
    MAGALOG_EXCHANGE = 0x0001B,
    ROOF_PATTERN = 0x0001C,
    CEILING_RAIL = 0x0001D,
    LOT_PAINT = 0x0001E,
    WORLDMAP_LOT = 0x0001F,
    SIM_GALLERY = 0x00020,
    BUNDLE_PREVIEW = 0x00021,
    SIM_MANNEQUIN_OUTFIT = 0x00022,
    SIM_PORTRAIT = 0x00023,
    PETS1 = 0x00024,
    PETS2 = 0x00025,
    PET_BREED = 0x00026,
    PET_BREED_COAT_PATTERN = 0x00027,
}

/// <summary>
/// MAX is 5, one past ENORMOUS at 4.
/// </summary>
public enum ThumbnailSize
{
    SMALL = 0x00000,
    MEDIUM = 0x00001,
    LARGE = 0x00002,
    EXTRALARGE = 0x00003,
    ENORMOUS = 0x00004,
    MAX = 0x00005
}

public enum ShapeOrNormals : byte
{
    ShapeDeformer = 0,
    NormalsDeformer = 1,
}

/// <summary>
/// Byte-backed; values run 0 to 9, then jump to 100 for Average.
/// </summary>
public enum Physiques : byte
{
    Heavy = 0,
    Fit = 1,
    Lean = 2,
    Bony = 3,
    Pregnant = 4,
    HipsWide = 5,
    HipsNarrow = 6,
    WaistWide = 7,
    WaistNarrow = 8,
    Ignore = 9,
    Average = 100,
}

public enum RobeChannel : byte
{
    Present = 0,
    Dropped = 1,
    IsCopy = 2,
}
#pragma warning restore IDE1006 // Naming Styles

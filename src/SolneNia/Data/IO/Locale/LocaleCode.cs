/*
 * Declares language and string table locale codes as plain enumerations.
 */
namespace SolneNia.Data.IO.Locale;

#region Enumerations
public enum LanguageCode : byte
{
    EnglishUS = 0,
}

/// <summary>
/// Disabled is -1, and codes 0x9, 0xA, 0x10 and 0x14 have no member.
/// </summary>
public enum StringTableLocale
{
    Disabled = -1,
    ENG_US = 0,
    CHS_CN = 0x1,
    CHT_CN = 0x2,
    CZE_CZ = 0x3,
    DAN_DK = 0x4,
    DUT_NL = 0x5,
    FIN_FI = 0x6,
    FRE_FR = 0x7,
    GER_DE = 0x8,
    ITA_IT = 0xB,
    JPN_JP = 0xC,
    KOR_KR = 0xD,
    NOR_NO = 0xE,
    POL_PL = 0xF,
    POR_BR = 0x11,
    RUS_RU = 0x12,
    SPA_ES = 0x13,
    SWE_SE = 0x15,
};
#endregion

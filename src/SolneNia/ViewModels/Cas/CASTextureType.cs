namespace SolneNia.ViewModels.CAS;

/// <summary>
/// The kinds of texture a CAS swatch carries.
/// </summary>
public enum CASTextureType
{
    Diffuse,
    Shadow,
    Specular,
    Normal,
    Emission,
    ColorShiftMask
}

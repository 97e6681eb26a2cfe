namespace SolneNia.ViewModels.BuildBuy
{
    /// <summary>
    /// The tabs of a build studio's swatch panel; each name is the identifier of its tab.
    /// </summary>
    public enum SwatchTab
    {
        Catalog,
        Tags,
        Texture,
        Textures,
        Corners
    }
}

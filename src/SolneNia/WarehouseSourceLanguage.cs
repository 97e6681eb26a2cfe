namespace SolneNia
{
    /// <summary>
    /// The language a source editor highlights; each name is the editor's own language id.
    /// </summary>
    public enum WarehouseSourceLanguage
    {
        json,
        plain,
        xml
    }
}

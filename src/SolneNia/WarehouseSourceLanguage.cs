namespace SolneNia
{
    /// <summary>
    /// The language that the Warehouse's source editor highlights (the editor's own language names).
    /// </summary>
    public enum WarehouseSourceLanguage
    {
        json,
        plain,
        xml,
    }
}

namespace SolneNia.Data.IO.Locale;

#region Interfaces
/// <summary>
/// InitGlobal takes the resource provider used to fill the cache before GetValue is called.
/// </summary>
public interface IStringTableCache
{
    /// <summary>
    /// Gets value by key.
    /// </summary>
    string GetValue(uint key);

    void InitGlobal(IResourceProvider p);
}
#endregion

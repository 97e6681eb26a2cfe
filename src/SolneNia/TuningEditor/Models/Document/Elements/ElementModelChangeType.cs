namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// What happened to an element's children.
    /// </summary>
    public enum ElementModelChangeType
    {
        Default,
        Added,
        Removed,
    }
}

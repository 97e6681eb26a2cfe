namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// An entry a tuning value can point at: its display name and its instance text.
    /// </summary>
    public interface ITuningReferenceItem
    {
        string Name { get; set; }

        string Instance { get; set; }
    }
}

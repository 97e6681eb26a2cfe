namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// The root element of a tuning document, which names the group of its SimData resource.
    /// </summary>
    public interface ITuningRoot
    {
        uint SimDataGroup { get; }
    }
}

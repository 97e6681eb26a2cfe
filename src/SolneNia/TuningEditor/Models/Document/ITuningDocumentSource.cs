using System.Xml.Linq;

namespace SolneNia.TuningEditor.Models.Document
{
    /// <summary>
    /// Where a tuning document reads its saved XML from when it is loaded.
    /// </summary>
    public interface ITuningDocumentSource
    {
        XDocument Document { get; }
    }
}

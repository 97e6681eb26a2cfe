using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
    /// <summary>
    /// A cell of the tuning editor's element outline; the outline hands it the element it shows.
    /// </summary>
    public interface ITuningEditorCellBase
    {
        ElementModel ViewModel { get; set; }
    }
}

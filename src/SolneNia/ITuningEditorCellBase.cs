using SolneNia.TuningEditor.Models.Document.Elements;

namespace SolneNia
{
    /// <summary>
    /// A row view of the tuning editor's outline, bound to one tuning element.
    /// </summary>
    public interface ITuningEditorCellBase
    {
        ElementModel ViewModel { get; set; }
    }
}

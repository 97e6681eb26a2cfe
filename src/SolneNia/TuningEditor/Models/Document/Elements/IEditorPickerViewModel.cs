using System.Collections;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// A picker dialog's model: the items found for the filter text and the chosen one.
    /// </summary>
    public interface IEditorPickerViewModel
    {
        object SelectedItem { get; set; }

        ICollection Items { get; }

        string FilterText { get; set; }
    }
}

using System.Collections.Generic;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    /// <summary>
    /// A node of a tuning document's tree: the document itself or one of its elements.
    /// </summary>
    public interface IElementModel
    {
        IElementModel Parent { get; }

        IEnumerable<IElementModel> Children { get; }

        ElementModel SelectedElement { get; set; }

        bool NeedsTuning { get; }

        int Depth { get; }

        void Add(IElementModel e);

        void Remove(IElementModel e);
    }
}

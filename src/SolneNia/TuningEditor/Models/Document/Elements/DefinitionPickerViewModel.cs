/*
 * Lists definition references from TuningEditorData's definition repository for a picker,
 * filtering by search term and returning them in repository order, neither sorted nor copied.
 */
using SolneNia.TuningEditor.Data;
using System.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class DefinitionPickerViewModel : EditorPickerViewModel<DefinitionReference>
    {
        public DefinitionPickerViewModel( )
        {
            FilterText = string.Empty;
        }
        public IDefinitionRepository DefinitionRepository => TuningEditorData.DefinitionRepository;
        protected override System.Collections.Generic.IEnumerable<DefinitionReference> FindItems( string x )
        {
            DefinitionReference[] definitions = DefinitionRepository.FindAll().ToArray();

            // The term is matched case-insensitively against the name followed by the instance
            // text; a null or empty term returns the full array.
            if ( !string.IsNullOrEmpty( x ) )
            {
                // Filter by name and instance
                return definitions
                    .Where( y => ( y.Name.ToLower() + y.Instance.ToString() ).Contains( x.ToLower() ) ).ToArray();
            }

            return definitions;
        }
    }
}

/*
 * Lists resource keys of the given type IDs from TuningEditorData's resource key repository,
 * filtering by search term and sorting by Name.
 */
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using System.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class ResourceKeyPickerViewModel : EditorPickerViewModel<ResourceKeyReference>
    {
        private uint[] _types;
        public ResourceKeyPickerViewModel( uint[] types )
        {
            Types = types;
            FilterText = string.Empty;
        }
        public uint[] Types
        {
            get => _types;
            set
            {
                // Equals on arrays compares references, so assigning a new array with the same
                // contents still counts as a change and raises notifications.
                if ( Equals( _types, value ) )
                {
                    return;
                }
                _types = value;
                IsChanged = true;
                OnPropertyChanged( nameof( Types ) );
            }
        }
        public IResourceKeyReferenceRepository ResourceKeyRepository => TuningEditorData.ResourceKeyRepository;
        protected override System.Collections.Generic.IEnumerable<ResourceKeyReference> FindItems( string x )
        {
            ResourceKeyReference[] resourceKeys = ResourceKeyRepository.FindAll( Types ).ToArray();

            // Matching lowercases both Name and term and appends the instance text, so "Icon" with
            // instance 7 matches "on7". A null or empty term returns every key, sorted.
            if ( !string.IsNullOrEmpty( x ) )
            {
                // Filter by name and instance
                return resourceKeys.Where( y => ( y.Name.ToLower() + y.Instance.ToString() ).Contains( x.ToLower() ) ).OrderBy( a => a.Name ).ToArray();
            }

            return resourceKeys.OrderBy( a => a.Name ).ToArray();
        }
    }
}

/*
 * Lists tuning references of one type, narrowed by a class restriction, from TuningEditorData's
 * tuning reference repository, and filters them by search term without sorting. Type and
 * ClassRestriction are set in the constructor and read on every search.
 */
using SolneNia.TuningEditor.Data;
using SolneNia.TuningEditor.Data.Interfaces;
using System;
using System.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class TuningPickerViewModel : EditorPickerViewModel<TuningReference>
    {
        private string _class_restrictions;
        private string _type;
        public TuningPickerViewModel( string type, string class_restriction )
        {
            Type = type;
            ClassRestriction = class_restriction;
            FilterText = string.Empty;
        }
        public string ClassRestriction
        {
            get => _class_restrictions;
            set
            {
                // Ordinal comparison makes case significant, so "Buff" replacing "buff" counts as
                // a change, while null replacing null does not.
                if ( string.Equals( _class_restrictions, value, StringComparison.Ordinal ) )
                {
                    return;
                }
                _class_restrictions = value;
                IsChanged = true;
                OnPropertyChanged( nameof( ClassRestriction ) );
            }
        }
        public string Type
        {
            get => _type;
            set
            {
                if ( string.Equals( _type, value, StringComparison.Ordinal ) )
                {
                    return;
                }
                _type = value;
                IsChanged = true;
                OnPropertyChanged( nameof( Type ) );
            }
        }
        public ITuningReferenceRepository TuningReferenceRepository => TuningEditorData.TuningReferenceRepository;
        protected override System.Collections.Generic.IEnumerable<TuningReference> FindItems( string x )
        {
            // Init is called on each search before FindAll reads the repository.
            TuningReferenceRepository.Init();
            TuningReference[] tunings = TuningReferenceRepository.FindAll( Type, ClassRestriction ).ToArray();

            // A non-empty term keeps tunings whose lowercased name plus instance text contains the
            // lowercased term; otherwise the full array is returned in repository order.
            if ( !string.IsNullOrEmpty( x ) )
            {
                // Filter by name and instance
                return tunings
                    .Where( y => ( y.Name.ToLower() + y.Instance.ToString( ) ).Contains( x.ToLower( ) ) ).ToArray();
            }

            return tunings;
        }
    }
}

/*
 * Lists audio entries from TuningEditorData's audio repository for a picker. It keeps those whose
 * lowercased name plus instance text contains the lowercased search term, then returns fresh
 * copies holding only Name and Instance, sorted by Name.
 */
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using SolneNia.TuningEditor.Data;
using System.Linq;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public class AudioPickerViewModel : EditorPickerViewModel<AudioReference>
    {
        public AudioPickerViewModel( )
        {
            FilterText = string.Empty;
        }
        public IAudioRepository AudioRepository => TuningEditorData.AudioRepository;
        protected override System.Collections.Generic.IEnumerable<AudioReference> FindItems( string searchTerm )
        {
            AudioReference[] audios = AudioRepository.FindAll().ToArray();

            // A null or empty term skips filtering. Example: Name "Click" with Instance text "42"
            // gives "click42", which matches the term "K4".
            if ( !string.IsNullOrEmpty( searchTerm ) )
            {
                // Filter by name and instance
                return audios.Where( y => ( y.Name.ToLower() + y.Instance.ToString() ).Contains( searchTerm.ToLower() ) ).Select( x => new AudioReference
                {
                    Name = x.Name, Instance = x.Instance
                } ).OrderBy( x => x.Name ).ToArray();
            }

            return audios.Select( x => new AudioReference
            {
                Name = x.Name, Instance = x.Instance
            } ).OrderBy( x => x.Name ).ToArray();
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models
{
    /// <summary>
    /// The add-tuning dialog's model: the classes a new tuning can be made from, the chosen one and
    /// the new tuning's name.
    /// </summary>
    public class NewTuningDocumentViewModel : ViewModelBase
    {
        private string name;
        private TuningRootDescriptionModel selectedClass;

        public NewTuningDocumentViewModel(IEnumerable<TuningRootDescriptionModel> classes)
        {
            ClassNames = classes.ToList();
            SelectedClass = ClassNames.FirstOrDefault();
        }

        public List<TuningRootDescriptionModel> ClassNames { get; }

        public string Name
        {
            get => name;
            set => ChangeValue(ref name, value);
        }

        public TuningRootDescriptionModel SelectedClass
        {
            get => selectedClass;
            set => ChangeValue(ref selectedClass, value);
        }
    }
}

/*
 * Wraps a single tuning type name as an immutable, bindable view model.
 */
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Models
{
    public class TuningTypeModel : ViewModelBase
    {
        public TuningTypeModel(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

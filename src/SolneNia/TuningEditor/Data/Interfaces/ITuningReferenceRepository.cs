using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data.Interfaces
{
    /// <summary>
    /// The tuning instances that references can be chosen from.
    /// </summary>
    public interface ITuningReferenceRepository
    {
        IEnumerable<TuningReference> GameTunings { get; }

        void Init();

        IEnumerable<TuningReference> All();

        IEnumerable<TuningReference> FindAll(string type, string class_restriction = null);
    }
}

using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    /// <summary>
    /// Every known definition reference.
    /// </summary>
    public interface IDefinitionRepository
    {
        IEnumerable<DefinitionReference> FindAll();
    }
}

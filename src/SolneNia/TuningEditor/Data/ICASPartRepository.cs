/*
 * Gives all CAS part references a source holds, via FindAll.
 */
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Data
{
    public interface ICASPartRepository
    {
        IEnumerable<CASPartReference> FindAll();
    }
}

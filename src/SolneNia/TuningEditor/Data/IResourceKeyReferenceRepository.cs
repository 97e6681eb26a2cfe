using System.Collections.Generic;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;

namespace SolneNia.TuningEditor.Data
{
    public interface IResourceKeyReferenceRepository
    {
        /// <summary>
        /// type is a params list, so callers may pass several types or none.
        /// </summary>
        ResourceKeyReference Find(ulong instance, params uint[] type);

        IEnumerable<ResourceKeyReference> FindAll(params uint[] type);
    }
}

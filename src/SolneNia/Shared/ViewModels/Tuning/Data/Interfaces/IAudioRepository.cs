/*
 * Gives all audio references a source holds, through one FindAll call.
 */
using System.Collections.Generic;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Interfaces
{
    public interface IAudioRepository
    {
        IEnumerable<AudioReference> FindAll();
    }
}

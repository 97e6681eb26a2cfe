/*
 * Maps every entry from AudioConfigurationCache into an AudioReference with the
 * AudioConfigurationResource type and group 0, giving instance and name as text. The mapping runs
 * as the sequence is enumerated.
 */
using SolneNia.Shared.Cache;
using SolneNia.Shared.IO.Audio;
using SolneNia.Shared.ViewModels.Tuning.Data.Interfaces;
using SolneNia.Shared.ViewModels.Tuning.Data.Items;
using System.Collections.Generic;
using System.Linq;

namespace SolneNia.Shared.ViewModels.Tuning.Data.Impl
{
    public class AudioRepository : IAudioRepository
    {
        public IEnumerable<AudioReference> FindAll()
        {
            return AudioConfigurationCache.Instance.Get().Select(x => new AudioReference()
            {
                Instance = x.instance.ToString(),
                Type = AudioConfigurationResource.Type,
                Group = 0,
                Name = x.name.ToString()
            });
        }
    }
}

/*
 * Provides enum tables for the tuning editor, keyed by enum name and then by value name, loaded
 * lazily from an embedded JSON resource. The tag table is then extended with every tag the tag
 * repository knows.
 */
using System.Collections.Generic;
using SolneNia.Data.IO;
using SolneNia.Data.IO.Json;
using SolneNia.Data.IO.Tags;
using SolneNia.Shared;
using SolneNia.ViewModels;

namespace SolneNia.TuningEditor.Data;

public class EnumRepository : ViewModelBase, IEnumRepository
{
    private Dictionary<string, Dictionary<string, string>> map;

    public Dictionary<string, Dictionary<string, string>> Map
    {
        get
        {
            if (map == null)
            {
                map = BRADATOJson.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(
                    Res.GetString("SolneNia.Resources.Tuning.Enums.json"));
                // The JSON must contain a "Tag" table, or this indexer throws; names already in
                // the JSON keep their values, and repository tags only fill the gaps.
                var tags = map["Tag"];
                foreach (var tag in TagRepository.Instance.Values())
                {
                    if (!tags.TryGetValue(tag.Name, out _))
                    {
                        tags[tag.Name] = tag.Value.ToString();
                    }
                }
            }
            return map;
        }

        set
        {
            // Dictionaries compare by reference here, so only assigning the same instance skips
            // the change flag and notification.
            if (Equals(map, value))
            {
                return;
            }

            map = value;

            IsChanged = true;
            OnPropertyChanged(nameof(Map));
        }
    }
}

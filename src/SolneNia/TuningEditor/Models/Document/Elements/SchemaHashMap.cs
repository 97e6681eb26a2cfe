/*
 * Loads a string-to-string map from the embedded SchemaHashMap.json resource on first access and
 * returns the same cached dictionary after that.
 */
using SolneNia.Data.IO.Json;
using SolneNia.Shared;
using System.Collections.Generic;

namespace SolneNia.TuningEditor.Models.Document.Elements
{
    public static class SchemaHashMap
    {
        private static Dictionary<string, string> map;

        public static Dictionary<string, string> Map
        {
            get
            {
                if (map == null)
                    map = BRADATOJson.DeserializeObject<Dictionary<string, string>>(Res.GetString("SolneNia.Resources.Tuning.SchemaHashMap.json"));
                return map;
            }
        }
    }
}

/*
 * Turns material state hashes into names, using a list of known names loaded once from an embedded
 * JSON resource and hashed with FNV.Hash32.
 */
using SolneNia.Data.IO.Json;
using System.Collections.Generic;
using System.Text;
using System.Text.Json.Serialization;
using SolneNia.Data.Util;
using SolneNia.Shared;

namespace SolneNia.Data.IO.Material
{
    public class MaterialStateNameProvider
    {
        private static Dictionary<uint, string> name_map;

        public static string GetName(uint hash)
        {
            if (hash == 0)
                return "Default";

            // Built lazily on the first nonzero lookup; a later name with the same hash overwrites
            // an earlier one.
            if (name_map == null)
            {
                name_map = new Dictionary<uint, string>();
                var strs = BRADATOJson.DeserializeObject<List<string>>(Res.GetString("SolneNia.Resources.BuyBuild.MaterialStates.json"));
                foreach (var str in strs)
                    name_map[FNV.Hash32(str)] = str;

            }

            if (name_map.ContainsKey(hash))
                return name_map[hash];

            // Unknown hashes print as hex: 255 gives 0x000000FF.
            return $"0x{hash:X8}";
        }
    }
}

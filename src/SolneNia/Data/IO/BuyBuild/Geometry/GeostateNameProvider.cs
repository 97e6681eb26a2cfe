/*
 * Maps a geostate hash to a readable name: zero gives Default, a known hash gives its name, and
 * any other value gives eight hex digits, as 0x1A gives 0x0000001A.
 */
using SolneNia.Data.IO.Json;
using System.Collections.Generic;
using SolneNia.Data.Util;
using SolneNia.Shared;
namespace SolneNia.Data.IO.BuyBuild.Geometry
{
	public class GeostateNameProvider
	{
		private static Dictionary<uint, string> name_map;

		public static string GetName(uint hash)
		{
			if (hash == 0) return "Default";
			// The JSON name list is hashed with FNV.Hash32 once, on the first nonzero lookup, and
			// the map is kept for later calls.
			if (name_map == null)
			{
				name_map = new Dictionary<uint, string>();
				foreach (string name in BRADATOJson.DeserializeObject<List<string>>(Res.GetString("SolneNia.Resources.BuyBuild.Geostates.json")))
					name_map[FNV.Hash32(name)] = name;
			}
			return name_map.ContainsKey(hash) ? name_map[hash] : $"0x{hash:X8}";
		}
	}
}

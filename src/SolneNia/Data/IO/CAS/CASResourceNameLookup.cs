/*
 * Maps resource type and instance ids to names, loaded once from an embedded text resource into a
 * table keyed first by type, then by instance. A name not found in that table is asked of the
 * current document's package, when an app, document and package are all present.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using SolneNia.Shared;
using SolneNia.Data.IO.Package;
using System.Collections.Concurrent;
using SolneNia.Data.IO.Core;

namespace SolneNia.Data.IO.CAS
{
    public static class CASResourceNameLookup
    {
        public static Dictionary<uint, Dictionary<ulong, string>> Dictionary;

        static CASResourceNameLookup()
        {
            Dictionary = new Dictionary<uint, Dictionary<ulong, string>>();
            string lookupText = Res.GetString("SolneNia.Resources.CAS.ResourceNames.txt");
            // With no names in the embedded resource the table stays empty, so every lookup goes
            // to the open package.
            if (lookupText != null)
            {
                // Each line holds a colon-separated hex key, whose first field is the type and
                // third the instance, then a space and the name; the second field is not read.
                foreach (var line in lookupText.Split('\n', StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] components = line.Split(' ');
                    string[] keys = components[0].Split(':');
                    uint type = Convert.ToUInt32(keys[0], 16);
                    ulong instance = Convert.ToUInt64(keys[2], 16);
                    if(!Dictionary.TryGetValue(type, out var instanceToName))
                    {
                        instanceToName = new();
                        Dictionary[type] = instanceToName;
                    }
                    // A repeated type and instance pair keeps the later line's name.
                    instanceToName[instance] = components[1];
                }
            }
        }

        public static string GetName(ulong k)
        {
            // Each loaded type is tried in turn through the two-argument overload, whose miss
            // already asks the package, so the first non-null result from either source wins.
            return Dictionary.Keys.Select((uint t) => new { type = t, name = GetName(t, k) }).Where(a => a.name != null).Select(a => a.name ?? "").FirstOrDefault() ?? AppModel.Instance?.CurrentDocument?.Package?.GetName(k);
        }

        public static string GetName(IResourceKey k)
        {
            return GetName(k.Type, k.Instance);
        }

        public static string GetName(uint type, ulong instance)
        {
            if (Dictionary.TryGetValue(type, out var r) && r.TryGetValue(instance, out string name))
                return name;

            return AppModel.Instance?.CurrentDocument?.Package?.GetName(instance);
        }
    }
}

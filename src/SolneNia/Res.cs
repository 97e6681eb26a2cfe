/*
 * Gives access to the assembly's embedded resources: a lazily created ResourceManager for the
 * SolneNia.Resources base name, and whole-text reads of manifest resource streams.
 */
using System.IO;
using System.Reflection;
using System.Resources;

namespace SolneNia
{
    public static class Res
    {
        private static ResourceManager resourceMan;

        public static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("SolneNia.Resources", Assembly.GetExecutingAssembly()));

        public static string GetString(string key)
        {
            // The key must be the full manifest resource name.
            using (StreamReader sr = new StreamReader(Assembly.GetExecutingAssembly()
                                                              .GetManifestResourceStream(key)))
            {
                return sr.ReadToEnd();
            }
        }
    }
}

/*
 * Finds and checks a game install folder. The default folder comes from a registry key under HKLM.
 * A folder counts as valid when Default.ini is found in one of a few fixed places under it.
 */
using SolneNia.Data.FileDb;
using SolneNia.Data.Util.Win32;
using SolneNia.Logging;
using System;
using System.IO;

namespace SolneNia
{
    public static class TheDraneto
    {
        public static string kSims4Executable = "The Sims 4.exe";
        public const string DefaultIni = "Default.ini";
        public const string VersionIni = "Version.ini";
        public const string GameFolder = "Game";
        public const string BinFolder = "Bin";
        public const string ContentsFolder = "Contents";
        public const string ResourcesFolder = "Resources";
        public const string DataFolder = "Data";
        public const string ClientFolder = "Client";
        public const string SimulationFolder = "Simulation";
        public const string FullBuild = "FullBuild";
        public const string Delta = "Delta";
        internal static string PacksFolder = "The Sims 4 Packs" ;
        /// <summary>
        /// On a 64-bit OS the key is read under Wow6432Node, giving e.g.
        /// SOFTWARE\Wow6432Node\Maxis\The Sims 4\.
        /// </summary>
        private static string RegNode => Environment.Is64BitOperatingSystem? @"\Wow6432Node" : "";
        public static string GetDefaultGamePath() {
            var result = string.Empty;
            // Returns "" when the lookup throws, because result keeps its initial value.
            DefaultGamePath(ref result, "The Sims 4");
            return result;
        }

        public static bool BasePathIsValid(string path)
        {
            // Also accepts a folder whose Contents subfolder holds the ini.
            return GamePathIsValid(path) || GamePathIsValid(ExpandGamePath(path));
        }
        /// <summary>
        /// Probes Game\Bin, then the folder itself, then Resources. Returns the first Default.ini
        /// found, or "" when none exists.
        /// </summary>
        public static string GetIniPath(string path)
        {
            var ini = Path.Combine(path, GameFolder, BinFolder, DefaultIni);
            if (File.Exists(ini)) return ini;

            ini = Path.Combine(path, DefaultIni);
            if (File.Exists(ini)) return ini;

            ini = Path.Combine(path, ResourcesFolder, DefaultIni);
            if (File.Exists(ini)) return ini;

            return String.Empty;
        }
        public static bool GamePathIsValid(string path)
        {
            // Checked first because Path.Combine throws on null.
            if (String.IsNullOrEmpty(path))
                return false;

            return !String.IsNullOrEmpty(GetIniPath(path));
        }
        public static string ExpandGamePath(string path)
        {
            if (!string.IsNullOrEmpty(path))
                path = Path.Combine(path, ContentsFolder);
            return path;
        }

        public static bool DefaultGamePath(ref string path, string name)
        {
            try
            {
                string sub_key = $"SOFTWARE{RegNode}\\Maxis\\{name}\\";
                var result = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(sub_key).ToStruct<Sims4FileTable.ProductInfo>();
                path = result?.Install_Dir ?? "";
                // Once no exception is thrown this always returns true, since ?? leaves path
                // non-null; a missing Install_Dir gives "". On an exception, the error is logged
                // and false is returned with path unchanged.
                return path != null;
            }
            catch(System.Exception ex){
                BRADATOLog.Instance.Log(ex);
                return false;
            }
        }
    }
}

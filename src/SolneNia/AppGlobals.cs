/*
 * Static table of the folders and files the application reads and writes. Most per-user data lives
 * under a folder in the user's Documents, and logs go under the shared application-data folder.
 * Bundled resources sit beside the executing assembly. The game's documents folder is searched for
 * once and then remembered in settings. The fields are fixed when the class is first used, while
 * the game-related members are properties that are recomputed on every read.
 */
using System.IO;
using System.Reflection;
using SolneNia.Util;
using Studio = SolneNia.Settings;
using System;

namespace SolneNia
{
    public static class AppGlobals
    {
        public static string DocumentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
        public static string StudioPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Static initializers run in declaration order, so StudioPath must stay above this line;
        /// otherwise StudioResourcePath would be copied while StudioPath is still null.
        /// </summary>
        public static string StudioResourcePath = StudioPath;

        public static string EAFolder
        {
            get
            {
                // A saved path wins. Only a missing or empty setting triggers a search with
                // FileUtil.FindPath on a pattern holding a {0} placeholder. Whatever the search
                // returns is written back and saved, so later reads skip it.
                var folder = Studio.Default.SimsDocumentsPath;
                if (string.IsNullOrEmpty(folder))
                {
                    folder = FileUtil.FindPath(Path.Combine(DocumentsFolder, "Electronic Arts", "{0} Sims 4"));
                    Studio.Default.SimsDocumentsPath = folder;
                    Studio.Default.Save();
                }

                return folder;
            }
        }

        public static string EAModsFolder => Path.Combine(EAFolder, "Mods");

        public static string ForumUrl = "http://forum.example";
        public static string CreatorHelpUrl = "http://forum.example/board/8/creator-help";
        public static string TutorialSectionUrl = "http://forum.example/thread/662/index-tutorials-online-manual";
        public static string BugForumThread = "http://forum.example/board/7/bug-error-reports";
        public static string EAThumbnailCache => Path.Combine(EAFolder, "localthumbcache.package");
        /// <summary>
        /// StudioFolder must stay above every field built from it, for the same
        /// initialization-order reason.
        /// </summary>
        public static string StudioFolder = Path.Combine(DocumentsFolder, "Sims 4 Studio");
        public static string StudioAppFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "SolneNia");
        public static string StudioModsFolder = Path.Combine(StudioFolder, "Mods");
        public static string StudioCombinedTuningFolder = Path.Combine(StudioFolder, "Tuning");
        public static string StudioCacheFolder = Path.Combine(StudioFolder, "Cache");
        public static string StudioTuningDescriptions = Path.Combine(StudioFolder, "Tuning Descriptions");
        public static string StudioDefaultTuningDescriptions = Path.Combine(StudioResourcePath, "Resources", "Tuning", "Descriptions");
        public static string StudioRecolorablesFolder = Path.Combine(StudioResourcePath, "Recolorables");
        public static string StudioLogsFolder = Path.Combine(StudioAppFolder, "Logs");
        public static string StudioThumbnailsPath = Path.Combine(StudioResourcePath, "ClientThumbnailsDelta0.package");
        public static string StudioSettingsPath = Path.Combine(StudioFolder, "Settings.xml");
        public static string StudioPalettesPath = Path.Combine(StudioFolder, "Palettes");
        public static string StudioCustomTagsPath = Path.Combine(StudioFolder, "Custom Tags");
    }
}

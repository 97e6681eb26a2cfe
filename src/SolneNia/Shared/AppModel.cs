/*
 * Holds application-wide state in a singleton that is created on first access to Instance. The
 * private constructor builds the resource-provider chain: a global composite holding mods, the
 * local thumbnail sources and the game files, added in that order. It also creates the Studio
 * folders and routes unhandled and unobserved exceptions to the home window. Init fills blank
 * settings with defaults and checks the game path. Unless a patch is in progress, it then runs
 * DoInit on a background task, which loads the game file table, the thumbnail cache and the Studio
 * mods. The initializing flag blocks a second Init while one is running, and WaitForInit polls the
 * same flag.
 */
using Autofac;
using WPFLocalizeExtension.Engine;
using SolneNia.Data;
using SolneNia.Data.FileDb;
using SolneNia.Data.IO.Core;
using SolneNia.Data.IO.Locale;
using SolneNia.Data.IO.Package;
using SolneNia.Data.IO.Tags;
using SolneNia.Logging;
using SolneNia.Resources;
using SolneNia.ViewModels;
using SolneNia.ViewModels.Thumbnails;
using System;
using System.Windows.Input;
using System.Linq;
using System.Threading.Tasks;
using SolneNia.Util;
using System.IO;

namespace SolneNia.Shared
{
    // A singleton class storing the current state of the application and project.
    public class AppModel : ViewModelBase
    {
        /// <summary>
        /// Created lazily by the getter below, which takes no lock.
        /// </summary>
        static AppModel instance;
        public static AppModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new AppModel();
                return instance;
            }
        }

        IThumbnailCachePackageProvider local_thumbnail_cache = null;
        public IThumbnailCachePackageProvider LocalThumbnailCache
        {
            get => local_thumbnail_cache;
            set
            {
                if (object.Equals(local_thumbnail_cache, value))
                    return;
                local_thumbnail_cache = value;
                IsChanged = true;
                OnPropertyChanged(nameof(LocalThumbnailCache));
            }
        }

        /// <summary>
        /// LoadThumbnailCache reassigns this field each time; once a load finishes, it refers to
        /// the ThumbnailCachePackageResourceProvider.
        /// </summary>
        protected IResourceProvider studio_thumbnail_cache_source = null;

        Sims4FileTable game_file_table = null;
        CompositeResourceProvider local_thumbnail_cache_source = null;
        FiletableResourceProvider game_files = null;
        CompositeResourceProvider global_files = null;
        CompositeResourceProvider mods = null;

        private AppModel()
        {
            game_file_table = new Sims4FileTable();
            game_files = new FiletableResourceProvider(game_file_table);
            global_files = new CompositeResourceProvider();
            mods = new CompositeResourceProvider();
            // The file table gets the same mods composite that LoadMods later fills and that
            // global_files includes.
            game_file_table.Mods = mods;
            local_thumbnail_cache_source = new CompositeResourceProvider();
            // Assigned through the property, so the constructor already sets IsChanged and raises
            // a change notification.
            LocalThumbnailCache = new DefaultThumbnailCacheProvider();

            // Mods are added first, the thumbnail composite second and the game files last.
            global_files.Add(mods);
            global_files.Add(local_thumbnail_cache_source);
            global_files.Add(game_files);

            FileUtil.CreateDirectory(AppGlobals.StudioFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioModsFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioCacheFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioLogsFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioCombinedTuningFolder);
            FileUtil.CreateDirectory(AppGlobals.StudioPalettesPath);
            FileUtil.CreateDirectory(AppGlobals.StudioTuningDescriptions);
            TagRepository.Instance.Init(AppGlobals.StudioCustomTagsPath);

            // Handlers are attached in the constructor, so each AppModel instance subscribes once.
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            System.Threading.Tasks.TaskScheduler.UnobservedTaskException += OnUnobservedTaskException;
        }

        public virtual void OnUnobservedTaskException(object s, System.Threading.Tasks.UnobservedTaskExceptionEventArgs evt)
        {
            LogUnhandledException(evt.Exception, "TaskScheduler.UnobservedTaskException");
            // Marking the exception observed means the runtime's escalation policy for unobserved
            // task exceptions is not applied to it.
            evt.SetObserved();
        }

        public virtual void OnUnhandledException(object s, UnhandledExceptionEventArgs evt)
        {
            LogUnhandledException((Exception)evt.ExceptionObject, "AppDomain.CurrentDomain.UnhandledException");
        }

        public void InitSettings()
        {
            var s = Settings;

            // Only blank settings are filled. The screenshot and tray paths come after the
            // documents path, so they build on its default; with an empty documents path they
            // become EAFolder\Screenshots and EAFolder\Tray.
            if (string.IsNullOrEmpty(s.GamePath))
                s.GamePath = TheDraneto.GetDefaultGamePath();

            if (string.IsNullOrEmpty(s.SimsDocumentsPath))
                s.SimsDocumentsPath = AppGlobals.EAFolder;

            if (string.IsNullOrEmpty(s.SimsScreenshotsPath))
                s.SimsScreenshotsPath = Path.Combine(s.SimsDocumentsPath, "Screenshots");

            if (string.IsNullOrEmpty(s.SimsTrayFolder))
                s.SimsTrayFolder = Path.Combine(s.SimsDocumentsPath, "Tray");
        }

        public StudioDocumentModel CurrentDocument => HomeWindow.ViewModel.Document;

        bool initializing = false;
        public void Init()
        {
            // A re-entry guard. The check and the later set are not atomic, and the flag is set
            // only after the OS name is logged.
            if (initializing)
                return;

            try
            {
                BRADATOLog.Instance.Log(LogLevel.Info, "OS: " + OSUtil.GetOSName());
                initializing = true;
                // Clearing the cached table makes GlobalStringTable build a fresh one on its next
                // read.
                global_string_table = null;
                InitSettings();
                Localization.LoadCultureSettings();

                // On a bad game path the flag is cleared before returning; the alert and the
                // settings window are queued to the home window's thread.
                if (!CheckGamePath())
                {
                    initializing = false;
                    HomeWindow.BeginInvoke(() =>
                    {
                        HomeWindow.Alert(Strings.error_unable_to_find_the_sims_4);
                        HomeWindow.ShowSettings();
                    });
                    return;
                }

                // While the patch watcher reports patching, no loading happens and the flag is
                // simply cleared.
                if (!PatchWatcher.Patching)
                {
                    Task.Factory.StartNew(() =>
                    {
                        DoInit();
                    }).ContinueWith(x =>
                    {
                        // The continuation handles only faulted tasks; on success DoInit's finally
                        // has already cleared the flag. x.Exception is the task's
                        // AggregateException.
                        if (x.Exception != null)
                        {
                            initializing = false;
                            HomeWindow.BeginInvoke(() =>
                            {
                                HomeWindow.ShowException(x.Exception);
                            });
                        }
                    });
                }
                else
                    initializing = false;
            }
            catch (Exception e)
            {
                initializing = false;
                HomeWindow.ShowException(e);
            }
        }

        /// <summary>
        /// Runs the steps in a fixed order: game file table, thumbnail cache, then mods, which also
        /// initialises the global string table from the mods. An error is logged and rethrown so
        /// the task faults and Init's continuation shows it.
        /// </summary>
        public void DoInit()
        {
            try
            {
                BRADATOLog.Instance.Log(LogLevel.Info, "Initializing game files...");
                GameFileTable.Init(true, false);

                BRADATOLog.Instance.Log(LogLevel.Info, "Initializing thumbnails...");
                LoadThumbnailCache();

                BRADATOLog.Instance.Log(LogLevel.Info, "Initializing Studio Mods folder...");
                LoadMods();

                BRADATOLog.Instance.Log(LogLevel.Info, "Done.");
            }
            catch (Exception e)
            {
                BRADATOLog.Instance.Log(e);
                throw;
            }
            finally
            {
                // Clears the flag after both success and failure, which releases WaitForInit.
                initializing = false;
            }
        }

        public bool Initializing
        {
            get { return initializing; }
        }

        private void LogUnhandledException(Exception e, string evt)
        {
            // The exception is shown through BeginInvoke, so the handler may run on any thread.
            HomeWindow.BeginInvoke(() =>
            {
                HomeWindow.ShowException(e);
            });
        }

        public virtual string BetaName
        {
            get { return "Star"; }
        }

        public string Name
        {
            get { return "Sims 4 Studio"; }
        }

        public string Version
        {
            get { return GetType().Assembly.GetName().Version.ToString(); }
        }

        public string AlphaName
        {
            get { return string.Empty; }
        }

        public string FullName
        {
            get
            {
                // With AlphaName empty, the result ends in a trailing space, for example "Sims 4
                // Studio <version> (Star) ".
                return $"{Name} {Version} ({BetaName}) {AlphaName}";
            }
        }

        /// <summary>
        /// Blocks the calling thread, checking the flag every 100 ms, and returns at once when no
        /// initialization is running.
        /// </summary>
        public void WaitForInit()
        {
            while (initializing)
                System.Threading.Thread.Sleep(100);
        }

        public void LoadThumbnailCache()
        {
            //Load thumbnails from local cache
            local_thumbnail_cache_source.Clear();
            // Path.Combine with one argument returns that path unchanged.
            var local_thumbnails_path = System.IO.Path.Combine(AppGlobals.StudioThumbnailsPath);
            // The on-disk thumbnail package is added only if the file exists and opens; a failure
            // is logged and skipped. The cache-backed provider is added after it either way.
            if (System.IO.File.Exists(local_thumbnails_path))
            {
                try
                {
                    studio_thumbnail_cache_source = new PackageResourceProvider(new DBPFPackage(local_thumbnails_path, true));
                    local_thumbnail_cache_source.Add(studio_thumbnail_cache_source);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }
            //Load thumbnail cache source
            studio_thumbnail_cache_source = new ThumbnailCachePackageResourceProvider(LocalThumbnailCache);
            local_thumbnail_cache_source.Add(studio_thumbnail_cache_source);
        }

        public void LoadMods()
        {
            mods.Clear();
            // Union drops a path listed in both folders, and ToArray gathers the names before any
            // package is opened. A package that fails to open is logged and left out.
            foreach (string filename in FileUtil.EnumerateFiles(AppGlobals.StudioModsFolder, "*.package").Union(
                FileUtil.EnumerateFiles(AppGlobals.StudioRecolorablesFolder, "*.package")).ToArray())
            {
                try
                {
                    var studio_mods_resources = new PackageResourceProvider(new DBPFPackage(filename, false));
                    mods.Add(studio_mods_resources);
                }
                catch (Exception e)
                {
                    BRADATOLog.Instance.Log(e);
                }
            }
            GlobalStringTable.InitGlobal(mods);
        }

        IStringTableCache global_string_table = null;
        public IStringTableCache GlobalStringTable
        {
            get
            {
                // Built on first read. The null check is on GlobalFiles, but the table is
                // initialised from GameFiles.
                if (global_string_table == null)
                {
                    global_string_table = new StringTableCache();
                    if (GlobalFiles != null)
                        global_string_table.InitGlobal(GameFiles);
                }
                return global_string_table;
            }
        }

        public Settings Settings => Settings.Default;

        EAPatchWatchingViewModel patch_watcher = null;
        public EAPatchWatchingViewModel PatchWatcher
        {
            get
            {
                // Unless a watcher has been assigned, the file-system-watcher implementation is
                // created on first read.
                if (patch_watcher == null)
                    patch_watcher = new EAPatchWatchingViewModelFSW();
                return patch_watcher;
            }
            set
            {
                if (object.Equals(patch_watcher, value))
                    return;
                patch_watcher = value;
                IsChanged = true;
                OnPropertyChanged(nameof(PatchWatcher));
            }
        }
        public Sims4FileTable GameFileTable { get => game_file_table; 
            set
            {
                if (object.Equals(game_file_table, value))
                    return;
                game_file_table = value;
                IsChanged = true;
                OnPropertyChanged(nameof(GameFileTable));
            }
        }
        public IResourceProvider GlobalFiles => global_files;
        public IResourceProvider GameFiles => game_files;
        public IResourceProvider ModFiles => mods;

        IHomeWindow home_window = null;
        public IHomeWindow HomeWindow
        {
            get => home_window;
            set
            {
                if (object.Equals(home_window, value))
                    return;
                home_window = value;
                IsChanged = true;
                // CurrentDocument and OpenMyProjects both read HomeWindow, so they are re-notified
                // when it changes.
                OnPropertyChanged(nameof(CurrentDocument));
                OnPropertyChanged(nameof(OpenMyProjects));
                OnPropertyChanged(nameof(HomeWindow));
            }
        }

        ICommand open_my_projects = null;
        public ICommand OpenMyProjects
        {
            get
            {
                if (open_my_projects == null)
                    open_my_projects = new GenericUserCommand(() =>
                    {
                        IFilePickerResult fp = HomeWindow.GetOpenFilepath(FilePickerOptions.Package());
                        if (fp.Result)
                            HomeWindow.LoadProject(fp.FileName);
                    });
                return open_my_projects;
            }
            set
            {
                if (object.Equals(open_my_projects, value))
                    return;
                open_my_projects = value;
                IsChanged = true;
                OnPropertyChanged(nameof(OpenMyProjects));
            }
        }

        public string CurrentGamePath
        {
            get
            {
                // An invalid stored path is replaced by its expanded form only when that form is
                // valid; otherwise the stored path is returned as is.
                var sims_expand = Settings.GamePath;
                if (!TheDraneto.GamePathIsValid(sims_expand))
                {
                    var expanded = TheDraneto.ExpandGamePath(sims_expand);
                    if (TheDraneto.GamePathIsValid(expanded))
                        return expanded;
                }
                return sims_expand;
            }
        }

        public bool CheckGamePath()
        {
            var game_path = Settings.GamePath;
            // An empty or invalid stored path falls back to the default. Settings are saved only
            // when the resulting path is valid and differs from the stored one. Example: stored
            // path empty and default valid gives default saved, watcher updated, true returned.
            if(string.IsNullOrEmpty(Settings.GamePath) || !TheDraneto.BasePathIsValid(game_path))
                game_path = TheDraneto.GetDefaultGamePath();
            var is_valid = TheDraneto.BasePathIsValid(game_path);
            if(is_valid && Settings.GamePath != game_path)
            {
                Settings.GamePath = game_path;
                Settings.Save();
            }

            if(is_valid)
                PatchWatcher.GamePath = Settings.GamePath;

            return is_valid;
        }
    }

}
